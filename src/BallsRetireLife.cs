/*
 * Runs on a beach-ball object: it works out which of eight balls it is, then turns trigger
 * contacts with player colliders into damage and hit reactions. Start compares this GameObject
 * with a name lookup for each of the eight ball names and raises the matching ThisIsBolaPraia
 * flag. OnTriggerEnter then runs only the blocks for raised flags. Each block reads that ball's
 * static CauseDanos switch in BallsCheckStatus and, on a tagged player collider, subtracts 10 from
 * that player's static AtualLife and turns the switch off. Player 1 also has named body-part
 * colliders that set LifeP1 reaction flags. Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class BallsRetireLife : MonoBehaviour
{
    //Conferin as bolas
    public bool ThisIsBolaPraia;
    /// <summary>
    /// ThisIsBolaPraia2 to ThisIsBolaPraia8 work the same way as ThisIsBolaPraia. Each one selects
    /// the block in OnTriggerEnter that reads the ball's matching BallsCheckStatus switch. Being
    /// public, they are also serialized and can be set in the Inspector.
    /// </summary>
    public bool ThisIsBolaPraia2;
    public bool ThisIsBolaPraia3;
    public bool ThisIsBolaPraia4;
    public bool ThisIsBolaPraia5;
    public bool ThisIsBolaPraia6;
    public bool ThisIsBolaPraia7;
    public bool ThisIsBolaPraia8;


    // Use this for initialization
    public void Start()
    {
        //Verifica qual BolaPraia e esta bola
        if (this.gameObject == GameObject.Find("BolaPraia")) ThisIsBolaPraia = true;
        // GameObject.Find returns an active object with exactly that name, or null, so each test
        // is true only when the found object is this one. An object named "BolaPraia3", for
        // example, passes only the BolaPraia3 test and gets ThisIsBolaPraia3. If two active
        // objects share a name, Find may return the other one, and this ball then stays unflagged.
        // Start only ever assigns true, so a flag already ticked in the Inspector stays set.
        if (this.gameObject == GameObject.Find("BolaPraia2")) ThisIsBolaPraia2 = true;
        if (this.gameObject == GameObject.Find("BolaPraia3")) ThisIsBolaPraia3 = true;
        if (this.gameObject == GameObject.Find("BolaPraia4")) ThisIsBolaPraia4 = true;
        if (this.gameObject == GameObject.Find("BolaPraia5")) ThisIsBolaPraia5 = true;
        if (this.gameObject == GameObject.Find("BolaPraia6")) ThisIsBolaPraia6 = true;
        if (this.gameObject == GameObject.Find("BolaPraia7")) ThisIsBolaPraia7 = true;
        // If none of the eight names match and no flag was ticked in the Inspector, every block in
        // OnTriggerEnter is skipped and this ball never deals damage.
        if (this.gameObject == GameObject.Find("BolaPraia8")) ThisIsBolaPraia8 = true;
    }

    // Update is called once per frame
    public void Update()
    {
    }

    /// <summary>
    /// Unity calls this when another collider enters this object's trigger, and Col is that other
    /// collider. The blocks use separate ifs with no else, so one call can pass several checks. A
    /// body-part name test and a tag test can both succeed on the same collider, and the name tests
    /// always run before the player-1 tag test.
    /// </summary>
    public void OnTriggerEnter(Collider Col)
    {
        //Conferir se no primeiro player esta esta bola praia 
        if (ThisIsBolaPraia)
        {
            // Matches the head and upper-arm collider names exactly; a renamed bone in the rig
            // would stop matching here. These name branches only set LifeP1 reaction flags. They
            // never change life and never clear the damage switch, so they keep firing on each
            // contact while the switch stays on.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L")
            {
                // BolaPraiaCauseDanos is a static switch shared by every ball instance and every
                // player. Once the tag branch below sets it to false, all later contacts with this
                // ball, on any player, stop doing anything until the switch is set true again.
                if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    // print is MonoBehaviour's shortcut to Debug.Log, so these strings only reach
                    // the console.
                    print("NaCabeca");
                    // Head and upper-arm hits use ContactAnim1, as do thigh hits. Shin and chest
                    // hits use ContactAnim2 instead.
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
             
            }
            // The two ifs in a row act like one condition joined with &&. A thigh collider
            // triggers only while this ball's switch is on.
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            // A shin hit picks ContactAnim2, unlike a thigh hit, and still sets Respaw.
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            // Only a collider named exactly "Chest" matches. The log text mentions the belly, but
            // no other name is tested here.
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    // Subtracts a flat 10 with no lower bound applied here. For example, 100
                    // becomes 90, and 5 becomes -5. This happens only once per arming of the
                    // switch, because the switch is cleared right after.
                    LifeP1.AtualLife -= 10;
                    // Sets player 1's animation state to 11. Of all the player-1 tag branches,
                    // only ball 1's writes this state; balls 2 to 8 change life without touching
                    // it.
                    PlayerAnimations.AnimationEstado = 11;
                    // Clearing the switch after the subtraction means the same ball cannot damage
                    // again during this contact or a later one. Because the switch is not per
                    // player, a ball that has hit player 1 also cannot hurt players 2, 3 or 4
                    // until it is turned back on.
                    BallsCheckStatus.BolaPraiaCauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia)
        {
            // Player 2 is recognised only by tag. There are no body-part names and no reaction
            // flags, so a hit changes only LifeP2.AtualLife.
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    // Same flat 10 as player 1, held in LifeP2's own static life value, for
                    // example 100 down to 90.
                    LifeP2.AtualLife -= 10;
                    // Turns off ball 1's shared switch. Any further contact with this ball, for
                    // any player, deals no damage until the switch is true again.
                    BallsCheckStatus.BolaPraiaCauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia)
        {
            // Player 3 follows the player 2 pattern and is matched only by the Player3Colliders
            // tag.
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    // LifeP3.AtualLife drops by 10 on the first armed contact only.
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraiaCauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia)
        {
            // Player 4 is the last tag checked for ball 1. A collider has a single tag, so at most
            // one of the four tag branches can match a given Col.
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraiaCauseDanos)
                {
                    // LifeP4.AtualLife loses 10, and the switch is cleared on the next line the
                    // same way as for the other players.
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraiaCauseDanos = false;
                }
            }
        }


        //Conferir se no primeiro player esta esta bola praia 2 
        if (ThisIsBolaPraia2)
        {
            // Ball 2 repeats ball 1's logic but reads and clears BolaPraia2CauseDanos. Each ball
            // has its own switch, so ball 2 can still deal damage after ball 1's switch is off.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            // Thigh hits again pick ContactAnim1 and set Respaw, gated on ball 2's switch.
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            // The chest branch for ball 2 also leaves the switch on, as in ball 1.
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    // The player-1 damage for ball 2 does not set
                    // PlayerAnimations.AnimationEstado; it only subtracts 10 and clears the
                    // switch.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia2CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia2)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    // Player 2 loses 10 from this ball only while BolaPraia2CauseDanos is still
                    // on.
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia2CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia2)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    // Same for player 3. The first matching tag to reach the ball wins, and later
                    // ones find the switch off.
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia2CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia2)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia2CauseDanos)
                {
                    // Player 4's branch for ball 2 is the last use of BolaPraia2CauseDanos in this
                    // method.
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia2CauseDanos = false;
                }
            }
        }

        //Bola praia 3
        if (ThisIsBolaPraia3)
        {
            // Ball 3 block. If this ball and its switch need to be renumbered, ThisIsBolaPraia3
            // and BolaPraia3CauseDanos must change together, because each block tests only its own
            // pair.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            // The shin branch for ball 3 keeps the ContactAnim2 choice used by every ball.
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    // LifeP1 loses 10 and ball 3's switch turns off. Players 2 to 4 then get no
                    // damage from ball 3 until it is re-armed.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia3CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia3)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia3CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia3)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    // Ball 3's player-3 hit follows the same subtract-then-clear order. Swapping
                    // the two lines would not change the result inside this single branch.
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia3CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia3)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia3CauseDanos)
                {
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia3CauseDanos = false;
                }
            }
        }


        //Bola praia 4
        if (ThisIsBolaPraia4)
        {
            // Ball 4 block, identical in structure, gated by BolaPraia4CauseDanos.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    // Player-1 damage from ball 4 follows the same once-per-arming rule as balls 2
                    // and 3.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia4CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia4)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia4CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia4)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia4CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia4)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia4CauseDanos)
                {
                    // Player 4 gets its 10 damage from ball 4 here, which closes ball 4's section.
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia4CauseDanos = false;
                }
            }
        }

        //Bola pratia 5
        if (ThisIsBolaPraia5)
        {
            // Ball 5 block, gated by BolaPraia5CauseDanos. The body-part names and reaction flags
            // are the same as for every other ball.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    // For example, with LifeP1.AtualLife at 30 and both balls 4 and 5 armed, a hit
                    // from ball 4 and then one from ball 5 leaves 10, while a second hit from ball
                    // 5 leaves it at 10.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia5CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia5)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia5CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia5)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia5CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia5)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia5CauseDanos)
                {
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia5CauseDanos = false;
                }
            }
        }

        //Bola praia 6
        if (ThisIsBolaPraia6)
        {
            // Ball 6 block, gated by BolaPraia6CauseDanos.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    // Player 1 loses 10 from ball 6, and ball 6's switch goes off.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia6CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia6)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia6CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia6)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia6CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia6)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia6CauseDanos)
                {
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia6CauseDanos = false;
                }
            }
        }


        //Bola praia 7
        if (ThisIsBolaPraia7)
        {
            // Ball 7 block, gated by BolaPraia7CauseDanos.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    // Ball 7's player-1 damage, followed by clearing its switch.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia7CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia7)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia7CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia7)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia7CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia7)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia7CauseDanos)
                {
                    LifeP4.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia7CauseDanos = false;
                }
            }
        }

        //Bola praia 8
        if (ThisIsBolaPraia8)
        {
            // Ball 8 block, the last one, gated by BolaPraia8CauseDanos. Only one of these eight
            // blocks runs for a ball named by one of the eight names in Start, unless extra flags
            // were ticked in the Inspector.
            if (Col.gameObject.name == "headP1" || Col.gameObject.name == "upper_arm.fk.R" || Col.gameObject.name == "upper_arm.fk.L") if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    print("NaCabeca");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "thigh_hose.R" || Col.gameObject.name == "thigh_hose.L") if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim1 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "shin_hose.R" || Col.gameObject.name == "shin_hose.L") if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    print("NaPerna");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }
            if (Col.gameObject.name == "Chest") if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    print("No peito ou barriga");
                    LifeP1.ContactAnim2 = true;
                    LifeP1.Respaw = true;
                }

            //Conferimos os colliders se e do player 1
            if (Col.gameObject.tag == "Player1Colliders")
            {
                if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    // Player 1 loses 10 from ball 8, and the switch is cleared right after.
                    LifeP1.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia8CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 2
        if (ThisIsBolaPraia8)
        {
            if (Col.gameObject.tag == "Player2Colliders")
            {
                if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    LifeP2.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia8CauseDanos = false;
                }
            }
        }
        //Conferimos se e do player 3
        if (ThisIsBolaPraia8)
        {
            if (Col.gameObject.tag == "Player3Colliders")
            {
                if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    LifeP3.AtualLife -= 10;
                    BallsCheckStatus.BolaPraia8CauseDanos = false;
                }
            }
        }

        //Conferimos se e do player 4
        if (ThisIsBolaPraia8)
        {
            if (Col.gameObject.tag == "Player4Colliders")
            {
                if (BallsCheckStatus.BolaPraia8CauseDanos)
                {
                    LifeP4.AtualLife -= 10;
                    // The last switch clear in the method. Once it runs, ball 8 stays harmless to
                    // all four players until BolaPraia8CauseDanos becomes true again.
                    BallsCheckStatus.BolaPraia8CauseDanos = false;
                }
            }
        }
    }
}
