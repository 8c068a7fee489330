/*
 * Marks this object by its exact name once in Start, then each physics step eases the object named
 * BonecoPancada4 toward Point2Trans.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class BagBlow : MonoBehaviour
{
	public bool ThisIsBonecoPancada = false;
	public bool ThisIsBonecoPancada2 = false;
	public bool ThisIsBonecoPancada3 = false;
	public bool ThisIsBonecoPancada4 = false;
	public bool ThisIsBonecoPancada5 = false;

	public bool ThisIsPoint1 = false;
	public bool ThisIsPoint2 = false;

	public Transform Point1Trans;
	public Transform Point2Trans;

	public virtual void Start()
	{
		// These are exact, case-sensitive comparisons, and a name equals at most one of these
		// strings, so Start sets at most one flag.
		if(gameObject.name == "BonecoPancada")
			ThisIsBonecoPancada = true;

		if(gameObject.name == "BonecoPancada2")
			ThisIsBonecoPancada2 = true;

		if(gameObject.name == "BonecoPancada3")
			ThisIsBonecoPancada3 = true;

		if(gameObject.name == "BonecoPancada4")
			ThisIsBonecoPancada4 = true;

		if(gameObject.name == "BonecoPancada5")
			ThisIsBonecoPancada5 = true;


		if(gameObject.name == "Point1Trans")
			ThisIsPoint1 = true;

		if(gameObject.name == "Point2Trans")
			ThisIsPoint2 = true;
			
	}

	public virtual void FixedUpdate()
	{

		// Closes a tenth of the remaining gap each step: a gap of 10 becomes 9, then 8.1, so the
		// object slows as it approaches. Point2Trans must be assigned on this object.
		if(ThisIsBonecoPancada4)
			transform.localPosition = Vector3.Lerp(transform.localPosition,Point2Trans.transform.localPosition,0.1f);
	
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
	
	}

}
