/*
 * Rewards the player for touching a bonus pickup by adding their current speed plus a tier bonus
 * to the score held by the offline game controller. Start picks the tier from the object's name
 * and finds the player clone and the controller by name. OnTriggerEnter adds the points, raises
 * the controller's bonus-display flag, and styles the shared text. A static flag shared by every
 * instance makes the principal bonus object shift left only once after the most recent Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BonusPoints : MonoBehaviour
{
    public bool ThisIsNormalBonus;
    public bool ThisIsGoodBonus;
    public bool ThisIsPerfectBonus;
    public GameObject GameControlOfflineGO;
    public GameObject PointBonusPrincipalGO;
    public GameObject PlayerP1;
    public float PlayerVelocity;
    public Text BonusPointsText;
    public Color Pontos10Bonus;
    public Color Pontos30Bonus;
    public Color Pontos50Bonus;
    /// <summary>
    /// Static, so one value is shared by all BonusPoints instances; every instance's Start sets it
    /// back to false.
    /// </summary>
    public static bool AddPointsOneTime;

    public virtual void Start()
    {
        AddPointsOneTime = false;
        GameControlOfflineGO = GameObject.Find("GameControlOffline");
        PlayerP1 = GameObject.Find("PlayerP1(Clone)");
        // The tier comes from the exact object name. With any other name, the three flags keep
        // whatever values were serialized.
        if (gameObject.name == "Normal")
            ThisIsNormalBonus = true;
        if (gameObject.name == "Good")
            ThisIsGoodBonus = true;
        if (gameObject.name == "Perfect")
            ThisIsPerfectBonus = true;
    }

    public virtual void OnTriggerEnter(Collider Col)
    {
        // Only the object found as "PlayerP1(Clone)" at Start counts. If none was found then, no
        // collider ever matches.
        if (Col.gameObject == PlayerP1)
        {
            // The speed itself is added as points. For example, speed 12.5 on a "Good" pickup adds
            // 12.5 + 15 = 27.5.
            PlayerVelocity = PlayerP1.GetComponent<PlayerMovement>().Atualspeed;
            ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints = ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints + PlayerVelocity;
            ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).BonusPointsShow = true;
            // These are independent ifs, so if several flags were true the bonuses would stack and
            // the last tier would set the text and color.
            if (ThisIsNormalBonus)
            {
                ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints = ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints + 10;
                BonusPointsText.text = "+10PTS";
                BonusPointsText.color = Pontos10Bonus;
            }
            if (ThisIsGoodBonus)
            {
                ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints = ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints + 15;
                BonusPointsText.text = "+15PTS";
                BonusPointsText.color = Pontos30Bonus;
            }
            if (ThisIsPerfectBonus)
            {
                ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints = ((GameOffLineControl)(GameControlOfflineGO.GetComponent(typeof(GameOffLineControl)))).PlayerPoints + 20;
                BonusPointsText.text = "+20PTS";
                BonusPointsText.color = Pontos50Bonus;
            }
            // The first pickup since the flag was last cleared moves the principal object 7 units
            // left on x; later pickups skip this step.
            if (!AddPointsOneTime)
            {
                PointBonusPrincipalGO.transform.position = new Vector3(PointBonusPrincipalGO.transform.position.x - 7, PointBonusPrincipalGO.transform.position.y, PointBonusPrincipalGO.transform.position.z);
                AddPointsOneTime = true;
            }
        }
    }
}
