/*
 * Camera for offline play that reads GameOffLineControl state on each step. While a match is
 * starting or running, FixedUpdate eases the camera toward the CameraPositionTrans anchor, and
 * after the match ends it uses different easing rates toward the same anchor. In LateUpdate, once
 * the player is dead, the camera turns toward CameraLookPointEndGame. Start disables screen sleep
 * and, after 2 seconds, picks up the first two spawned player clones by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraLookTest : MonoBehaviour
{
	// Ponto fixo da câmera
    public Camera ThisCamera;
    // Variáveis para controlar o zoom
    public bool ThisCameraZoomIn;
    public bool ThisCameraZoomOut;
    // Acessa os GameObjects do script
    public GameObject Player1GO;
    public GameObject Player2GO;
    public GameObject Player3GO;
    public GameObject Player4GO;
    public GameObject GameControlOfflineGO;
    public Transform CameraLookPointP1GO;
    public Transform CameraLookPointP2GO;
    public Transform CameraLookPointP3GO;
    public Transform CameraLookPointP4GO;
    public float speed = 0.1f;
    
    // Variável para controlar a morte do jogador
    public static bool PlayerDead = false;

    // Ponto para onde a câmera olha no final da partida
    public Transform CameraPositionTrans;
    public Vector3 CameraPosition = new Vector3 (13.8f,5.5f,0.0f);
    public Transform CameraLookPointEndGame;
    public Vector3 CameraStopPointEndGame = new Vector3(3.48f,1.0f,0.0f);

	public int CameraConfigValue;
	public bool CameraConfig1;
	public bool CameraConfig2;
	public bool CameraConfig3;
	public bool CameraConfig4;

    public IEnumerator Start()
    {
		PlayerDead = false;	
		ThisCamera = (Camera)GetComponent(typeof(Camera));

		Screen.sleepTimeout = -1;

	
		yield return new WaitForSeconds(2);
		// GameObject.Find returns null when no active object has that name, so a missing clone
		// leaves the field as it was; players 3 and 4 are not looked up here.
		if(GameObject.Find("PlayerP1(Clone)")) Player1GO = GameObject.Find("PlayerP1(Clone)");
		if(GameObject.Find("PlayerP2(Clone)")) Player2GO = GameObject.Find("PlayerP2(Clone)");
	}

    public void FixedUpdate()
    {
		// These are nested ifs: the camera follows only if the match has started or its countdown
		// is running, and it has not ended.
		if(((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted || ((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).StartCountTime)
		if (!((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded)
		{
		CameraPosition = CameraPositionTrans.transform.position;
		// Position moves at three times the rotation rate; with the default 0.02 s step that is 6%
		// and 2% of the remaining gap per step.
		transform.position = Vector3.Lerp (transform.position,CameraPosition,Time.fixedDeltaTime*3.0f);
		transform.rotation = Quaternion.Lerp (transform.rotation,CameraPositionTrans.transform.rotation,Time.fixedDeltaTime*1.0f);
		}

		if(((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded)
		{
			CameraPosition = CameraPositionTrans.transform.position;
			// After the end the emphasis shifts: 4% of the position gap and 10% of the rotation
			// gap per 0.02 s step.
			transform.position = Vector3.Lerp (transform.position,CameraPosition,Time.fixedDeltaTime*2.0f);
			transform.rotation = Quaternion.Lerp (transform.rotation,CameraPositionTrans.transform.rotation,Time.fixedDeltaTime*5.0f);
		}
    }

    public void LateUpdate()
    {
		if(((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineStarted && !((GameOffLineControl)GameControlOfflineGO.GetComponent(typeof(GameOffLineControl))).GameOffLineEnded) 
		if (!PlayerDead) 
		{

			// MyClientNumber selects which player's look point applies, so at most one of these
			// four branches runs.
			if(Player1GO && EVMEVEXMultiplayerManager.MyClientNumber == 1 )
			{
			Quaternion TargetP1Rotation = Quaternion.LookRotation(CameraLookPointP1GO.position - this.transform.position);
			}
			if(Player2GO && EVMEVEXMultiplayerManager.MyClientNumber == 2 )
			{
			Quaternion TargetP2Rotation = Quaternion.LookRotation(CameraLookPointP2GO.position - this.transform.position);
			}

			if(Player3GO && EVMEVEXMultiplayerManager.MyClientNumber == 3 )
			{
			Quaternion TargetP3Rotation = Quaternion.LookRotation(CameraLookPointP3GO.position - this.transform.position);
			}

			if(Player4GO && EVMEVEXMultiplayerManager.MyClientNumber == 4 )
			{
			Quaternion TargetP4Rotation = Quaternion.LookRotation(CameraLookPointP4GO.position - this.transform.position);
			}
		}
		else
		{
			Quaternion TargetPrice = Quaternion.LookRotation(CameraLookPointEndGame.position - this.transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetPrice, Time.deltaTime * 1.5f);
		}
    }
}
