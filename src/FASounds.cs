using UnityEngine;
using System.Collections;

//Gerenciador de sons do fox and alice
public class FASounds : MonoBehaviour {
	//Fontes das musicas e do som de ambiente
	public AudioSource MusicsIntroAudioSource;
	public AudioSource MusicsBattleAudioSource;
	public AudioSource MusicsFinishSource;
	public AudioSource AmbienceAudioSource;
	
	public GameObject MusicsIntroAudioSourceGO;
	public GameObject MusicsBattleAudioSourceGO;
	public GameObject MusicsFinishAudioSourceGO;
	public GameObject LakeSoundGO;
	
	public Transform MyCamera;
	
	//Arquivos das musicas e dos sons de ambiente
	public AudioClip IntroMusic;
	public AudioClip BattleSound;
	public AudioClip NightSound;
	public AudioClip FlorestSound;
	public AudioClip DesertSound;
	public AudioClip VulcanSound;
	public AudioClip WinterSound;

	//Grava para tocar o som de empate
	static public bool RoundDraw = false;
	public AudioClip DrawSound;

	/// <summary>
	/// Start runs as a coroutine that steps through the round's music: intro, then battle, then
	/// finish. It resumes each frame while it waits on static flags set by other scripts.
	/// </summary>
	IEnumerator Start () {

		//Acha a camera principal
		MyCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;

		//Fontes das musicas e do som de ambiente
		MusicsIntroAudioSource = (AudioSource)GameObject.Find("MusicsIntro").GetComponent(typeof(AudioSource));
		MusicsBattleAudioSource = (AudioSource)GameObject.Find("MusicsBattle").GetComponent(typeof(AudioSource));
		MusicsFinishSource = (AudioSource)GameObject.Find("MusicsFinish").GetComponent(typeof(AudioSource));
		AmbienceAudioSource = (AudioSource)GameObject.Find("Ambicene").GetComponent(typeof(AudioSource));
		
		//Colocando as fontes de som nas cameras
		MusicsBattleAudioSourceGO = GameObject.Find("MusicsBattle");
		// Parenting each source to the camera at zero local position keeps the music on the
		// listener wherever the camera moves.
		MusicsBattleAudioSourceGO.transform.parent = MyCamera;
		MusicsBattleAudioSourceGO.transform.localPosition = new Vector3(0,0,0);
		MusicsFinishAudioSourceGO = GameObject.Find("MusicsIntro");
		MusicsFinishAudioSourceGO.transform.parent = MyCamera;
		MusicsFinishAudioSourceGO.transform.localPosition = new Vector3(0,0,0);
		MusicsIntroAudioSourceGO = GameObject.Find("MusicsFinish");
		MusicsIntroAudioSourceGO.transform.parent = MyCamera;
		MusicsIntroAudioSourceGO.transform.localPosition = new Vector3(0,0,0);

	
		AmbienceAudioSource.clip = FlorestSound;
		
		//Intervalo para a musica de intro
		yield return new WaitForSeconds(0.1f);
		//Toca a musica de Intro e o som de ambiente
		MusicsIntroAudioSource.Play();
		AmbienceAudioSource.Play();

		// Without an object named FAUI the round waits are skipped, so it goes straight on to
		// stopping battle music and playing the finish source.
		if(GameObject.Find("FAUI")){

			//Espera a rodada começar para parar o som de Intro
			while(OnlineRoundStartFA.RoundStartNow == false){
				yield return null;
			}
			MusicsIntroAudioSource.Stop();
			//A partir agora toca a musica de luta
			MusicsBattleAudioSource.Play();
		
			//Espera o fim da rodada para parar o som da luta
			while(OnlineEndGameFA.EndGame == false){
				yield return null;
			}
		}
		
		MusicsBattleAudioSource.Stop();
		
		// RoundDraw is static, so it holds its value across instances and scene loads until
		// something resets it. On a draw the finish source plays DrawSound once instead of its own
		// clip.
		if(RoundDraw == true){
			MusicsFinishSource.loop = false;
			MusicsFinishSource.clip = DrawSound;
			yield return new WaitForSeconds(0.1f);
		}
		MusicsFinishSource.Play();
	}
}
