/*
 * Dresses a loading-screen character in one of twenty-two kits when the scene starts. Start picks
 * a kit index, which stays 0 unless the AutoLogin preference is nonzero and is otherwise random.
 * It then sets that kit's texture on the first two material slots of the object's renderer. It
 * also chooses between two body meshes: indices 11, 14 to 19 and 21 use ChampionMesh, and the rest
 * use NormalMesh.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kit textures and meshes are assigned in the inspector, and the renderer references are looked up
/// in Start.
/// </summary>
[Serializable]
public class KitRandomLoadingScreen : MonoBehaviour
{
    /// <summary>
    /// Kit index from 0 to 21, matching the number in the texture field names.
    /// </summary>
    private int KitOlympicRace;
    public Renderer ThisMaterial;
    public SkinnedMeshRenderer ThisMeshRenderer;

    /// <summary>
    /// Two body meshes; Start fixes which one each kit index uses.
    /// </summary>
    public Mesh NormalMesh;
    public Mesh ChampionMesh;

    /// <summary>
    /// Texture for kit 0, the kit shown whenever AutoLogin is 0.
    /// </summary>
    public Texture Kit0OlympicRace;

    public Texture Kit1OlympicRace;

    public Texture Kit2OlympicRace;

    public Texture Kit3OlympicRace;

    public Texture Kit4OlympicRace;

    public Texture Kit5OlympicRace;

    public Texture Kit6OlympicRace;

    public Texture Kit7OlympicRace;

    public Texture Kit8OlympicRace;

    public Texture Kit9OlympicRace;

    public Texture Kit10OlympicRace;

    public Texture Kit11OlympicRace;

    public Texture Kit12OlympicRace;

    public Texture Kit13OlympicRace;

    public Texture Kit14OlympicRace;

    public Texture Kit15OlympicRace;

    public Texture Kit16OlympicRace;

    public Texture Kit17OlympicRace;

    public Texture Kit18OlympicRace;

    public Texture Kit19OlympicRace;

    public Texture Kit20OlympicRace;

    public Texture Kit21OlympicRace;

    /// <summary>
    /// Copy of the AutoLogin preference; only whether it is 0 matters here.
    /// </summary>
    public int AutoLogin;

    public virtual void Start()
    {
        AutoLogin = PlayerPrefs.GetInt("AutoLogin");
        // GetInt returns 0 for a missing key, so without a saved AutoLogin the kit is always 0.
        if (AutoLogin == 0)
            KitOlympicRace = 0;
        else
            KitOlympicRace = UnityEngine.Random.Range(0, 22);

        // SkinnedMeshRenderer derives from Renderer, so both lookups can return the same component
        // when it is the only renderer on the object. The inspector values are replaced either
        // way.
        ThisMaterial = GetComponent<Renderer>();
        ThisMeshRenderer = GetComponent<SkinnedMeshRenderer>();

        // Each block sets both material slots to the same texture. Reading materials gives this
        // renderer its own material copies, so other objects sharing the material keep their
        // texture. The renderer needs at least two materials, or indexing slot 1 throws.
        if (KitOlympicRace == 0)
        {
            ThisMaterial.materials[0].mainTexture = Kit0OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit0OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 1)
        {
            ThisMaterial.materials[0].mainTexture = Kit1OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit1OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 2)
        {
            ThisMaterial.materials[0].mainTexture = Kit2OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit2OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }
        if (KitOlympicRace == 3)
        {
            ThisMaterial.materials[0].mainTexture = Kit3OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit3OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }
        if (KitOlympicRace == 4)
        {
            ThisMaterial.materials[0].mainTexture = Kit4OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit4OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 5)
        {
            ThisMaterial.materials[0].mainTexture = Kit5OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit5OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 6)
        {
            ThisMaterial.materials[0].mainTexture = Kit6OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit6OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 7)
        {
            ThisMaterial.materials[0].mainTexture = Kit7OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit7OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 8)
        {
            ThisMaterial.materials[0].mainTexture = Kit8OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit8OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 9)
        {
            ThisMaterial.materials[0].mainTexture = Kit9OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit9OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 10)
        {
            ThisMaterial.materials[0].mainTexture = Kit10OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit10OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 11)
        {
            ThisMaterial.materials[0].mainTexture = Kit11OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit11OlympicRace;
            // Kit 11 is the first to use ChampionMesh, and kits 14 to 19 and 21 use it too.
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 12)
        {
            ThisMaterial.materials[0].mainTexture = Kit12OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit12OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 13)
        {
            ThisMaterial.materials[0].mainTexture = Kit13OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit13OlympicRace;
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 14)
        {
            ThisMaterial.materials[0].mainTexture = Kit14OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit14OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 15)
        {
            ThisMaterial.materials[0].mainTexture = Kit15OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit15OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 16)
        {
            ThisMaterial.materials[0].mainTexture = Kit16OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit16OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 17)
        {
            ThisMaterial.materials[0].mainTexture = Kit17OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit17OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 18)
        {
            ThisMaterial.materials[0].mainTexture = Kit18OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit18OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 19)
        {
            ThisMaterial.materials[0].mainTexture = Kit19OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit19OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }

        if (KitOlympicRace == 20)
        {
            ThisMaterial.materials[0].mainTexture = Kit20OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit20OlympicRace;
            // Kit 20 keeps NormalMesh although the kits on either side of it use ChampionMesh.
            ThisMeshRenderer.sharedMesh = NormalMesh;
        }

        if (KitOlympicRace == 21)
        {
            ThisMaterial.materials[0].mainTexture = Kit21OlympicRace;
            ThisMaterial.materials[1].mainTexture = Kit21OlympicRace;
            ThisMeshRenderer.sharedMesh = ChampionMesh;
        }
    }
}
