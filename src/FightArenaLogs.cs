/*
 * Each frame, eight static boolean flags on BallsCheckStatus are copied into eight UI Text labels,
 * so the values can be watched on screen while the arena runs. Each label reads "True" in opaque
 * green or "False" in opaque red. The class keeps no state of its own; it only reads the shared
 * statics that other code sets.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FightArenaLogs : MonoBehaviour
{
	/// <summary>
	/// Each label pairs with the BallsCheckStatus flag of the same number. All eight must be
	/// assigned before Update runs, because each is dereferenced without a null check.
	/// </summary>
	public Text BolaPraiaCauseDanosText;
	public Text BolaPraia2CauseDanosText;
	public Text BolaPraia3CauseDanosText;
	public Text BolaPraia4CauseDanosText;
	public Text BolaPraia5CauseDanosText;
	public Text BolaPraia6CauseDanosText;
	public Text BolaPraia7CauseDanosText;
	public Text BolaPraia8CauseDanosText;

	/// <summary>
	/// Unity calls this once per frame, and it rewrites every label even when its flag has not
	/// changed. The eight blocks are independent, so their order does not matter.
	/// </summary>
	public virtual void Update()
	{
		// The colour components are RGBA in the 0 to 1 range, so (0,1,0,1) is full green and
		// (1,0,0,1) is full red, both fully opaque.
		if (BallsCheckStatus.BolaPraiaCauseDanos)
		{
			BolaPraiaCauseDanosText.text = "True";
			BolaPraiaCauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraiaCauseDanosText.text = "False";
			BolaPraiaCauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia2CauseDanos)
		{
			BolaPraia2CauseDanosText.text = "True";
			BolaPraia2CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia2CauseDanosText.text = "False";
			BolaPraia2CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia3CauseDanos)
		{
			BolaPraia3CauseDanosText.text = "True";
			BolaPraia3CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia3CauseDanosText.text = "False";
			BolaPraia3CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia4CauseDanos)
		{
			BolaPraia4CauseDanosText.text = "True";
			BolaPraia4CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia4CauseDanosText.text = "False";
			BolaPraia4CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia5CauseDanos)
		{
			BolaPraia5CauseDanosText.text = "True";
			BolaPraia5CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia5CauseDanosText.text = "False";
			BolaPraia5CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia6CauseDanos)
		{
			BolaPraia6CauseDanosText.text = "True";
			BolaPraia6CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia6CauseDanosText.text = "False";
			BolaPraia6CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia7CauseDanos)
		{
			BolaPraia7CauseDanosText.text = "True";
			BolaPraia7CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia7CauseDanosText.text = "False";
			BolaPraia7CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
		if (BallsCheckStatus.BolaPraia8CauseDanos)
		{
			BolaPraia8CauseDanosText.text = "True";
			BolaPraia8CauseDanosText.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			BolaPraia8CauseDanosText.text = "False";
			BolaPraia8CauseDanosText.color = new Color(1f, 0f, 0f, 1f);
		}
	}

	public virtual void Main()
	{
	}
}
