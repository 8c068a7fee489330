/*
 * Sends beach balls that leave this object's trigger back into play after a delay. OnTriggerExit
 * marks a ball as out, and FixedUpdate counts its timer down from 3 seconds. It then holds the
 * ball at a return point for half a second and launches it along that point's forward axis.
 * OnTriggerStay resets the timer and flag whenever the ball is back inside. Start fills the ball
 * and rigidbody fields by scene name and only then turns on ReceiveObjects, so FixedUpdate does
 * nothing before those lookups are done.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Object = System.Object;

[Serializable]
public class ReturnBallsToArenaPractice : MonoBehaviour
{
	/// <summary>
	/// Balls 1, 4 and 7 return at ReturnPoint1, balls 2, 5 and 8 at ReturnPoint2, and balls 3 and 6
	/// at ReturnPoint3.
	/// </summary>
	public Transform ReturnPoint1;
	public Transform ReturnPoint2;
	public Transform ReturnPoint3;
	/// <summary>
	/// Overwritten in Start by the scene objects with matching names, so values set in the
	/// inspector do not survive.
	/// </summary>
	public GameObject BolaPraiaGO;
	public GameObject BolaPraia2GO;
	public GameObject BolaPraia3GO;
	public GameObject BolaPraia4GO;
	public GameObject BolaPraia5GO;
	public GameObject BolaPraia6GO;
	public GameObject BolaPraia7GO;
	public GameObject BolaPraia8GO;
	public Rigidbody BolaPraiaRig;
	public Rigidbody BolaPraia2Rig;
	public Rigidbody BolaPraia3Rig;
	public Rigidbody BolaPraia4Rig;
	public Rigidbody BolaPraia5Rig;
	public Rigidbody BolaPraia6Rig;
	public Rigidbody BolaPraia7Rig;
	public Rigidbody BolaPraia8Rig;
	
	/// <summary>
	/// Set on trigger exit and cleared by OnTriggerStay. While a ball is inside, OnTriggerStay keeps
	/// resetting its countdown to 3, so it cannot run out.
	/// </summary>
	public bool Object1Out = false;
	public bool Object2Out = false;
	public bool Object3Out = false;
	public bool Object4Out = false;
	public bool Object5Out = false;
	public bool Object6Out = false;
	public bool Object7Out = false;
	public bool Object8Out = false;
	
	/// <summary>
	/// Seconds left before ball 1 is pulled back. It only falls while Object1Out is true, and its
	/// bands below zero select the hold and launch phases in FixedUpdate.
	/// </summary>
	public float TimeReturnObject1 = 3;
	public float TimeReturnObject2 = 3;
	public float TimeReturnObject3 = 3;
	public float TimeReturnObject4 = 3;
	public float TimeReturnObject5 = 3;
	public float TimeReturnObject6 = 3;
	public float TimeReturnObject7 = 3;
	public float TimeReturnObject8 = 3;

	/// <summary>
	/// False until Start has looked up all balls; it gates the whole body of FixedUpdate.
	/// </summary>
	public bool ReceiveObjects = false;
	/// <summary>
	/// Runs as a coroutine with a one-second wait before and after the lookups. GameObject.Find
	/// returns null for a missing or inactive name, so the GetComponent lines would then throw, the
	/// coroutine would stop and ReceiveObjects would stay false.
	/// </summary>
	public IEnumerator Start()
	{
		yield return new WaitForSeconds (1);
		BolaPraiaGO = GameObject.Find("BolaPraia"); 
		BolaPraia2GO = GameObject.Find("BolaPraia2"); 
		BolaPraia3GO = GameObject.Find("BolaPraia3"); 
		BolaPraia4GO = GameObject.Find("BolaPraia4"); 
		BolaPraia5GO = GameObject.Find("BolaPraia5"); 
		BolaPraia6GO = GameObject.Find("BolaPraia6"); 
		BolaPraia7GO = GameObject.Find("BolaPraia7"); 
		BolaPraia8GO = GameObject.Find("BolaPraia8"); 
		BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
		BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
		BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>();
		BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>();
		BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>();
		BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>();
		BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>();
		BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();
		yield return new WaitForSeconds (1);
		ReceiveObjects = true;
	}
	
	public void FixedUpdate()
	{
		if (ReceiveObjects == true)
		{
			// The timer keeps falling past the launch band while the flag stays true. Below -0.7
			// no branch acts, so the ball is left to physics until OnTriggerStay resets it.
			if (Object1Out == true)
			TimeReturnObject1 -= Time.fixedDeltaTime;
			
			// Hold phase: for timer values between 0 and -0.5 the ball is re-parented and snapped
			// to the return point on every physics step. At a 0.02 s fixed step that is about 25
			// steps, after 150 steps of countdown.
			if (TimeReturnObject1 < 0)
			{
				if (TimeReturnObject1 > -0.5f)
				{
					BolaPraiaGO.transform.parent = ReturnPoint1;
					BolaPraiaGO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			// Launch phase: between -0.5 and -0.7 the velocity is set to 11 along the return
			// point's forward axis each step and the ball is unparented. This lasts about 10 steps
			// at 0.02 s, after which the rigidbody keeps the last velocity set.
			if (TimeReturnObject1 < -0.5f)
			{
				if (TimeReturnObject1 > -0.7f)
				{
					BolaPraiaRig.velocity = (ReturnPoint1).transform.forward * 11;
					BolaPraiaGO.transform.parent = null;
				}
			}
			
			// Balls 2 to 8 repeat the same three phases with their own flag and timer; only the
			// return point differs.
			if (Object2Out == true)
			TimeReturnObject2 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject2 < 0)
			{
				if (TimeReturnObject2 > -0.5f)
				{
					BolaPraia2GO.transform.parent = ReturnPoint2;
					BolaPraia2GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject2 < -0.5f)
			{
				if (TimeReturnObject2 > -0.7f)
				{
					BolaPraia2Rig.velocity = (ReturnPoint2).transform.forward * 11;
					BolaPraia2GO.transform.parent = null;
				}
			}
			
			if (Object3Out == true)
			TimeReturnObject3 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject3 < 0)
			{
				if (TimeReturnObject3 > -0.5f)
				{
					BolaPraia3GO.transform.parent = ReturnPoint3;
					BolaPraia3GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject3 < -0.5f)
			{
				if (TimeReturnObject3 > -0.7f)
				{
					BolaPraia3Rig.velocity = (ReturnPoint3).transform.forward * 11;
					BolaPraia3GO.transform.parent = null;
				}
			}
			
			if (Object4Out == true)
			TimeReturnObject4 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject4 < 0)
			{
				if (TimeReturnObject4 > -0.5f)
				{
					BolaPraia4GO.transform.parent = ReturnPoint1;
					BolaPraia4GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject4 < -0.5f)
			{
				if (TimeReturnObject4 > -0.7f)
				{
					BolaPraia4Rig.velocity = (ReturnPoint1).transform.forward * 11;
					BolaPraia4GO.transform.parent = null;
				}
			}
			
			if (Object5Out == true)
			TimeReturnObject5 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject5 < 0)
			{
				if (TimeReturnObject5 > -0.5f)
				{
					BolaPraia5GO.transform.parent = ReturnPoint2;
					BolaPraia5GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject5 < -0.5f)
			{
				if (TimeReturnObject5 > -0.7f)
				{
					BolaPraia5Rig.velocity = (ReturnPoint2).transform.forward * 11;
					BolaPraia5GO.transform.parent = null;
				}
			}
			
			if (Object6Out == true)
			TimeReturnObject6 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject6 < 0)
			{
				if (TimeReturnObject6 > -0.5f)
				{
					BolaPraia6GO.transform.parent = ReturnPoint3;
					BolaPraia6GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject6 < -0.5f)
			{
				if (TimeReturnObject6 > -0.7f)
				{
					BolaPraia6Rig.velocity = (ReturnPoint3).transform.forward * 11;
					BolaPraia6GO.transform.parent = null;
				}
			}
			
			if (Object7Out == true)
			TimeReturnObject7 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject7 < 0)
			{
				if (TimeReturnObject7 > -0.5f)
				{
					BolaPraia7GO.transform.parent = ReturnPoint1;
					BolaPraia7GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject7 < -0.5f)
			{
				if (TimeReturnObject7 > -0.7f)
				{
					BolaPraia7Rig.velocity = (ReturnPoint1).transform.forward * 11;
					BolaPraia7GO.transform.parent = null;
				}
			}
			
			if (Object8Out == true)
			TimeReturnObject8 -= Time.fixedDeltaTime;
			
			if (TimeReturnObject8 < 0)
			{
				if (TimeReturnObject8 > -0.5f)
				{
					BolaPraia8GO.transform.parent = ReturnPoint2;
					BolaPraia8GO.transform.localPosition = new Vector3(0,0,0);
				}
			}
			
			if (TimeReturnObject8 < -0.5f)
			{
				if (TimeReturnObject8 > -0.7f)
				{
					BolaPraia8Rig.velocity = (ReturnPoint2).transform.forward * 11;
					BolaPraia8GO.transform.parent = null;
				}
			}	
		}
	}
	/// <summary>
	/// Called for every collider inside the trigger on each physics step. A match means a launched
	/// ball that lands back inside starts over from a full countdown.
	/// </summary>
	public void OnTriggerStay(Collider Col)
	{
		if (Col.gameObject == BolaPraiaGO)
		{
			TimeReturnObject1 = 3;
			Object1Out = false;
		}
		
		if (Col.gameObject == BolaPraia2GO)
		{
			TimeReturnObject2 = 3;
			Object2Out = false;
		}
		
		if (Col.gameObject == BolaPraia3GO)
		{
			TimeReturnObject3 = 3;
			Object3Out = false;
		}
		
		if (Col.gameObject == BolaPraia4GO)
		{
			TimeReturnObject4 = 3;
			Object4Out = false;
		}
		
		if (Col.gameObject == BolaPraia5GO)
		{
			TimeReturnObject5 = 3;
			Object5Out = false;
		}
		
		if (Col.gameObject == BolaPraia6GO)
		{
			TimeReturnObject6 = 3;
			Object6Out = false;
		}
		
		if (Col.gameObject == BolaPraia7GO)
		{
			TimeReturnObject7 = 3;
			Object7Out = false;
		}
		
		if (Col.gameObject == BolaPraia8GO)
		{
			TimeReturnObject8 = 3;
			Object8Out = false;
		}
	}
	
	/// <summary>
	/// Only sets the flag; the timer keeps whatever value OnTriggerStay last gave it, normally 3.
	/// </summary>
	public void OnTriggerExit(Collider Col)
	{
		if (Col.gameObject == BolaPraiaGO)
		{
			Object1Out = true;
		}
		
		if (Col.gameObject == BolaPraia2GO)
		{
			Object2Out = true;
		}
		
		if (Col.gameObject == BolaPraia3GO)
		{
			Object3Out = true;
		}
		
		if (Col.gameObject == BolaPraia4GO)
		{
			Object4Out = true;
		}
		
		if (Col.gameObject == BolaPraia5GO)
		{
			Object5Out = true;
		}
		
		if (Col.gameObject == BolaPraia6GO)
		{
			Object6Out = true;
		}
		
		if (Col.gameObject == BolaPraia7GO)
		{
			Object7Out = true;
		}
		
		if (Col.gameObject == BolaPraia8GO)
		{
			Object8Out = true;
		}
	}
}
