/*
 * Maps four touch buttons to static flags read by PlayerMovementPractice and TakeObjectPractice.
 * Start works out which button this object is. Taps request a throw or a jump, while press and
 * release bracket the running and down states.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class FATouchButtonsPractice : MonoBehaviour
{
	public bool ThisisButton1 = false;
	public bool ThisisButton2 = false;
	public bool ThisisButton3 = false;
	public bool ThisisButton4 = false;

	public virtual void Start()
	{
		// GameObject.Find returns a single active object with that name, so if names repeat, only
		// that one object gets its flag.
		if(gameObject == GameObject.Find("TouchButton1"))
			ThisisButton1 = true;

		if(gameObject == GameObject.Find("TouchButton2"))
			ThisisButton2 = true;

		if(gameObject == GameObject.Find("TouchButton3"))
			ThisisButton3 = true;

		if(gameObject == GameObject.Find("TouchButton4"))
			ThisisButton4 = true;
	}

	public virtual void OnClick()
	{
		// Throwing needs a held object.
		if(ThisisButton1 && TakeObjectPractice.Pegou)
		{
				TakeObjectPractice.LanceObjeto = true;
				PlayerMovementPractice.IsThrowObject = true;
		}

		if(ThisisButton3)
			PlayerMovementPractice.Jump = true;


	
	}

	/// <summary>
	/// Pointer down sets these flags and pointer up clears them, so each flag is true only while
	/// the button is held.
	/// </summary>
	public virtual void OnPointerDown()
	{
		if(ThisisButton2)
			PlayerMovementPractice.IsRunning = true;

		if(ThisisButton4)
			PlayerMovementPractice.IsDown = true;
	}

	public virtual void OnPointerUp()
	{
		if(ThisisButton2)
			PlayerMovementPractice.IsRunning = false;

		if(ThisisButton4)
			PlayerMovementPractice.IsDown = false;
	}
	
}
