/*
 * Drives one arena camera through three phases read from the static flags in OnlineRoundStartBOC
 * and OnlineEndGameBOC. Start resets the shared static flags, detaches the position anchor and the
 * end-game look point, and places the anchor by scene name. After nine seconds it looks up the
 * spawned player objects and their look points. Update plays a short yaw sway when ExplosionEffect
 * is set, eases toward the anchor before the round, zooms during it, and slides to a fixed point
 * at end game. LateUpdate then turns the camera toward the local client's look point, or toward
 * the end-game point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BOCCamera : MonoBehaviour
{
	public Camera ThisCamera;

	public bool ThisCameraZoomIn;
	public bool ThisCameraZoomOut;

	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject Player3GO;
	public GameObject Player4GO;
	
	public Transform CameraLookPointP1GO;
	public Transform CameraLookPointP2GO;
	public Transform CameraLookPointP3GO;
	public Transform CameraLookPointP4GO;
	
	public float speed = 0.1f;
	
	/// <summary>
	/// Static, so any script can set it. When true during a round, LateUpdate aims at
	/// CameraLookPointEndGame instead of the local player's look point.
	/// </summary>
	public static bool PlayerDead = false;
	
	public Transform CameraPositionTrans;
	
	/// <summary>
	/// Overwritten from CameraPositionTrans on every frame of the pre-round phase, so this initial
	/// value only matters until that phase first runs.
	/// </summary>
	public Vector3 CameraPosition = new Vector3 (13.8f, 5.5f, 0);

	public Transform CameraLookPointEndGame;
	
	/// <summary>
	/// World-space target the camera eases toward once EndGame is true.
	/// </summary>
	public Vector3 CameraStopPointEndGame = new Vector3 (3.48f, 1, 0);

	/// <summary>
	/// Static trigger for the sway. The camera only moves if ExplosionEffectTurnRight is also set,
	/// because TurnLeft is switched on only by the sway itself.
	/// </summary>
	public static bool ExplosionEffect = false;

	/// <summary>
	/// Sway phase counter, +30 per second turning right and −30 turning left. Example: it passes 2
	/// after about 0.067 s, giving about 6.7° of right yaw. It then falls to −2 over about 0.133 s,
	/// giving about 13.3° of left yaw.
	/// </summary>
	public float ExplosionEffectTime = 0;
	
	public bool ExplosionEffectTurnLeft = false;
	
	public static bool ExplosionEffectTurnRight = false;

	IEnumerator Start()
	{
		// Statics keep their values across scene loads, so they are cleared here before the scene
		// uses them.
		ExplosionEffect = false;
		ExplosionEffectTurnRight = false;

		PlayerDead = false;	

		ThisCamera = GetComponent (typeof (Camera)) as Camera;

		// Unparenting keeps the look point and the anchor fixed in world space instead of
		// following their former parent.
		CameraLookPointEndGame.transform.parent = null;

		CameraLookPointEndGame.transform.position = new Vector3 (0, 0.54f, 0);
		
		CameraPositionTrans.transform.parent = null;

		// Each listed scene sets only the anchor's position; the rotation is the same in all three
		// branches. Scenes not named here leave the anchor where it already was.
		if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
		{
			CameraPositionTrans.transform.position = new Vector3 (13.8f, 5.5f, 0);

			Vector3 vec = new Vector3(22.0625f, -90, 0);

			Quaternion rot = CameraPositionTrans.transform.rotation;
			rot.eulerAngles = vec;
			CameraPositionTrans.transform.rotation = rot;
		}

		if (Application.loadedLevelName == "FightArenaRound4")
		{
			CameraPositionTrans.transform.position = new Vector3 (18.6f, 7.2f, 0);
			
			Vector3 vec = new Vector3(22.0625f, -90, 0);
			
			Quaternion rot = CameraPositionTrans.transform.rotation;
			rot.eulerAngles = vec;
			CameraPositionTrans.transform.rotation = rot;
		}

		if (Application.loadedLevelName == "FightArenaRound5")
		{
			CameraPositionTrans.transform.position = new Vector3 (9.4f, 4.4f, 0);
			
			Vector3 vec = new Vector3(22.0625f, -90, 0);
			
			Quaternion rot = CameraPositionTrans.transform.rotation;
			rot.eulerAngles = vec;
			CameraPositionTrans.transform.rotation = rot;
		}

		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Player lookups run once, after this delay. A player spawned later is never found, so its
		// LateUpdate branch stays inactive.
		yield return new WaitForSeconds (9f);

		// A slot and its look point are filled only when that player's clone exists; other slots
		// stay null.
		if (GameObject.Find ("PlayerP1(Clone)"))
		{
			Player1GO = GameObject.Find ("PlayerP1(Clone)");
			CameraLookPointP1GO = GameObject.Find ("CameraLookPointP1").transform;
		}

		if (GameObject.Find ("PlayerP2(Clone)"))
		{
			Player2GO = GameObject.Find ("PlayerP2(Clone)");
			CameraLookPointP2GO = GameObject.Find ("CameraLookPointP2").transform;
		}

		if (GameObject.Find ("PlayerP3(Clone)"))
		{
			Player3GO = GameObject.Find ("PlayerP3(Clone)");
			CameraLookPointP3GO = GameObject.Find ("CameraLookPointP3").transform;
		}

		if (GameObject.Find ("PlayerP4(Clone)"))
		{
			Player4GO = GameObject.Find ("PlayerP4(Clone)");
			CameraLookPointP4GO = GameObject.Find ("CameraLookPointP4").transform;
		}
	}
	void Update()
	{
		if (ExplosionEffect == true)
		{
			if (ExplosionEffectTurnRight == true)
			{
				ExplosionEffectTime = ExplosionEffectTime + 30 * Time.deltaTime; 

				// Adds yaw at 100° per second while turning right; only the y angle changes.
				var temp = transform.rotation.eulerAngles.y + 100 * Time.deltaTime;
				var tempY = transform.rotation;
				var euler = tempY.eulerAngles;
				euler.y = temp;
				tempY.eulerAngles = euler;

				transform.rotation = tempY;
			}

			if (ExplosionEffectTurnLeft == true)
			{
				ExplosionEffectTime = ExplosionEffectTime - 30 * Time.deltaTime;

				var temp = transform.rotation.eulerAngles.y - 100 * Time.deltaTime;
				var tempY = transform.rotation;
				var euler = tempY.eulerAngles;
				euler.y = temp;
				tempY.eulerAngles = euler;
				
				transform.rotation = tempY;
			}


			// Reversal point: passing +2 switches the sway to the left.
			if (ExplosionEffectTime > 2)
			{
				ExplosionEffectTurnRight = false;
				ExplosionEffectTurnLeft = true;
			}
			// Passing −2 ends the effect, and the else branch below then zeroes the counter.
			if (ExplosionEffectTime < -2)
			{
				ExplosionEffectTurnLeft = false;
				ExplosionEffect = false;
			}
		}
		else
		{
			ExplosionEffectTime = 0;
			ExplosionEffectTurnRight = false;
			ExplosionEffectTurnLeft = false;
		}


		//InGame
		if (OnlineRoundStartBOC.RoundStartNow == false && OnlineEndGameBOC.EndGame == false)
		{
			// Lerp with t = deltaTime closes that fraction of the remaining gap each frame. At 60
			// fps that is about 1.7%, so the camera eases in rather than moving at a constant
			// speed.
			CameraPosition = CameraPositionTrans.transform.position;

			transform.position = Vector3.Lerp (transform.position, CameraPosition, Time.deltaTime * 1);

			transform.rotation = Quaternion.Lerp(transform.rotation, CameraPositionTrans.transform.rotation, Time.deltaTime * 1);
		}

		//EndGame Start RoundStart
		if (OnlineRoundStartBOC.RoundStartNow == true && OnlineEndGameBOC.EndGame == false)
		{
			//CameraZoomIn and CameraZoomOut

			if (ThisCamera.fieldOfView <= 31)
			{
				ThisCamera.fieldOfView = 31;
			}
			if (ThisCamera.fieldOfView >= 52)
			{
				ThisCamera.fieldOfView = 52;
			}
			

			// The clamps above run before this step, so a step can pass 31 or 52 for one frame.
			// Example: 31.1 − 10 × 0.02 = 30.9, which is clamped back to 31 next frame. Zoom-in
			// covers 31 to 52 in about 2.1 s; zoom-out covers it in about 0.6 s.
			if (ThisCameraZoomIn == true)
			{
				if (ThisCamera.fieldOfView > 31)
				{
					ThisCamera.fieldOfView = ThisCamera.fieldOfView - 10 * Time.deltaTime;
				}
			}

			if (ThisCameraZoomOut == true)
			{
				if (ThisCamera.fieldOfView < 52)
				{
					ThisCamera.fieldOfView = ThisCamera.fieldOfView + 35 * Time.deltaTime;
				}
			}

		}
			
		//End Game
		if (OnlineEndGameBOC.EndGame == true)
		{
			// Same easing as the pre-round phase, at twice the rate.
			transform.position = Vector3.Lerp (transform.position, CameraStopPointEndGame, Time.deltaTime * 2);
		}
	}


	/// <summary>
	/// Runs after Update, so these slerps start from any rotation Update already set this frame.
	/// </summary>
	void LateUpdate()
	{
		if (OnlineRoundStartBOC.RoundStartNow == true && OnlineEndGameBOC.EndGame == false)
		{
			if (PlayerDead == false)
			{
				// Only the branch whose number equals MyClientNumber runs, and only if that player
				// object was found. Any other client number leaves the rotation alone.
				if (Player1GO && EVMEVEXMultiplayerManager.MyClientNumber == 1)
				{
					var quaternion = Quaternion.LookRotation(new Vector3(CameraLookPointP1GO.position.x, CameraLookPointP1GO.position.y, CameraLookPointP1GO.position.z) - transform.position);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
				}
				
				if (Player2GO && EVMEVEXMultiplayerManager.MyClientNumber == 2)
				{
					var quaternion = Quaternion.LookRotation(CameraLookPointP2GO.position - transform.position);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
				}
				
				if (Player3GO && EVMEVEXMultiplayerManager.MyClientNumber == 3)
				{
					var quaternion = Quaternion.LookRotation(CameraLookPointP3GO.position - transform.position);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
				}
				
				if (Player4GO && EVMEVEXMultiplayerManager.MyClientNumber == 4)
				{
					var quaternion = Quaternion.LookRotation(CameraLookPointP4GO.position - transform.position);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
				}
			}
			else
			{
				var quaternion = Quaternion.LookRotation(CameraLookPointEndGame.position - transform.position);
				
				transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
			}
		}
		
		if (OnlineEndGameBOC.EndGame == true)
		{
			// CameraLookPointEndGame was placed at (0, 0.54, 0) in Start.
			var quaternion = Quaternion.LookRotation(CameraLookPointEndGame.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * 1.5f);;
		}
	}
}
