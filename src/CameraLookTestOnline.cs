/*
 * Moves the local camera during an online match. Start records whether this peer is the server (0)
 * or the client (1), keeps the screen awake, and waits until both player clones exist. It then
 * picks the live and dead target transforms for this peer's role. FixedUpdate eases the camera
 * toward the live target while the match is running or counting down and the player is alive. It
 * switches to the dead target once the static PlayerDead flag is set, until the match ends.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class CameraLookTestOnline : MonoBehaviour
{
	/// <summary>
	/// Stays 0 when the peer is neither server nor client, so the dead-camera branch for 0 still
	/// runs.
	/// </summary>
	public int MyClientNumber;
	public Camera ThisCamera;
	public bool ThisCameraZoomIn;
	public bool ThisCameraZoomOut;
	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject GameControlOnLineGO;
	public Transform CameraLookPointP1GO;
	public Transform CameraLookPointP2GO;
	public Transform CameraLookPointP3GO;
	public Transform CameraLookPointP4GO;
	public float speed = 0.1f;
	/// <summary>
	/// Static and shared by every instance; Start resets it to false, and FixedUpdate only reads
	/// it.
	/// </summary>
	public static bool PlayerDead;
	public Transform CameraDeadPosition;
	public Transform CameraPositionTrans;
	public Vector3 CameraPosition = new Vector3(13.8f, 5.5f, 0);
	public Transform CameraLookPointEndGame;
	public Vector3 CameraStopPointEndGame = new Vector3(3.48f, 1, 0);
	public int CameraConfigValue;
	public bool CameraConfig1;
	public bool CameraConfig2;
	public bool CameraConfig3;
	public bool CameraConfig4;
	public virtual IEnumerator Start()
	{
		if (Network.isServer) MyClientNumber = 0;
		if (Network.isClient) MyClientNumber = 1;
		PlayerDead = false;
		ThisCamera = (Camera)GetComponent(typeof(Camera));
		// Stops the device screen dimming or locking during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		while (!GameObject.Find("PlayerP1(Clone)")) yield return null;
		while (!GameObject.Find("PlayerP2(Clone)")) yield return null;
		// Both finds succeed here, because the loops above only exit once both clones exist.
		if (GameObject.Find("PlayerP1(Clone)")) Player1GO = (GameObject)GameObject.Find("PlayerP1(Clone)");
		if (GameObject.Find("PlayerP2(Clone)")) Player2GO = (GameObject)GameObject.Find("PlayerP2(Clone)");
		// The server follows CameraDirectionP1 but falls back to CameraDeadDirectionP2 on death;
		// the client uses the crossed pair.
		if (Network.isServer)
		{
			CameraPositionTrans = GameObject.Find("CameraDirectionP1").transform;
			CameraDeadPosition = GameObject.Find("CameraDeadDirectionP2").transform;
		}
		if (Network.isClient)
		{
			CameraPositionTrans = GameObject.Find("CameraDirectionP2").transform;
			CameraDeadPosition = GameObject.Find("CameraDeadDirectionP1").transform;
		}
	}

	public virtual void FixedUpdate()
	{
		// The live follow also runs during the countdown, so the camera settles before the match
		// starts.
		if (((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted || ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).StartCountTime)
		{
			if (!((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineEnded && !PlayerDead)
			{
				CameraPosition = CameraPositionTrans.transform.position;
				// Moves a fixed fraction of the remaining distance each step. Example: with
				// fixedDeltaTime 0.02 the factor is 0.06, so a camera 10 units away moves 0.6
				// units, then 0.564, and so on. Rotation uses a third of that rate.
				transform.position = Vector3.Lerp(transform.position, CameraPosition, Time.fixedDeltaTime * 3);
				transform.rotation = Quaternion.Lerp(transform.rotation, CameraPositionTrans.transform.rotation, Time.fixedDeltaTime * 1);
			}
		}
		// While the match has not ended and the player is dead, the camera eases toward the dead
		// position; once the match ends, neither branch moves it.
		if (!((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineEnded && PlayerDead)
		{
			// Both role branches do the same lerp; the role only changed which transform Start
			// stored in CameraDeadPosition.
			if (MyClientNumber == 0)
			{
				transform.position = Vector3.Lerp(transform.position, CameraDeadPosition.transform.position, Time.fixedDeltaTime * 3);
				transform.rotation = Quaternion.Lerp(transform.rotation, CameraDeadPosition.transform.rotation, Time.fixedDeltaTime * 1);
			}
			if (MyClientNumber == 1)
			{
				transform.position = Vector3.Lerp(transform.position, CameraDeadPosition.transform.position, Time.fixedDeltaTime * 3);
				transform.rotation = Quaternion.Lerp(transform.rotation, CameraDeadPosition.transform.rotation, Time.fixedDeltaTime * 1);
			}
		}
	}
}
