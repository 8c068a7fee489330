/*
 * Awards bonus points to player one when its object enters this trigger, on the server only. Start
 * caches the control object, takes the bonus tier from this object's name, then polls once per
 * frame until the spawned player one exists. OnTriggerEnter adds the player's current speed plus a
 * fixed tier bonus to the shared PlayerPoints, sets the label text and colour, and moves the
 * principal bonus object left. That move runs once per reset of a static flag shared by all
 * instances.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[Serializable]
public class BonusPointsOnline : MonoBehaviour
{
	/// <summary>
	/// Set in Start from the object name "Normal", "Good" or "Perfect"; with any other name no tier
	/// bonus or label change applies, but the speed points still do.
	/// </summary>
	public bool ThisIsNormalBonus;
	public bool ThisIsGoodBonus;
	public bool ThisIsPerfectBonus;
	public GameObject GameControlOnLineGO;
	public GameObject PointBonusPrincipalGO;
	public GameObject PlayerP1;
	public float PlayerVelocity;
	public Text BonusPointsText;
	public Color Pontos10Bonus;
	public Color Pontos30Bonus;
	public Color Pontos50Bonus;
	/// <summary>
	/// Static, so one flag is shared by every instance of this class, and each instance's Start
	/// sets it back to false.
	/// </summary>
	public static bool AddPointsOneTime;
	public virtual IEnumerator Start()
	{
		AddPointsOneTime = false;
		GameControlOnLineGO = (GameObject)GameObject.Find("GameControlOnline");
		if (gameObject.name == "Normal") ThisIsNormalBonus = true;
		if (gameObject.name == "Good") ThisIsGoodBonus = true;
		if (gameObject.name == "Perfect") ThisIsPerfectBonus = true;
		while (!GameObject.Find("PlayerP1(Clone)")) yield return null;
		PlayerP1 = (GameObject)GameObject.Find("PlayerP1(Clone)");
	}
	public virtual void OnTriggerEnter(Collider Col)
	{
		// Points are only added on the server; clients ignore the hit here.
		if (Col.gameObject == PlayerP1 && Network.isServer)
		{
			// Read at the moment of contact, so a faster player gets more points. Example: speed
			// 12 on a Good bonus adds 12 + 15 = 27 points.
			PlayerVelocity = PlayerP1.GetComponent<PlayerMovementOnline>().Atualspeed;
			((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints + PlayerVelocity;
			((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).BonusPointsShow = true;
			if (ThisIsNormalBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints + 10;
				BonusPointsText.text = "+10PTS";
				BonusPointsText.color = Pontos10Bonus;
			}
			if (ThisIsGoodBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints + 15;
				BonusPointsText.text = "+15PTS";
				BonusPointsText.color = Pontos30Bonus;
			}
			if (ThisIsPerfectBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).PlayerPoints + 20;
				BonusPointsText.text = "+20PTS";
				BonusPointsText.color = Pontos50Bonus;
			}
			// After the flag is set, later hits still add points but leave the principal object
			// where it is.
			if (!AddPointsOneTime)
			{
				// Moves the principal object 7 units toward negative x, keeping its y and z.
				float newPosX = PointBonusPrincipalGO.transform.position.x - 7;
				Vector3 position = PointBonusPrincipalGO.transform.position;
				position.x = newPosX;
				PointBonusPrincipalGO.transform.position = position;
				AddPointsOneTime = true;
			}
		}
	}
}
