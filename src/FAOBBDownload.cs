/*
 * Checks for the game's expansion content at startup and either moves on to the menu loading scene
 * or shows the download panel. Start decides from Application.dataPath. On Android, OnGUI asks
 * GooglePlayDownloader for the expansion path, and starts loadLevel when the main file path is
 * already present or after the button sets CallDownload. loadLevel polls every half second until a
 * main path exists, loads it through WWW and, on success, sets LoadingScreenMenus.SceneNumber to 4
 * before loading that scene. Update slides the status text and the download panel toward their
 * targets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FAOBBDownload : MonoBehaviour
{
	/// <summary>
	/// Set by OnGUI and read by loadLevel, so loadLevel depends on OnGUI having stored a path
	/// first.
	/// </summary>
	private string expPath;
	private string logtxt;
	/// <summary>
	/// Restricts the load-if-present check to the first OnGUI call that finds a storage path.
	/// </summary>
	private bool alreadyLogged;
	private string nextScene;
	/// <summary>
	/// Keeps the WWW load to a single run even when several loadLevel coroutines are polling.
	/// </summary>
	private bool downloadStarted;
	public Text UIText;
	[NonSerialized]
	public static bool CallDownload;
	public Text PrincipalText;
	public Text VerificandoConteudoText;
	public GameObject VerificandoConteudoTextGO;
	public GameObject VerificandoConteudoBackgroundGO;
	public GameObject DownloadPackage;
	public bool VerificandoConteudoBool;
	[NonSerialized]
	public static bool ConteudoOk;
	public Vector3 VerificandoConteudoCenterPositon;
	public Vector3 DownloadCenterPosition;
	public Vector3 VerificandoConteudoOutPositon;
	public Vector3 DownloadOutPositon;
	public bool VerificandoConteudoCenterPositionBool;
	public bool DownloadCenterPositionBool;
	
	public FAOBBDownload()
	{
		nextScene = "Intro";
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		CallDownload = false;
		VerificandoConteudoBool = true;
		VerificandoConteudoCenterPositionBool = true;
		if ( VerificandoConteudoBool )
		{
			// The content counts as present only when dataPath contains this file name; otherwise
			// the download panel appears after four seconds.
			if ( Application.dataPath.Contains("main.6.com.FightArenaMiniGames.FightArenaMiniGames2.obb") )
			{
				yield return new WaitForSeconds(2);
				ConteudoOk = true;
			}
			else
			{
				yield return new WaitForSeconds(4);
				DownloadPackage.SetActive(true);
				// From now on, Update moves the panel in and also sends the status text out.
				DownloadCenterPositionBool = true;
			}
		}
		if ( ConteudoOk )
		{
			VerificandoConteudoBool = false;
			VerificandoConteudoText.text = "Conteudo ok...";
			yield return new WaitForSeconds(2);
			LoadingScreenMenus.SceneNumber = 4;
			Application.LoadLevel("LoadingScreenMenus");
		}
		else
		{
			DownloadPackage.SetActive(true);
		}
	}
	
	public virtual void OnGUI()
	{
		if ( ! GooglePlayDownloader.RunningOnAndroid() )
		{
			GUI.Label(new Rect(10, 10, Screen.width - 10, 20), "Use GooglePlayDownloader only on Android device!");
		}
		else
		{
			expPath = GooglePlayDownloader.GetExpansionFilePath();
			if ( expPath == null )
			{
				GUI.Label(new Rect(10, 10, Screen.width - 10, 20), "External storage is not available!");
			}
			else
			{
				string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
				string patchPath = GooglePlayDownloader.GetPatchOBBPath(expPath);
				if ( ! alreadyLogged )
				{
					alreadyLogged = true;
					if ( mainPath != null )
					{
						StartCoroutine(loadLevel());
						// Returns early, so on this frame the CallDownload check below is skipped.
						return ;
					}
				}
				// loadLevel clears CallDownload before its first yield, so each button press
				// starts one fetch.
				if ( mainPath == null && CallDownload )
				{
					GooglePlayDownloader.FetchOBB();
					StartCoroutine(loadLevel());
				}
			}
		}
	}
	
	public virtual System.Collections.IEnumerator loadLevel()
	{
		CallDownload = false;
		string mainPath = null;
		// There is no timeout; the loop waits as long as the main path stays null.
		while ( true )
		{
			yield return new WaitForSeconds(0.5f);
			mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
			if ( mainPath != null )
			{
				break;
			}
		}
		if ( ! downloadStarted )
		{
			downloadStarted = true;
			string uri = "file://" + mainPath;
			// Loads the main file from its local path through the cache with version 0.
			WWW www = WWW.LoadFromCacheOrDownload(uri, 0);
			yield return www;
			if ( www.error != null )
			{
				PrincipalText.text = "Erro ao baixar conteudo, instale o jogo novamente...";
			}
			else
			{
				VerificandoConteudoTextGO.SetActive(false);
				VerificandoConteudoBackgroundGO.SetActive(false);
				PrincipalText.text = "Download concluido, iniciando o jogo...";
				LoadingScreenMenus.SceneNumber = 4;
				Application.LoadLevel("LoadingScreenMenus");
			}
		}
	}
	
	public virtual void Update()
	{
		if ( VerificandoConteudoCenterPositionBool )
		{
			// Each frame covers 10% of the remaining distance, so the text eases toward its
			// target.
			VerificandoConteudoTextGO.transform.localPosition = Vector3.Lerp(VerificandoConteudoTextGO.transform.localPosition, VerificandoConteudoCenterPositon, 0.1f);
		}
		else
		{
			VerificandoConteudoTextGO.transform.localPosition = Vector3.Lerp(VerificandoConteudoTextGO.transform.localPosition, VerificandoConteudoOutPositon, 0.1f);
		}
		if ( DownloadCenterPositionBool )
		{
			DownloadPackage.transform.localPosition = Vector3.Lerp(DownloadPackage.transform.localPosition, DownloadCenterPosition, 0.1f);
			// While the download panel is moving in, the status text is also sent out every frame.
			VerificandoConteudoCenterPositionBool = false;
		}
	}
}
