/*
 * Saves the scene's current fog state, colour and density in private fields, then turns fog on
 * with cFogColor and nFogDensity, which default to a blue tone and 0.04.
 */
using System;
using UnityEngine;

[Serializable]
public class Fogg : MonoBehaviour
{
	public Color cFogColor;
	public float nFogDensity;
	private bool defaultFog;
	private Color defaultFogColor;
	private float defaultFogDensity;
	
	public Fogg()
	{
		cFogColor = new Color(0, 0.4f, 0.7f, 1);
		nFogDensity = 0.04f;
	}
	
	public virtual void Start()
	{
		defaultFog = RenderSettings.fog;
		defaultFogColor = RenderSettings.fogColor;
		defaultFogDensity = RenderSettings.fogDensity;
		RenderSettings.fog = true;
		RenderSettings.fogColor = cFogColor;
		RenderSettings.fogDensity = nFogDensity;
	}
	
	public virtual void Update()
	{
	}
}
