/*
 * Runs an options screen. Every physics step it copies the sliders and toggles into integer
 * fields. UI callbacks start coroutines that wait 0.1 s and then apply a choice: swapping shared
 * meshes, setting the quality level, updating a label, showing the FPS object or changing light
 * shadows. The graphics, textures and shadow callbacks set TestGraphics, which makes FixedUpdate
 * ease the controls into a test layout until TestGraphicsOK clears it. Escape opens a back-to-menu
 * box that grows, and cancelling or returning shrinks and hides it. Start must find the controls
 * before FixedUpdate moves them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Options : MonoBehaviour
{
	/// <summary>
	/// The four slider values are stored with a truncating cast and the four toggle values as 0 or
	/// 1. FixedUpdate rewrites all eight each physics step, so any value written elsewhere lasts
	/// only until the next step.
	/// </summary>
	public int VolumeValue;

	public int GraphicsValue;

	public int TexturesValue;

	public int LanguageValue;

	public int ShowFPSValue;

	public int UseRealTimeShadowsValue;

	public int AutoLoginValue;

	public int ShowAutoTutorialValue;

	/// <summary>
	/// Set by UpdateGraphics, UpdateTextures and UseRealTimeShadows, and cleared in this class only
	/// by TestGraphicsOK. FixedUpdate reads it each step to choose the target position of every
	/// control.
	/// </summary>
	public bool TestGraphics;

	public GameObject GraphicsGO;

	/// <summary>
	/// GraphicsGO is moved with transform.position, so these two targets are world positions, while
	/// every other target in this class is a local position.
	/// </summary>
	public Vector3 GraphicsTestPosition;

	public Vector3 GraphicsDefaultPosition;

	public GameObject VolumeGO;

	public GameObject LanguageGO;

	public GameObject ShowFPSGO;

	public GameObject RealTimeShadowsGO;

	public GameObject AutoLoginGO;

	public GameObject TutoriaisGO;

	public GameObject TestGraphicsButtonGO;

	/// <summary>
	/// Start overwrites six of the default positions with the controls' starting local positions.
	/// The test targets, LeftPosition, RightPosition and the two test-button positions are not set
	/// in this class.
	/// </summary>
	public Vector3 VolumeDefaultPosition;

	public Vector3 LanguageDefaultPosition;

	public Vector3 ShowFPSDefaultPosition;

	public Vector3 RealTimeShadowsDefaultPosition;

	public Vector3 ShowFPSTestPosition;

	/// <summary>
	/// In the test layout the volume and auto-login controls both head to LeftPosition, and the
	/// language and tutorial controls both head to RightPosition.
	/// </summary>
	public Vector3 RightPosition;

	public Vector3 LeftPosition;

	public Vector3 RealTimeShadowsTestPosition;

	public Vector3 AutoLoginDefaultPosition;

	public Vector3 TutoriaisVolumeDefaultPosition;

	public Vector3 TestGraphicsButtonDefaultPosition;

	public Vector3 TestGraphicsButtonOutPosition;

	public Text GraphicsSelectedText;

	public Text TexturesSelectedText;

	public Text VolumeSelectedText;

	public Text LanguageSelectedText;

	public Slider VolumeSlider;

	public Slider GraphicsSlider;

	public Slider TextureSlider;

	public Slider LanguageSlider;

	public Toggle ShowFPSToggle;

	public Toggle UseRealTimeShadowsToggle;

	public Toggle AutoLoginToggleToggle;

	public Toggle ShowAutoTutorialToggle;

	public GameObject FPSGO;

	public GameObject LightGO;

	/// <summary>
	/// For a given level all four player renderers receive the same footballer mesh, while each
	/// BolaPraia filter has its own set of four meshes.
	/// </summary>
	public SkinnedMeshRenderer PlayerSkinnedMeshRenderer;

	public SkinnedMeshRenderer Player2SkinnedMeshRenderer;

	public SkinnedMeshRenderer Player3SkinnedMeshRenderer;

	public SkinnedMeshRenderer Player4SkinnedMeshRenderer;

	public MeshFilter BolaPraiaMeshFilter;

	public MeshFilter BolaPraia2MeshFilter;

	public MeshFilter BolaPraia3MeshFilter;

	public MeshFilter BolaPraia4MeshFilter;

	public MeshFilter BolaPraia5MeshFilter;

	public MeshFilter BolaPraia6MeshFilter;

	public MeshFilter BolaPraia7MeshFilter;

	public MeshFilter BolaPraia8MeshFilter;

	public Mesh PlayerFootballerMeshUltra;

	public Mesh PlayerFootballerMeshHigh;

	public Mesh PlayerFootballerMeshMed;

	public Mesh PlayerFootballerMeshLow;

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

	/// <summary>
	/// BackToMenu stops Escape from reopening the box until CancelReturnToMenu2 clears it. The two
	/// Box flags request the grow and shrink animations that FixedUpdate runs.
	/// </summary>
	public bool BackToMenu;

	public GameObject BackToMenuGO;

	public bool BackToMenuBoxIn;

	public bool BackToMenuBoxOut;

	public virtual void Start()
	{
		// GameObject.Find matches only active objects by name and returns null otherwise, so a
		// renamed or inactive control makes the position reads below throw.
		VolumeGO = GameObject.Find("VolumeSlider");
		LanguageGO = GameObject.Find("LanguageSlider");
		ShowFPSGO = GameObject.Find("ShowFPSToggle");
		RealTimeShadowsGO = GameObject.Find("UseRealTimeShadowsToggle");
		AutoLoginGO = GameObject.Find("AutoLoginToggle");
		TutoriaisGO = GameObject.Find("ShowAutoTutorialToggle");
		VolumeDefaultPosition = GameObject.Find("VolumeSlider").transform.localPosition;
		LanguageDefaultPosition = GameObject.Find("LanguageSlider").transform.localPosition;
		ShowFPSDefaultPosition = GameObject.Find("ShowFPSToggle").transform.localPosition;
		RealTimeShadowsDefaultPosition = GameObject.Find("UseRealTimeShadowsToggle").transform.localPosition;
		AutoLoginDefaultPosition = GameObject.Find("AutoLoginToggle").transform.localPosition;
		TutoriaisVolumeDefaultPosition = GameObject.Find("ShowAutoTutorialToggle").transform.localPosition;
	}

	public virtual void Update()
	{
		// Escape is read here rather than in FixedUpdate because GetKeyDown is true only during
		// the frame of the press, which a physics step can miss.
		if (Input.GetKeyDown(KeyCode.Escape) && !BackToMenu)
		{
			BackToMenu = true;
			BackToMenuGO.SetActive(true);
			BackToMenuBoxIn = true;
		}
	}

	public virtual void FixedUpdate()
	{
		// The label shows the raw float, while the fields take a truncating cast: a slider at 3.7
		// displays 3.7 but stores 3.
		VolumeSelectedText.text = VolumeSlider.value.ToString();
		VolumeValue = (int)VolumeSlider.value;
		GraphicsValue = (int)GraphicsSlider.value;
		TexturesValue = (int)TextureSlider.value;
		LanguageValue = (int)LanguageSlider.value;
		// Each toggle sets its field to 1 when on and to 0 when off.
		if (ShowFPSToggle.isOn)
		{
			ShowFPSValue = 1;
		}
		else
		{
			ShowFPSValue = 0;
		}
		if (AutoLoginToggleToggle.isOn)
		{
			AutoLoginValue = 1;
		}
		else
		{
			AutoLoginValue = 0;
		}
		if (ShowAutoTutorialToggle.isOn)
		{
			ShowAutoTutorialValue = 1;
		}
		else
		{
			ShowAutoTutorialValue = 0;
		}
		if (UseRealTimeShadowsToggle.isOn)
		{
			UseRealTimeShadowsValue = 1;
		}
		else
		{
			UseRealTimeShadowsValue = 0;
		}
		// A Lerp factor of 0.05 moves a control 5% of its remaining distance per physics step.
		// After 20 steps about 36% of the gap is left (0.95^20 ≈ 0.36), and after 45 steps about
		// 10%, so the controls glide in rather than snap.
		if (TestGraphics)
		{
			GraphicsGO.transform.position = Vector3.Lerp(GraphicsGO.transform.position, GraphicsTestPosition, 0.05f);
			ShowFPSGO.transform.transform.localPosition = Vector3.Lerp(ShowFPSGO.transform.localPosition, ShowFPSTestPosition, 0.05f);
			RealTimeShadowsGO.transform.localPosition = Vector3.Lerp(RealTimeShadowsGO.transform.localPosition, RealTimeShadowsTestPosition, 0.05f);
			VolumeGO.transform.localPosition = Vector3.Lerp(VolumeGO.transform.localPosition, LeftPosition, 0.05f);
			LanguageGO.transform.localPosition = Vector3.Lerp(LanguageGO.transform.localPosition, RightPosition, 0.05f);
			AutoLoginGO.transform.localPosition = Vector3.Lerp(AutoLoginGO.transform.localPosition, LeftPosition, 0.05f);
			TutoriaisGO.transform.localPosition = Vector3.Lerp(TutoriaisGO.transform.localPosition, RightPosition, 0.05f);
			TestGraphicsButtonGO.transform.localPosition = Vector3.Lerp(TestGraphicsButtonGO.transform.localPosition, TestGraphicsButtonDefaultPosition, 0.05f);
		}
		else
		{
			GraphicsGO.transform.position = Vector3.Lerp(GraphicsGO.transform.position, GraphicsDefaultPosition, 0.05f);
			ShowFPSGO.transform.transform.localPosition = Vector3.Lerp(ShowFPSGO.transform.localPosition, ShowFPSDefaultPosition, 0.05f);
			RealTimeShadowsGO.transform.localPosition = Vector3.Lerp(RealTimeShadowsGO.transform.localPosition, RealTimeShadowsDefaultPosition, 0.05f);
			VolumeGO.transform.localPosition = Vector3.Lerp(VolumeGO.transform.localPosition, VolumeDefaultPosition, 0.05f);
			LanguageGO.transform.localPosition = Vector3.Lerp(LanguageGO.transform.localPosition, LanguageDefaultPosition, 0.05f);
			AutoLoginGO.transform.localPosition = Vector3.Lerp(AutoLoginGO.transform.localPosition, AutoLoginDefaultPosition, 0.05f);
			TutoriaisGO.transform.localPosition = Vector3.Lerp(TutoriaisGO.transform.localPosition, TutoriaisVolumeDefaultPosition, 0.05f);
			TestGraphicsButtonGO.transform.localPosition = Vector3.Lerp(TestGraphicsButtonGO.transform.localPosition, TestGraphicsButtonOutPosition, 0.05f);
		}
		// Each axis grows by 5 per second while both are below 1. In FixedUpdate Time.deltaTime is
		// the fixed step, so at 0.02 s a box starting at 0 gains 0.1 per step and fills in ten
		// steps; the last step can overshoot, for example from 0.95 to 1.05. Once either axis
		// reaches 1 the flag is cleared, so the growth stops.
		if (BackToMenuBoxIn && BackToMenuGO.transform.localScale.x < 1f && BackToMenuGO.transform.localScale.y < 1f)
		{
			Vector3 localScale = BackToMenuGO.transform.localScale;
			localScale.x = BackToMenuGO.transform.localScale.x + 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
			localScale = BackToMenuGO.transform.localScale;
			localScale.y = BackToMenuGO.transform.localScale.y + 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
		}
		else
		{
			BackToMenuBoxIn = false;
		}
		// The box shrinks at the same rate while the flag is set and both axes are positive. The
		// last step can go below zero, for example from 0.05 to -0.05, and the next step then
		// clears the flag.
		if (!BackToMenuBoxOut || BackToMenuGO.transform.localScale.x <= 0f || BackToMenuGO.transform.localScale.y <= 0f)
		{
			BackToMenuBoxOut = false;
		}
		else
		{
			Vector3 localScale = BackToMenuGO.transform.localScale;
			localScale.x = BackToMenuGO.transform.localScale.x - 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
			localScale = BackToMenuGO.transform.localScale;
			localScale.y = BackToMenuGO.transform.localScale.y - 5f * Time.deltaTime;
			BackToMenuGO.transform.localScale = localScale;
		}
	}

	public virtual void UpdateGraphics()
	{
		TestGraphics = true;
		StartCoroutine(UpdateGraphics2());
	}

	public virtual IEnumerator UpdateGraphics2()
	{
		// The wait gives FixedUpdate time to copy the slider into GraphicsValue, which the
		// branches below read. Reading it at once could still see the previous value.
		yield return new WaitForSeconds(0.1f);
		// Values 1 to 4 pick the Low, Med, High and Ultra meshes in that order, and any other
		// value changes nothing. Assigning sharedMesh points the component at the mesh asset
		// without instancing it.
		if (GraphicsValue == 1)
		{
			GraphicsSelectedText.text = "Baixo";
			BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshLow;
			BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshLow;
			BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshLow;
			BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshLow;
			BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshLow;
			BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshLow;
			BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshLow;
			BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshLow;
			PlayerSkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshLow;
			Player2SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshLow;
			Player3SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshLow;
			Player4SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshLow;
		}
		if (GraphicsValue == 2)
		{
			GraphicsSelectedText.text = "Medio";
			BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshMed;
			BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshMed;
			BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshMed;
			BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshMed;
			BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshMed;
			BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshMed;
			BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshMed;
			BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshMed;
			PlayerSkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshMed;
			Player2SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshMed;
			Player3SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshMed;
			Player4SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshMed;
		}
		if (GraphicsValue == 3)
		{
			GraphicsSelectedText.text = "Alto";
			BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshHigh;
			BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshHigh;
			BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshHigh;
			BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshHigh;
			BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshHigh;
			BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshHigh;
			BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshHigh;
			BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshHigh;
			PlayerSkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshHigh;
			Player2SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshHigh;
			Player3SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshHigh;
			Player4SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshHigh;
		}
		if (GraphicsValue == 4)
		{
			GraphicsSelectedText.text = "Maximo";
			BolaPraiaMeshFilter.sharedMesh = BolaPraiaMeshUltra;
			BolaPraia2MeshFilter.sharedMesh = BolaPraia2MeshUltra;
			BolaPraia3MeshFilter.sharedMesh = BolaPraia3MeshUltra;
			BolaPraia4MeshFilter.sharedMesh = BolaPraia4MeshUltra;
			BolaPraia5MeshFilter.sharedMesh = BolaPraia5MeshUltra;
			BolaPraia6MeshFilter.sharedMesh = BolaPraia6MeshUltra;
			BolaPraia7MeshFilter.sharedMesh = BolaPraia7MeshUltra;
			BolaPraia8MeshFilter.sharedMesh = BolaPraia8MeshUltra;
			PlayerSkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshUltra;
			Player2SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshUltra;
			Player3SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshUltra;
			Player4SkinnedMeshRenderer.sharedMesh = PlayerFootballerMeshUltra;
		}	
	}

	public virtual void UpdateTextures()
	{
		TestGraphics = true;
		StartCoroutine(UpdateTextures2());
	}

	public virtual IEnumerator UpdateTextures2()
	{
		yield return new WaitForSeconds(0.1f);
		// TexturesValue n selects quality level n - 1 of the project's list, so 3 gives level 2.
		// Values outside 1 to 4 change nothing.
		if (TexturesValue == 1)
		{
			TexturesSelectedText.text = "Baixo";
			QualitySettings.SetQualityLevel(0);
		}
		if (TexturesValue == 2)
		{
			TexturesSelectedText.text = "Medio";
			QualitySettings.SetQualityLevel(1);
		}
		if (TexturesValue == 3)
		{
			TexturesSelectedText.text = "alto";
			QualitySettings.SetQualityLevel(2);
		}
		if (TexturesValue == 4)
		{
			TexturesSelectedText.text = "Maximo";
			QualitySettings.SetQualityLevel(3);
		}
	}

	public virtual void UpdateLanguage()
	{
		StartCoroutine(UpdateLanguage2());
	}

	public virtual IEnumerator UpdateLanguage2()
	{
		yield return new WaitForSeconds(0.1f);
		// Only the label changes here, and a value outside 1 to 3 leaves it as it was.
		if (LanguageValue == 1)
		{
			LanguageSelectedText.text = "Portugues";
		}
		if (LanguageValue == 2)
		{
			LanguageSelectedText.text = "English";
		}
		if (LanguageValue == 3)
		{
			LanguageSelectedText.text = "Espanol";
		}
	}

	public virtual void ShowFPS()
	{
		StartCoroutine(ShowFPS2());
	}

	/// <summary>
	/// Reads the toggle directly rather than ShowFPSValue.
	/// </summary>
	public virtual IEnumerator ShowFPS2()
	{
		yield return new WaitForSeconds(0.1f);
		if (ShowFPSToggle.isOn)
		{
			FPSGO.SetActive(true);
		}
		else
		{
			FPSGO.SetActive(false);
		}
	}

	public virtual void UseRealTimeShadows()
	{
		TestGraphics = true;
		StartCoroutine(UseRealTimeShadows2());
	}

	public virtual IEnumerator UseRealTimeShadows2()
	{
		yield return new WaitForSeconds(0.1f);
		if (UseRealTimeShadowsToggle.isOn)
		{
			// LightGO must carry a Light, or this access throws.
			LightGO.GetComponent<Light>().shadows = LightShadows.Hard;
		}
		else
		{
			LightGO.GetComponent<Light>().shadows = LightShadows.None;
		}
	}

	public virtual void TestGraphicsOK()
	{
		// After this the next physics steps ease every control back toward its default.
		TestGraphics = false;
	}

	public virtual void CancelReturnToMenu()
	{
		BackToMenuBoxOut = true;
		StartCoroutine(CancelReturnToMenu2());
	}

	public virtual IEnumerator CancelReturnToMenu2()
	{
		// The 1 s wait outlasts the shrink, which takes about 0.2 s from full size, so the box is
		// at zero scale or below when it is hidden; the next Escape grows it from there.
		yield return new WaitForSeconds(1f);
		BackToMenuGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		// Clearing BackToMenu only now keeps Escape from reopening the box while it is still
		// closing.
		BackToMenu = false;
	}

	public virtual void ReturnToMenu()
	{
		BackToMenuBoxOut = true;
		StartCoroutine(ReturnToMenu2());
	}

	public virtual IEnumerator ReturnToMenu2()
	{
		yield return new WaitForSeconds(1f);
		BackToMenuGO.SetActive(false);
		// SceneNumber is static, so the value survives the scene change that follows.
		LoadingScreenMenus.SceneNumber = 4;
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("LoadingScreenMenus");
	}
}
