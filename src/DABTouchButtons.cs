/*
 * Maps on-screen touch buttons to the local player's actions. In Start, each instance works out
 * which button it is by comparing its own GameObject with objects found by name. Its pointer
 * handlers then set static flags on DangerBridgeP1 or DangerBridgeP2 and on DABCanhaoAction,
 * picking the player from EVMEVEXMultiplayerManager.MyClientNumber. Buttons 1, 2, 5 and the two
 * power buttons act once per tap, while buttons 3 and 4 are held inputs that are set on pointer
 * down and cleared on pointer up.
 */
using System;
using UnityEngine;

[Serializable]
public class DABTouchButtons : MonoBehaviour
{
	/// <summary>
	/// These flags are public and serialized, so one ticked in the Inspector stays on; Start only
	/// ever turns flags on, never off.
	/// </summary>
	public bool ThisisButton1 = false;	
	public bool ThisisButton2 = false;	
	public bool ThisisButton3 = false;	
	public bool ThisisButton4 = false;	
	public bool ThisisButton5 = false;	
	public bool ThisisButtonLessPower = false;
	public bool ThisisButtonMorePower = false;	
	
	public void Start ()
	{
		// GameObject.Find returns the first active object with that name, so a flag is set only
		// when this object is that one.
		if(gameObject == GameObject.Find("TouchButton1")) ThisisButton1 = true;			
		if(gameObject == GameObject.Find("TouchButton2")) ThisisButton2 = true;
		if(gameObject == GameObject.Find("TouchButton3")) ThisisButton3 = true;
		if(gameObject == GameObject.Find("TouchButton4")) ThisisButton4 = true;
		if(gameObject == GameObject.Find("TouchButton5")) ThisisButton5 = true;
		if(gameObject == GameObject.Find("TouchButtonLessPower")) ThisisButtonLessPower = true;
		if(gameObject == GameObject.Find("TouchButtonMorePower")) ThisisButtonMorePower = true;
	}
	
	/// <summary>
	/// Client 1 drives the P1 statics and client 2 the P2 statics; for any other client number, no
	/// branch changes anything.
	/// </summary>
	public void OnClick ()
	{
		if(ThisisButton1)
		{
			// Firing needs the player on the Canhao with no reload running, and it raises the
			// attack voice flag in the same step as Fire.
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnCanhao && !DABCanhaoAction.Reloading) { VoiceSoundsP1.EnableAttackSoundGO = true; DABCanhaoAction.Fire = true; } }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnCanhao && !DABCanhaoAction.Reloading) { VoiceSoundsP2.EnableAttackSoundGO = true; DABCanhaoAction.Fire = true; } }
		}
		
		if(ThisisButton2)
		{
			// This uses the opposite guard to firing: each tap during a reload adds 0.1 to
			// SpeedReloading, so five taps add 0.5.
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnCanhao && DABCanhaoAction.Reloading) DABCanhaoAction.SpeedReloading += 0.1f; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnCanhao && DABCanhaoAction.Reloading) DABCanhaoAction.SpeedReloading += 0.1f; }
		}
		
		if(ThisisButton5)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnBridge) DangerBridgeP1.Jump = true; }	
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnBridge) DangerBridgeP2.Jump = true; }	
		}
		
		if(ThisisButtonLessPower)
		{
			// Power moves by one step per tap, and only outside a reload.
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnCanhao && !DABCanhaoAction.Reloading) DABCanhaoAction.CanhaoPower += -1; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnCanhao && !DABCanhaoAction.Reloading) DABCanhaoAction.CanhaoPower += -1; }
		}
		
		if(ThisisButtonMorePower)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnCanhao && !DABCanhaoAction.Reloading) DABCanhaoAction.CanhaoPower += 1; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnCanhao && !DABCanhaoAction.Reloading) DABCanhaoAction.CanhaoPower += 1; }
		}
	}
	
	public void OnPointerDown ()
	{
		if(ThisisButton3)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnBridge) DangerBridgeP1.IsRunning = true; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnBridge) DangerBridgeP2.IsRunning = true; }				 
		}
		if(ThisisButton4)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnBridge) DangerBridgeP1.IsDown = true; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnBridge) DangerBridgeP2.IsDown = true; }
		}
	}
	
	public void OnPointerUp ()
	{
		// Release clears the flag only while OnBridge is still true.
		if(ThisisButton3)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnBridge) DangerBridgeP1.IsRunning = false; }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnBridge) DangerBridgeP2.IsRunning = false; }
		}
		
		if(ThisisButton4)
		{
			if(EVMEVEXMultiplayerManager.MyClientNumber == 1) { if(DangerBridgeP1.OnBridge) { print("Levantou o Botao 4"); DangerBridgeP1.IsDown = false; } }
			if(EVMEVEXMultiplayerManager.MyClientNumber == 2) { if(DangerBridgeP2.OnBridge) DangerBridgeP2.IsDown = false; }
		}
	}
}
