/*
 * Sets the scene lighting and sky once at start, chosen by the name of the loaded scene. For each
 * recognised fight arena round, it sets the light's intensity and colour, rotates LightTrans to
 * fixed Euler angles, and puts a sky texture into the _MainTex slot of this object's material.
 * FightArenaRound4 and any other unmatched scene name get no branch and keep the values set in the
 * editor.
 */
using System;

using UnityEngine;

[Serializable]
public class FALightControl : MonoBehaviour
{
	public Light thisLight;
	
	public GameObject LightTrans;
	
	public Texture SkyBoxDay1;
	
	public Texture SkyBoxDay2;
	
	public Texture SkyBoxNight1;
	
	public virtual void Start()
	{
		if ( Application.loadedLevelName == "FightArenaRound0" )
		{
			thisLight.intensity = 2.01f;
			thisLight.color = new Color(1f, 0.22f, 0f, 1f);
			Vector3 vector = new Vector3(19.4174f, 0f, 0f);
			// localRotation returns a copy of a struct, so the copy's Euler angles are replaced
			// and the result is assigned back to take effect.
			Quaternion quaternion = LightTrans.transform.localRotation;
			quaternion.eulerAngles = vector;
			LightTrans.transform.localRotation = quaternion;
			// Accessing material on this object's own Renderer gives it its own material instance,
			// so other objects sharing the same material are not changed.
			renderer.material.SetTexture("_MainTex", SkyBoxDay1);
		}
		
		if ( Application.loadedLevelName == "FightArenaRound1" )
		{
			thisLight.intensity = 1.33f;
			thisLight.color = new Color(0.5f, 0.98f, 1f, 1f);
			Vector3 vector2 = new Vector3(29.40981f, - 204.785f, - 251.697f);
			Quaternion quaternion2 = LightTrans.transform.localRotation;
			quaternion2.eulerAngles = vector2;
			LightTrans.transform.localRotation = quaternion2;
			renderer.material.SetTexture("_MainTex", SkyBoxNight1);
		}
		
		if ( Application.loadedLevelName == "FightArenaRound2" )
		{
			thisLight.intensity = 6f;
			thisLight.color = new Color(0.66f, 0.12f, 0f, 1f);
			Vector3 vector3 = new Vector3(90f, 0f, 0f);
			Quaternion quaternion3 = LightTrans.transform.localRotation;
			quaternion3.eulerAngles = vector3;
			LightTrans.transform.localRotation = quaternion3;
			renderer.material.SetTexture("_MainTex", SkyBoxDay2);
		}
		
		if ( Application.loadedLevelName == "FightArenaRound3" )
		{
			thisLight.intensity = 2.01f;
			thisLight.color = new Color(1f, 0.22f, 0f, 1f);
			Vector3 vector4 = new Vector3(31.16582f, 202.7765f, 240.8925f);
			Quaternion quaternion4 = LightTrans.transform.localRotation;
			quaternion4.eulerAngles = vector4;
			LightTrans.transform.localRotation = quaternion4;
			renderer.material.SetTexture("_MainTex", SkyBoxDay1);
		}
		
		// The last round is handled by an early return, so any scene name other than
		// FightArenaRound5 ends the method here.
		if ( !(Application.loadedLevelName == "FightArenaRound5") )
		{
			return ;
		}
		
		thisLight.intensity = 2.01f;
		thisLight.color = new Color(0f, 0.7f, 1f, 1f);
		Vector3 vector5 = new Vector3(69.54925f, 90f, 90f);
		Quaternion quaternion5 = LightTrans.transform.localRotation;
		quaternion5.eulerAngles = vector5;
		LightTrans.transform.localRotation = quaternion5;
		renderer.material.SetTexture("_MainTex", SkyBoxNight1);
	}
	
	public virtual void Main()
	{
	}
}
