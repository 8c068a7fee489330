/*
 * Applies one of four graphics tiers chosen on a UI slider and remembers the choice between
 * sessions. Start reads the saved tier and language from PlayerPrefs, finds sixteen scene objects
 * by name to get their mesh filters, sets the slider, then calls UpdateGraphics. UpdateGraphics
 * copies the slider value into GraphicsValue and starts a coroutine. After a short wait, the
 * coroutine writes a localized label, sets the Unity quality level, swaps every filter to the
 * matching detail mesh and switches between the real and simple water. It ends by saving the tier,
 * and the filters it writes are the ones Start found.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The slider, label, water and mesh references come from the inspector, while the mesh filters are
/// replaced in Start.
/// </summary>
[Serializable]
public class Graphics : MonoBehaviour
{
    /// <summary>
    /// Current tier, from 1 (low) to 4 (maximum). UpdateGraphics copies it from the slider, and the
    /// coroutine reads it after its wait.
    /// </summary>
    public int GraphicsValue;
    public Text GraphicsSelectedText;
    public Slider GraphicsSlider;

    public SkinnedMeshRenderer PlayerSkinnedMeshRenderer;

    /// <summary>
    /// Active only at tier 4. At tiers 1 to 3 it is hidden and simpleWater is enabled instead, so
    /// exactly one water shows whenever a tier branch runs.
    /// </summary>
    public GameObject realWaterGO;
    public MeshRenderer simpleWater;

    /// <summary>
    /// Filters for the sixteen objects whose meshes change with the tier. Start overwrites all of
    /// them with lookups by object name, so inspector values are replaced.
    /// </summary>
    public MeshFilter BolaPraiaMeshFilter;
    public MeshFilter BolaPraia2MeshFilter;

    public MeshFilter BolaPraia3MeshFilter;
    public MeshFilter BolaPraia4MeshFilter;
    public MeshFilter BolaPraia5MeshFilter;

    public MeshFilter BolaPraia6MeshFilter;
    public MeshFilter BolaPraia7MeshFilter;
    public MeshFilter BolaPraia8MeshFilter;

    public MeshFilter DadoMeshFilter;
    public MeshFilter Dado2MeshFilter;
    public MeshFilter Dado3MeshFilter;

    public MeshFilter Dado4MeshFilter;
    public MeshFilter Dado5MeshFilter;
    public MeshFilter Dado6MeshFilter;

    public MeshFilter Dado7MeshFilter;
    public MeshFilter Dado8MeshFilter;

    /// <summary>
    /// Each object has four meshes, one per tier: Low for 1, Med for 2, High for 3 and Ultra for 4.
    /// An unassigned mesh leaves its filter with no mesh at that tier.
    /// </summary>
    public Mesh BolaPraiaMeshUltra;
    public Mesh BolaPraiaMeshHigh;
    public Mesh BolaPraiaMeshMed;
    public Mesh BolaPraiaMeshLow;

    public Mesh BolaPraia2MeshUltra;
    public Mesh BolaPraia2MeshHigh;
    public Mesh BolaPraia2MeshMed;
    public Mesh BolaPraia2MeshLow;

    public Mesh BolaPraia3MeshUltra;
    public Mesh BolaPraia3MeshHigh;
    public Mesh BolaPraia3MeshMed;
    public Mesh BolaPraia3MeshLow;

    public Mesh BolaPraia4MeshUltra;
    public Mesh BolaPraia4MeshHigh;
    public Mesh BolaPraia4MeshMed;
    public Mesh BolaPraia4MeshLow;

    public Mesh BolaPraia5MeshUltra;
    public Mesh BolaPraia5MeshHigh;
    public Mesh BolaPraia5MeshMed;
    public Mesh BolaPraia5MeshLow;

    public Mesh BolaPraia6MeshUltra;
    public Mesh BolaPraia6MeshHigh;
    public Mesh BolaPraia6MeshMed;
    public Mesh BolaPraia6MeshLow;

    public Mesh BolaPraia7MeshUltra;
    public Mesh BolaPraia7MeshHigh;
    public Mesh BolaPraia7MeshMed;
    public Mesh BolaPraia7MeshLow;

    public Mesh BolaPraia8MeshUltra;
    public Mesh BolaPraia8MeshHigh;
    public Mesh BolaPraia8MeshMed;
    public Mesh BolaPraia8MeshLow;

    public Mesh DadoMeshUltra;
    public Mesh DadoMeshHigh;
    public Mesh DadoMeshMed;
    public Mesh DadoMeshLow;

    public Mesh Dado2MeshUltra;
    public Mesh Dado2MeshHigh;
    public Mesh Dado2MeshMed;
    public Mesh Dado2MeshLow;

    public Mesh Dado3MeshUltra;
    public Mesh Dado3MeshHigh;
    public Mesh Dado3MeshMed;
    public Mesh Dado3MeshLow;

    public Mesh Dado4MeshUltra;
    public Mesh Dado4MeshHigh;
    public Mesh Dado4MeshMed;
    public Mesh Dado4MeshLow;

    public Mesh Dado5MeshUltra;
    public Mesh Dado5MeshHigh;
    public Mesh Dado5MeshMed;
    public Mesh Dado5MeshLow;

    public Mesh Dado6MeshUltra;
    public Mesh Dado6MeshHigh;
    public Mesh Dado6MeshMed;
    public Mesh Dado6MeshLow;

    public Mesh Dado7MeshUltra;
    public Mesh Dado7MeshHigh;
    public Mesh Dado7MeshMed;
    public Mesh Dado7MeshLow;

    public Mesh Dado8MeshUltra;
    public Mesh Dado8MeshHigh;
    public Mesh Dado8MeshMed;
    public Mesh Dado8MeshLow;

    /// <summary>
    /// Language index that chooses the label text, either 0, 1 or 2; any other value leaves the
    /// label unchanged.
    /// </summary>
    public int SelectedLanguage;

    public virtual void Start()
    {

        // GetInt returns 0 for a missing key, so language 0 is the default.
        SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");

        // Each lookup needs the exact object name. If one is missing, Find returns null and
        // GetComponent throws, so the rest of Start, including the slider setup, does not run.
        BolaPraiaMeshFilter = GameObject.Find("BolaPraiaUltra").GetComponent<MeshFilter>();
        BolaPraia2MeshFilter = GameObject.Find("BolaPraia2Ultra").GetComponent<MeshFilter>();
        BolaPraia3MeshFilter = GameObject.Find("BolaPraia3Ultra").GetComponent<MeshFilter>();
        BolaPraia4MeshFilter = GameObject.Find("BolaPraia4Ultra").GetComponent<MeshFilter>();
        BolaPraia5MeshFilter = GameObject.Find("BolaPraia5Ultra").GetComponent<MeshFilter>();
        BolaPraia6MeshFilter = GameObject.Find("BolaPraia6Ultra").GetComponent<MeshFilter>();
        BolaPraia7MeshFilter = GameObject.Find("BolaPraia7Ultra").GetComponent<MeshFilter>();
        BolaPraia8MeshFilter = GameObject.Find("BolaPraia8Ultra").GetComponent<MeshFilter>();
        DadoMeshFilter = GameObject.Find("DadoUltra").GetComponent<MeshFilter>();
        Dado2MeshFilter = GameObject.Find("Dado2Ultra").GetComponent<MeshFilter>();
        Dado3MeshFilter = GameObject.Find("Dado3Ultra").GetComponent<MeshFilter>();
        Dado4MeshFilter = GameObject.Find("Dado4Ultra").GetComponent<MeshFilter>();
        Dado5MeshFilter = GameObject.Find("Dado5Ultra").GetComponent<MeshFilter>();
        Dado6MeshFilter = GameObject.Find("Dado6Ultra").GetComponent<MeshFilter>();
        Dado7MeshFilter = GameObject.Find("Dado7Ultra").GetComponent<MeshFilter>();
        Dado8MeshFilter = GameObject.Find("Dado8Ultra").GetComponent<MeshFilter>();

        // Logs the saved tier to the console.
        print(PlayerPrefs.GetInt("GraphicsConfig"));
        // GetInt also returns 0 when no tier was ever saved, and in that case the slider starts at
        // tier 4. A saved 2 puts the slider at 2.
        if (PlayerPrefs.GetInt("GraphicsConfig") == 0)
            GraphicsSlider.value = 4;
        else
            GraphicsSlider.value = PlayerPrefs.GetInt("GraphicsConfig");
        // Applies the restored tier right away instead of waiting for the player to move the
        // slider.
        UpdateGraphics();
    }

    /// <summary>
    /// Entry point for applying the slider's tier. Each call starts a new coroutine.
    /// </summary>
    public virtual void UpdateGraphics()
    {
        // The cast drops any fraction, so a slider value of 3.7 gives tier 3.
        GraphicsValue = (int)GraphicsSlider.value;

        StartCoroutine(UpdateGraphics2());
    }

    /// <summary>
    /// Applies GraphicsValue. Values outside 1 to 4 match no branch, so only the final save runs.
    /// </summary>
    public virtual IEnumerator UpdateGraphics2()
    {
        // Waits 0.1 seconds of scaled game time before applying. GraphicsValue is read after the
        // wait, so when several calls come in quickly, every pending coroutine applies the latest
        // value.
        yield return new WaitForSeconds(0.1f);

        // Tier 1 sets the label, quality level 0, the Low meshes and simple water.
        if (GraphicsValue == 1)
        {
            if (SelectedLanguage == 0)
                GraphicsSelectedText.text = "Graficos: Baixo";
            if (SelectedLanguage == 1)
                GraphicsSelectedText.text = "Graphics: Low";
            if (SelectedLanguage == 2)
                GraphicsSelectedText.text = "Graficos: Low";

            // The quality level index is the tier minus one. It refers to the order of levels in
            // the project's Quality settings, so tier 1 uses the first level.
            QualitySettings.SetQualityLevel(0);

            BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshLow;
            BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshLow;
            BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshLow;
            BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshLow;
            BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshLow;
            BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshLow;
            BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshLow;
            BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshLow;
            DadoMeshFilter.sharedMesh = DadoMeshLow;
            Dado2MeshFilter.sharedMesh = Dado2MeshLow;
            Dado3MeshFilter.sharedMesh = Dado3MeshLow;
            Dado4MeshFilter.sharedMesh = Dado4MeshLow;
            Dado5MeshFilter.sharedMesh = Dado5MeshLow;
            Dado6MeshFilter.sharedMesh = Dado6MeshLow;
            Dado7MeshFilter.sharedMesh = Dado7MeshLow;
            Dado8MeshFilter.sharedMesh = Dado8MeshLow;

            // Turns the real water off and the simple water on; tiers 2 and 3 do the same.
            realWaterGO.SetActive(false);
            simpleWater.enabled = true;
        }

        // Tier 2 uses quality level 1 and the Med meshes.
        if (GraphicsValue == 2)
        {
            if (SelectedLanguage == 0)
                GraphicsSelectedText.text = "Graficos: Medio";
            if (SelectedLanguage == 1)
                GraphicsSelectedText.text = "Graphics: Medium";
            if (SelectedLanguage == 2)
                GraphicsSelectedText.text = "Gráficos: Mediano";

            QualitySettings.SetQualityLevel(1);

            BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshMed;
            BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshMed;
            BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshMed;
            BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshMed;
            BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshMed;
            BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshMed;
            BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshMed;
            BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshMed;
            DadoMeshFilter.sharedMesh = DadoMeshMed;
            Dado2MeshFilter.sharedMesh = Dado2MeshMed;
            Dado8MeshFilter.sharedMesh = Dado8MeshMed;
            Dado4MeshFilter.sharedMesh = Dado4MeshMed;
            Dado5MeshFilter.sharedMesh = Dado5MeshMed;
            Dado6MeshFilter.sharedMesh = Dado6MeshMed;
            Dado7MeshFilter.sharedMesh = Dado7MeshMed;
            Dado3MeshFilter.sharedMesh = Dado3MeshMed;

            realWaterGO.SetActive(false);
            simpleWater.enabled = true;
        }

        // Tier 3 uses quality level 2 and the High meshes.
        if (GraphicsValue == 3)
        {
            if (SelectedLanguage == 0)
                GraphicsSelectedText.text = "Graficos: Alto";
            if (SelectedLanguage == 1)
                GraphicsSelectedText.text = "Graphics: High";
            if (SelectedLanguage == 2)
                GraphicsSelectedText.text = "Graficos: Altas";
            QualitySettings.SetQualityLevel(2);

            BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshHigh;
            BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshHigh;
            BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshHigh;
            BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshHigh;
            BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshHigh;
            BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshHigh;
            BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshHigh;
            BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshHigh;
            DadoMeshFilter.sharedMesh = DadoMeshHigh;
            Dado2MeshFilter.sharedMesh = Dado2MeshHigh;
            Dado8MeshFilter.sharedMesh = Dado8MeshHigh;
            Dado4MeshFilter.sharedMesh = Dado4MeshHigh;
            Dado5MeshFilter.sharedMesh = Dado5MeshHigh;
            Dado6MeshFilter.sharedMesh = Dado6MeshHigh;
            Dado7MeshFilter.sharedMesh = Dado7MeshHigh;
            Dado3MeshFilter.sharedMesh = Dado3MeshHigh;

            realWaterGO.SetActive(false);
            simpleWater.enabled = true;
        }

        // Tier 4 uses quality level 3 and the Ultra meshes, and it is the only branch that shows
        // the real water.
        if (GraphicsValue == 4)
        {
            if (SelectedLanguage == 0)
                GraphicsSelectedText.text = "Graficos: maximo";
            if (SelectedLanguage == 1)
                GraphicsSelectedText.text = "Graphics: maximum";
            if (SelectedLanguage == 2)
                GraphicsSelectedText.text = "Graficos: maximo";
            QualitySettings.SetQualityLevel(3);

            BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshUltra;
            BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshUltra;
            BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshUltra;
            BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshUltra;
            BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshUltra;
            BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshUltra;
            BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshUltra;
            BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshUltra;
            DadoMeshFilter.sharedMesh = DadoMeshUltra;
            Dado2MeshFilter.sharedMesh = Dado2MeshUltra;
            Dado8MeshFilter.sharedMesh = Dado8MeshUltra;
            Dado4MeshFilter.sharedMesh = Dado4MeshUltra;
            Dado5MeshFilter.sharedMesh = Dado5MeshUltra;
            Dado6MeshFilter.sharedMesh = Dado6MeshUltra;
            Dado7MeshFilter.sharedMesh = Dado7MeshUltra;
            Dado3MeshFilter.sharedMesh = Dado3MeshUltra;

            // Turns on the real water and hides the simple water mesh, the reverse of the other
            // tiers.
            realWaterGO.SetActive(true);
            simpleWater.enabled = false;
        }
        // Saves the tier so that Start restores it next session. This runs for any value,
        // including one that matched no branch.
        PlayerPrefs.SetInt("GraphicsConfig", GraphicsValue);
    }
}
