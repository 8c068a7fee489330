/*
 * Turns touch-button input into flags on the local player's cannon. The local client number (1 or
 * 2) picks whether CAWCanhaoAction1 or CAWCanhaoAction2, and VoiceSoundsP1 or VoiceSoundsP2, get
 * the change. Start works out which role this button plays, and the input methods then act only on
 * that role. Firing and power changes happen on a tap, while movement lasts from pointer down to
 * pointer up.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class CAWTouchButtons : MonoBehaviour
{
	public bool ThisisButton1;
	public bool ThisisButton2;
	public bool ThisisButton3;
	public bool ThisisButton4;
	public bool ThisisButtonLessPower;
	public bool ThisisButtonMorePower;
	/// <summary>
	/// GameObject.Find returns one object per name, so a role flag is set only when this object is
	/// the one found. A second object with the same name gets no role and does nothing on input.
	/// </summary>
	public virtual void Start ()
	{
		if (gameObject == GameObject.Find ("TouchButton1")) {
			ThisisButton1 = true;
		}
		if (gameObject == GameObject.Find ("TouchButton2")) {
			ThisisButton2 = true;
		}
		if (gameObject == GameObject.Find ("TouchButton3")) {
			ThisisButton3 = true;
		}
		if (gameObject == GameObject.Find ("TouchButton4")) {
			ThisisButton4 = true;
		}
		if (gameObject == GameObject.Find ("TouchButtonLessPower")) {
			ThisisButtonLessPower = true;
		}
		if (gameObject == GameObject.Find ("TouchButtonMorePower")) {
			ThisisButtonMorePower = true;
		}
	}
	/// <summary>
	/// Fire and the two power buttons work only while the cannon is not reloading. The speed-up
	/// button works only while it is reloading.
	/// </summary>
	public virtual void OnClick ()
	{
		if (ThisisButton1) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && !CAWCanhaoAction1.Reloading) {
				VoiceSoundsP1.EnableAttackSoundGO = true;
				CAWCanhaoAction1.Fire = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && !CAWCanhaoAction2.Reloading) {
				VoiceSoundsP2.EnableAttackSoundGO = true;
				CAWCanhaoAction2.Fire = true;
			}
		}
		if (ThisisButton2) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && CAWCanhaoAction1.Reloading) {
				// Each tap during a reload adds 0.1, so five taps raise SpeedReloading by 0.5.
				CAWCanhaoAction1.SpeedReloading += 0.1f;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && CAWCanhaoAction2.Reloading) {
				CAWCanhaoAction2.SpeedReloading += 0.1f;
			}
		}
		if (ThisisButtonLessPower) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && !CAWCanhaoAction1.Reloading) {
				// Power changes by one per tap, and this method applies no bound to CanhaoPower.
				--CAWCanhaoAction1.CanhaoPower;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && !CAWCanhaoAction2.Reloading) {
				--CAWCanhaoAction2.CanhaoPower;
			}
		}
		if (ThisisButtonMorePower) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && !CAWCanhaoAction1.Reloading) {
				CAWCanhaoAction1.CanhaoPower += 1;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && !CAWCanhaoAction2.Reloading) {
				CAWCanhaoAction2.CanhaoPower += 1;
			}
		}
	}
	/// <summary>
	/// MoveLeft or MoveRight stays true from pointer down until OnPointerUp clears it.
	/// </summary>
	public virtual void OnPointerDown ()
	{
		if (ThisisButton3) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1) {
				CAWCanhaoAction1.MoveLeft = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2) {
				CAWCanhaoAction2.MoveLeft = true;
			}
		}
		if (ThisisButton4) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1) {
				CAWCanhaoAction1.MoveRight = true;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2) {
				CAWCanhaoAction2.MoveRight = true;
			}
		}
	}
	public virtual void OnPointerUp ()
	{
		if (ThisisButton3) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1) {
				CAWCanhaoAction1.MoveLeft = false;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2) {
				CAWCanhaoAction2.MoveLeft = false;
			}
		}
		if (ThisisButton4) {
			if (EVMEVEXMultiplayerManager.MyClientNumber == 1) {
				CAWCanhaoAction1.MoveRight = false;
			}
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2) {
				CAWCanhaoAction2.MoveRight = false;
			}
		}
	}
}
