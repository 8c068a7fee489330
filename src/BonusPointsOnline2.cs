/*
 * Mirrors the player-one bonus for player two, running on the client and adding to Player2Points.
 * Start caches the control object, takes the tier from this object's name, then polls each frame
 * until the spawned player two exists. A matching trigger adds player two's current speed plus the
 * tier bonus, updates the label, and moves the principal bonus object left once per reset of a
 * static flag. That flag is separate from the player-one class's flag, because each class declares
 * its own static field.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[Serializable]
public class BonusPointsOnline2 : MonoBehaviour
{
	public bool ThisIsNormalBonus;
	public bool ThisIsGoodBonus;
	public bool ThisIsPerfectBonus;
	public GameObject GameControlOnLineGO;
	public GameObject PointBonusPrincipalGO;
	public GameObject PlayerP2;
	public float Player2Velocity;
	public Text BonusPointsText;
	public Color Pontos10Bonus;
	public Color Pontos30Bonus;
	public Color Pontos50Bonus;
	public static bool AddPointsOneTime;
	public virtual IEnumerator Start()
	{
		AddPointsOneTime = false;
		GameControlOnLineGO = (GameObject)GameObject.Find("GameControlOnline");
		// Tiers come only from the names "Normal", "Good" and "Perfect"; any other name adds the
		// speed points alone.
		if (gameObject.name == "Normal") ThisIsNormalBonus = true;
		if (gameObject.name == "Good") ThisIsGoodBonus = true;
		if (gameObject.name == "Perfect") ThisIsPerfectBonus = true;
		while (!GameObject.Find("PlayerP2(Clone)")) yield return null;
		PlayerP2 = (GameObject)GameObject.Find("PlayerP2(Clone)");
	}
	public virtual void OnTriggerEnter(Collider Col)
	{
		// Only the client scores player two, so a server-side collision with player two adds
		// nothing here.
		if (Col.gameObject == PlayerP2 && Network.isClient)
		{
			// Example: at speed 9 a Perfect bonus adds 9 + 20 = 29 to Player2Points.
			Player2Velocity = PlayerP2.GetComponent<Player2MovementOnline>().Atualspeed;
			((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points + Player2Velocity;
			((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).BonusPointsShow = true;
			if (ThisIsNormalBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points + 10;
				BonusPointsText.text = "+10PTS";
				BonusPointsText.color = Pontos10Bonus;
			}
			if (ThisIsGoodBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points + 15;
				BonusPointsText.text = "+15PTS";
				BonusPointsText.color = Pontos30Bonus;
			}
			if (ThisIsPerfectBonus)
			{
				((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points = ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).Player2Points + 20;
				BonusPointsText.text = "+20PTS";
				BonusPointsText.color = Pontos50Bonus;
			}
			// Every instance's Start clears this shared flag, so the left shift runs on the first
			// scoring hit after the last Start.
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
