/*
 * Picks one of four graphics tiers from the saved "GraphicsConfig" preference and applies it to
 * the scene after a short delay. Start looks up thirty-two mesh filters by object name, turns the
 * stored integer into GraphicsValue, then starts UpdateGraphics2, which waits 0.1 seconds before
 * acting. UpdateGraphics2 sets the matching Unity quality level, points every filter at the Low,
 * Med, High or Ultra variant of its mesh, and switches between the real water object and the
 * simple water renderer. The filters found by name and the inspector-assigned meshes are the only
 * state the two methods share, so Start must fill the filters before the coroutine's body runs.
 */
using UnityEngine;

[System.Serializable]
public class GraphicsOnline : MonoBehaviour {
/// <summary>
/// Tier chosen in Start: 1 to 4 select Low, Med, High and Ultra; any other value matches no branch
/// in UpdateGraphics2, which then leaves quality, meshes and water as they were.
/// </summary>
public int GraphicsValue;

/// <summary>
/// Full water object, active only at tier 4; at every tier from 1 to 4 it and simpleWater are
/// toggled opposite to each other, so both must be assigned in the inspector.
/// </summary>
public GameObject realWaterGO;
public MeshRenderer simpleWater;
/// <summary>
/// Being public, these show in the inspector, but Start replaces whatever is set there with
/// components found by object name.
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
/// Found by name like the first set; UpdateGraphics2 gives each one the same mesh asset as its
/// counterpart without Second (BolaPraiaSecond3 gets BolaPraia3's mesh), so there are no separate
/// Second meshes.
/// </summary>
public MeshFilter BolaPraiaSecondMeshFilter;
public MeshFilter BolaPraiaSecond2MeshFilter;
public MeshFilter BolaPraiaSecond3MeshFilter;
public MeshFilter BolaPraiaSecond4MeshFilter;
public MeshFilter BolaPraiaSecond5MeshFilter;
public MeshFilter BolaPraiaSecond6MeshFilter;
public MeshFilter BolaPraiaSecond7MeshFilter;
public MeshFilter BolaPraiaSecond8MeshFilter;

public MeshFilter DadoSecondMeshFilter;
public MeshFilter DadoSecond2MeshFilter;
public MeshFilter DadoSecond3MeshFilter;
public MeshFilter DadoSecond4MeshFilter;
public MeshFilter DadoSecond5MeshFilter;
public MeshFilter DadoSecond6MeshFilter;
public MeshFilter DadoSecond7MeshFilter;
public MeshFilter DadoSecond8MeshFilter;


/// <summary>
/// Four detail variants per object, assigned in the inspector and never set in this class; if one
/// is left empty, the matching tier assigns null and that filter then holds no mesh.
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

public void Start () 
{
	// GameObject.Find matches only active objects by exact name, so each of these names must
	// belong to an active object when Start runs, or GetComponent is called on null and Start
	// stops with an exception before the coroutine is started.
	BolaPraiaMeshFilter = GameObject.Find("BolaPraiaUltra").GetComponent<MeshFilter> ();
	BolaPraia2MeshFilter = GameObject.Find("BolaPraia2Ultra").GetComponent<MeshFilter> ();
	BolaPraia3MeshFilter = GameObject.Find("BolaPraia3Ultra").GetComponent<MeshFilter> ();
	BolaPraia4MeshFilter = GameObject.Find("BolaPraia4Ultra").GetComponent<MeshFilter> ();
	BolaPraia5MeshFilter = GameObject.Find("BolaPraia5Ultra").GetComponent<MeshFilter> ();
	BolaPraia6MeshFilter = GameObject.Find("BolaPraia6Ultra").GetComponent<MeshFilter> ();
	BolaPraia7MeshFilter = GameObject.Find("BolaPraia7Ultra").GetComponent<MeshFilter> ();
	BolaPraia8MeshFilter = GameObject.Find("BolaPraia8Ultra").GetComponent<MeshFilter> ();
	DadoMeshFilter = GameObject.Find("DadoUltra").GetComponent<MeshFilter> ();
	Dado2MeshFilter = GameObject.Find("Dado2Ultra").GetComponent<MeshFilter> ();
	Dado3MeshFilter = GameObject.Find("Dado3Ultra").GetComponent<MeshFilter> ();
	Dado4MeshFilter = GameObject.Find("Dado4Ultra").GetComponent<MeshFilter> ();
	Dado5MeshFilter = GameObject.Find("Dado5Ultra").GetComponent<MeshFilter> ();
	Dado6MeshFilter = GameObject.Find("Dado6Ultra").GetComponent<MeshFilter> ();
	Dado7MeshFilter = GameObject.Find("Dado7Ultra").GetComponent<MeshFilter> ();
	Dado8MeshFilter = GameObject.Find("Dado8Ultra").GetComponent<MeshFilter> ();

	BolaPraiaSecondMeshFilter = GameObject.Find("BolaPraiaSecondUltra").GetComponent<MeshFilter> ();
	BolaPraiaSecond2MeshFilter = GameObject.Find("BolaPraiaSecond2Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond3MeshFilter = GameObject.Find("BolaPraiaSecond3Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond4MeshFilter = GameObject.Find("BolaPraiaSecond4Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond5MeshFilter = GameObject.Find("BolaPraiaSecond5Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond6MeshFilter = GameObject.Find("BolaPraiaSecond6Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond7MeshFilter = GameObject.Find("BolaPraiaSecond7Ultra").GetComponent<MeshFilter> ();
	BolaPraiaSecond8MeshFilter = GameObject.Find("BolaPraiaSecond8Ultra").GetComponent<MeshFilter> ();
	DadoSecondMeshFilter = GameObject.Find("DadoSecondUltra").GetComponent<MeshFilter> ();
	DadoSecond2MeshFilter = GameObject.Find("DadoSecond2Ultra").GetComponent<MeshFilter> ();
	DadoSecond3MeshFilter = GameObject.Find("DadoSecond3Ultra").GetComponent<MeshFilter> ();
	DadoSecond4MeshFilter = GameObject.Find("DadoSecond4Ultra").GetComponent<MeshFilter> ();
	DadoSecond5MeshFilter = GameObject.Find("DadoSecond5Ultra").GetComponent<MeshFilter> ();
	DadoSecond6MeshFilter = GameObject.Find("DadoSecond6Ultra").GetComponent<MeshFilter> ();
	DadoSecond7MeshFilter = GameObject.Find("DadoSecond7Ultra").GetComponent<MeshFilter> ();
	DadoSecond8MeshFilter = GameObject.Find("DadoSecond8Ultra").GetComponent<MeshFilter> ();

	// Logs the raw stored value before it is mapped to a tier.
	print(PlayerPrefs.GetInt("GraphicsConfig"));

	// GetInt returns 0 when the key has never been saved, so a fresh install lands on tier 4
	// (Ultra); a stored 2 is used as is, and a stored 7 is kept but matches no tier.
	if (PlayerPrefs.GetInt ("GraphicsConfig") == 0)
		GraphicsValue = 4;
	else
		GraphicsValue = PlayerPrefs.GetInt ("GraphicsConfig");

	// The coroutine, not Start, applies the tier, so nothing visible changes on the first frame.
	StartCoroutine(UpdateGraphics2());
}

/// <summary>
/// The four blocks are separate ifs, and only one can match because the value is not changed inside
/// them. Since GraphicsValue is read after the wait, a change made to it within those 0.1 seconds
/// is the one that gets applied.
/// </summary>
public System.Collections.IEnumerator UpdateGraphics2()
{
	// WaitForSeconds counts scaled time, so with Time.timeScale at 0 this never resumes and no
	// tier is applied.
	yield return new WaitForSeconds(0.1f);
	
	if (GraphicsValue == 1) 
	{
		// The quality index is always GraphicsValue minus one (tier 1 uses index 0, tier 4 uses
		// index 3), so the project's quality levels must include at least four entries in that
		// order.
		QualitySettings.SetQualityLevel(0);

		// sharedMesh points the filter at the mesh asset itself rather than a per-object copy, so
		// all filters given the same variant share one mesh.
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

		// Second filters reuse the first set's Low meshes, matched one to one by number.
		BolaPraiaSecondMeshFilter.sharedMesh = BolaPraiaMeshLow;
		BolaPraiaSecond2MeshFilter.sharedMesh = BolaPraia2MeshLow;
		BolaPraiaSecond3MeshFilter.sharedMesh = BolaPraia3MeshLow;
		BolaPraiaSecond4MeshFilter.sharedMesh = BolaPraia4MeshLow;
		BolaPraiaSecond5MeshFilter.sharedMesh = BolaPraia5MeshLow;
		BolaPraiaSecond6MeshFilter.sharedMesh = BolaPraia6MeshLow;
		BolaPraiaSecond7MeshFilter.sharedMesh = BolaPraia7MeshLow;
		BolaPraiaSecond8MeshFilter.sharedMesh = BolaPraia8MeshLow;
		DadoSecondMeshFilter.sharedMesh = DadoMeshLow;
		DadoSecond2MeshFilter.sharedMesh = Dado2MeshLow;
		DadoSecond3MeshFilter.sharedMesh = Dado3MeshLow;
		DadoSecond4MeshFilter.sharedMesh = Dado4MeshLow;
		DadoSecond5MeshFilter.sharedMesh = Dado5MeshLow;
		DadoSecond6MeshFilter.sharedMesh = Dado6MeshLow;
		DadoSecond7MeshFilter.sharedMesh = Dado7MeshLow;
		DadoSecond8MeshFilter.sharedMesh = Dado8MeshLow;

		// Tiers 1 to 3 all hide the real water and show the simple water renderer; only tier 4
		// reverses this.
		realWaterGO.SetActive(false);
		simpleWater.enabled = true;
	}

	if (GraphicsValue == 2) 
	{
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
		// The Dado filters are set out of numeric order here, but each still gets its own numbered
		// Med mesh, so the order has no effect on the result.
		Dado8MeshFilter.sharedMesh = Dado8MeshMed;
		Dado4MeshFilter.sharedMesh = Dado4MeshMed;
		Dado5MeshFilter.sharedMesh = Dado5MeshMed;
		Dado6MeshFilter.sharedMesh = Dado6MeshMed;
		Dado7MeshFilter.sharedMesh = Dado7MeshMed;
		Dado3MeshFilter.sharedMesh = Dado3MeshMed;		

		BolaPraiaSecondMeshFilter.sharedMesh = BolaPraiaMeshMed;
		BolaPraiaSecond2MeshFilter.sharedMesh = BolaPraia2MeshMed;
		BolaPraiaSecond3MeshFilter.sharedMesh = BolaPraia3MeshMed;
		BolaPraiaSecond4MeshFilter.sharedMesh = BolaPraia4MeshMed;
		BolaPraiaSecond5MeshFilter.sharedMesh = BolaPraia5MeshMed;
		BolaPraiaSecond6MeshFilter.sharedMesh = BolaPraia6MeshMed;
		BolaPraiaSecond7MeshFilter.sharedMesh = BolaPraia7MeshMed;
		BolaPraiaSecond8MeshFilter.sharedMesh = BolaPraia8MeshMed;
		DadoSecondMeshFilter.sharedMesh = DadoMeshMed;
		DadoSecond2MeshFilter.sharedMesh = Dado2MeshMed;
		DadoSecond3MeshFilter.sharedMesh = Dado3MeshMed;
		DadoSecond4MeshFilter.sharedMesh = Dado4MeshMed;
		DadoSecond5MeshFilter.sharedMesh = Dado5MeshMed;
		DadoSecond6MeshFilter.sharedMesh = Dado6MeshMed;
		DadoSecond7MeshFilter.sharedMesh = Dado7MeshMed;
		DadoSecond8MeshFilter.sharedMesh = Dado8MeshMed;	

		realWaterGO.SetActive(false);
		simpleWater.enabled = true;
	}

	if (GraphicsValue == 3) 
	{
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

		BolaPraiaSecondMeshFilter.sharedMesh = BolaPraiaMeshHigh;
		BolaPraiaSecond2MeshFilter.sharedMesh = BolaPraia2MeshHigh;
		BolaPraiaSecond3MeshFilter.sharedMesh = BolaPraia3MeshHigh;
		BolaPraiaSecond4MeshFilter.sharedMesh = BolaPraia4MeshHigh;
		BolaPraiaSecond5MeshFilter.sharedMesh = BolaPraia5MeshHigh;
		BolaPraiaSecond6MeshFilter.sharedMesh = BolaPraia6MeshHigh;
		BolaPraiaSecond7MeshFilter.sharedMesh = BolaPraia7MeshHigh;
		BolaPraiaSecond8MeshFilter.sharedMesh = BolaPraia8MeshHigh;
		DadoSecondMeshFilter.sharedMesh = DadoMeshHigh;
		DadoSecond2MeshFilter.sharedMesh = Dado2MeshHigh;
		DadoSecond3MeshFilter.sharedMesh = Dado3MeshHigh;
		DadoSecond4MeshFilter.sharedMesh = Dado4MeshHigh;
		DadoSecond5MeshFilter.sharedMesh = Dado5MeshHigh;
		DadoSecond6MeshFilter.sharedMesh = Dado6MeshHigh;
		DadoSecond7MeshFilter.sharedMesh = Dado7MeshHigh;
		DadoSecond8MeshFilter.sharedMesh = Dado8MeshHigh;

		realWaterGO.SetActive(false);
		simpleWater.enabled = true;
	}

	if (GraphicsValue == 4) 
	{
		// Ultra is the only tier that turns the real water on.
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

		BolaPraiaSecondMeshFilter.sharedMesh = BolaPraiaMeshUltra;
		BolaPraiaSecond2MeshFilter.sharedMesh = BolaPraia2MeshUltra;
		BolaPraiaSecond3MeshFilter.sharedMesh = BolaPraia3MeshUltra;
		BolaPraiaSecond4MeshFilter.sharedMesh = BolaPraia4MeshUltra;
		BolaPraiaSecond5MeshFilter.sharedMesh = BolaPraia5MeshUltra;
		BolaPraiaSecond6MeshFilter.sharedMesh = BolaPraia6MeshUltra;
		BolaPraiaSecond7MeshFilter.sharedMesh = BolaPraia7MeshUltra;
		BolaPraiaSecond8MeshFilter.sharedMesh = BolaPraia8MeshUltra;
		DadoSecondMeshFilter.sharedMesh = DadoMeshUltra;
		DadoSecond2MeshFilter.sharedMesh = Dado2MeshUltra;
		DadoSecond8MeshFilter.sharedMesh = Dado8MeshUltra;
		DadoSecond4MeshFilter.sharedMesh = Dado4MeshUltra;
		DadoSecond5MeshFilter.sharedMesh = Dado5MeshUltra;
		DadoSecond6MeshFilter.sharedMesh = Dado6MeshUltra;
		DadoSecond7MeshFilter.sharedMesh = Dado7MeshUltra;
		DadoSecond3MeshFilter.sharedMesh = Dado3MeshUltra;	

		// Activating the object while disabling the simple renderer keeps just one water surface
		// visible.
		realWaterGO.SetActive(true);
		simpleWater.enabled = false;
	}
}
}
