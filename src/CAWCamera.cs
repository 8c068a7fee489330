/*
 * Smoothly follows the CameraPositionTrans anchor until OnlineEndGameDAB.EndGame turns true, then,
 * after a 2 second pause, glides to a fixed end-game viewpoint.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CAWCamera : MonoBehaviour
{
	// Ponto fixo da câmera
    public Camera ThisCamera;
    // Variáveis para controlar o zoom
    public bool ThisCameraZoomIn;
    public bool ThisCameraZoomOut;

    public bool CameraEndGame;
    public bool CallEndGameOneTime;

    public float speed = 0.1f;
    
    // Variável para controlar a morte do jogador
    public static bool PlayerDead = false;

    // Ponto para onde a câmera olha no final da partida
    public Transform CameraPositionTrans;
    public Vector3 CameraPosition = new Vector3 (13.8f,5.5f,0.0f);
    public Transform CameraLookPointEndGame;
    public Vector3 CameraStopPointEndGame = new Vector3(12.6f,6.91f,0.0f);

	
	public void Start()
    {
		PlayerDead = false;	
		ThisCamera = (Camera)GetComponent(typeof(Camera));


		// Unparenting makes both anchors scene roots, so their world pose no longer moves with a
		// former parent such as this camera.
		CameraLookPointEndGame.transform.parent = null;
		CameraLookPointEndGame.transform.position = new Vector3(12.6f,6.91f,0);

		// Euler angles (19, 90, 0) tilt the view 19 degrees down while facing along +X.
		Vector3 newValue3 = new Vector3(19,90,0);
		Quaternion tempQ3 = CameraLookPointEndGame.transform.rotation;
		tempQ3.eulerAngles = newValue3;
			
		CameraLookPointEndGame.transform.rotation = tempQ3;


		CameraPositionTrans.transform.parent = null;

		// -1 is SleepTimeout.NeverSleep, which keeps the screen awake.
		Screen.sleepTimeout = -1;
	
	}

    public void Update()
    {

		if (OnlineEndGameDAB.EndGame == false) 
		{
			CameraPosition = CameraPositionTrans.transform.position;
			// Lerp by deltaTime closes that fraction of the remaining gap each frame: at 60 fps
			// about 1.7%, so the camera eases in rather than snapping.
			transform.position = Vector3.Lerp (transform.position,CameraPosition,Time.deltaTime*1.0f);
			transform.rotation = Quaternion.Lerp (transform.rotation,CameraPositionTrans.transform.rotation,Time.deltaTime*1.0f);
		}
		// CallEndGameOneTime keeps the coroutine from starting again every frame; during its 2
		// second wait neither block moves the camera.
		if (OnlineEndGameDAB.EndGame && CallEndGameOneTime == false) 
		{
			CallEndGameOneTime = true;
			StartCoroutine(MyCoroutine());
		}

		if (CameraEndGame == true) 
		{
			CameraPosition = CameraLookPointEndGame.transform.position;
			transform.position = Vector3.Lerp (transform.position,CameraPosition,Time.deltaTime*1.0f);
			transform.rotation = Quaternion.Lerp (transform.rotation,CameraLookPointEndGame.transform.rotation,Time.deltaTime*1.0f);
		}
    }


	public IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(2);
		CameraEndGame = true;


	}
}
