/*
 * Decides how an online round ends and then stages the result. Start runs as a coroutine: it
 * resets the shared static flags, waits nine seconds, then finds the spawned player clones and
 * counts them. While OnlineRoundStartBOC.RoundStartNow is set, Update reads each player's life and
 * the round timer every frame, picks a winner or a draw and sets EndGame. Once EndGame is set,
 * TimeToEndGame counts down and drives two timed stages. The first poses the players with win or
 * loss animations. The second fills the result labels, publishes the winner to OnlineTrofeusBOC
 * and shows the round-finish UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]

public class OnlineEndGameBOC : MonoBehaviour {


public AudioSource WinSound;
public AudioSource WinSound2;
public AudioSource WinSound3;
public AudioSource WinSound4;
public AudioSource WinSoundEnglish;
public AudioSource WinSound2English;
public AudioSource WinSound4English;
/// <summary>
/// Set in Start to 0, 1 or 2, because Random.Range with int arguments excludes the upper bound.
/// </summary>
public int WinSoundRandom;
/// <summary>
/// Winner flags are set in Update, either by the timeout comparison or by last-player-standing. The
/// posing stage reads them to choose who gets the winner spot, and the results stage copies them
/// into OnlineTrofeusBOC.
/// </summary>
public  bool Player1Win;
public  bool Player2Win;
public  bool Player3Win;
public  bool Player4Win;
/// <summary>
/// Set when time runs out with no strict leader, when no player object is left, or when every life
/// is zero or less. While it is true, the last-player-standing wins are blocked.
/// </summary>
public bool Draw;
public GameObject EmpateGO;
public GameObject Player1GO;
public GameObject Player2GO;
public GameObject Player3GO;
public GameObject Player4GO;
public Animator Player1Anim;
public Animator Player2Anim;
public Animator Player3Anim;
public Animator Player4Anim;
/// <summary>
/// Cleared in Start. In the posing stage, a player whose flag is set is not moved and gets no loss
/// animation.
/// </summary>
public static bool Player1Dead;
public static bool Player2Dead;
public static bool Player3Dead;
public static bool Player4Dead;
/// <summary>
/// Copy of OnlineTimeRoundBOC.timer taken each frame. The round is decided by timeout only when
/// this value is exactly 0.
/// </summary>
public float TimeRoundCheck;
/// <summary>
/// Display names. They are joined with a suffix for the win banner and with " -" for the result
/// labels.
/// </summary>
public static string Player1WinText;
public static string Player2WinText;
public static string Player3WinText;
public static string Player4WinText;
public Text ResultadosP1Text;
public Text ResultadosP2Text;
public Text ResultadosP3Text;
public Text ResultadosP4Text;
/// <summary>
/// Incremented in Start once per clone found, on top of whatever value the field already holds. It
/// decides how many result labels are filled.
/// </summary>
public int NumberOfPlayer;
public GameObject Player1WinTextGO;
public GameObject Player2WinTextGO;
public GameObject Player3WinTextGO;
public GameObject Player4WinTextGO;
/// <summary>
/// Per-frame life snapshots. A player whose object is missing counts as 0.
/// </summary>
public int PlayerLifeCheck;
public int Player2LifeCheck;
public int Player3LifeCheck;
public int Player4LifeCheck;
public GameObject DrawText;
public AudioSource DrawSound;
/// <summary>
/// Starts at 2 and falls by frame time once EndGame is set. Posing runs while it is between 1 and
/// 0, and results run while it is between -2 and -3. At 60 fps, for example, each stage runs on
/// about 60 consecutive frames.
/// </summary>
public float TimeToEndGame = 2;
/// <summary>
/// Static and reset only in Start. Once true, nothing in this class clears it, so the countdown
/// keeps running for the rest of the round.
/// </summary>
public static bool EndGame;
public GameObject UIScreenGO;
public Animator PlayerAnimator;
public Animator Player2Animator;
public Animator Player3Animator;
public Animator Player4Animator;

public GameObject UIRoundFinish;


/// <summary>
/// Coroutine, so the reset happens at once and the player lookup happens nine seconds later.
/// </summary>
IEnumerator Start () {


    WinSoundRandom = Random.Range(0,3);
    // These are static, so without this reset they would keep the previous round's values, because
    // statics outlive scene objects.
    Player1Dead = false;
    Player2Dead = false;
    Player3Dead = false;
    Player4Dead = false;
    Player1Win = false;
    Player2Win = false;
    Player3Win = false;
    Player4Win = false;
    EndGame = false;
    Draw = false;

    // Until this wait ends, the player fields hold their inspector values. If Update ran with all
    // of them null, it would take the no-players draw path.
    yield return new WaitForSeconds(9);


        // Players are found by exact clone name, and Find is called again for each use. Unlike the
        // other three, Player1GO is left as it was when no clone is found.
        if (GameObject.Find ("PlayerP1(Clone)")) {
            Player1GO = GameObject.Find ("PlayerP1(Clone)");
            Player1Anim = GameObject.Find ("PlayerP1(Clone)").GetComponent (typeof(Animator)) as Animator;
            NumberOfPlayer = NumberOfPlayer + 1;
        }
        
        // The else branch clears the field, so a reference from an earlier round counts as absent.
        if (GameObject.Find ("PlayerP2(Clone)")) {
            Player2GO = GameObject.Find ("PlayerP2(Clone)");
            Player2Anim = GameObject.Find ("PlayerP2(Clone)").GetComponent (typeof(Animator)) as Animator;
            NumberOfPlayer = NumberOfPlayer + 1;
        } else
            Player2GO = null;

        if (GameObject.Find ("PlayerP3(Clone)")) {
            Player3GO = GameObject.Find ("PlayerP3(Clone)");
            Player3Anim = GameObject.Find ("PlayerP3(Clone)").GetComponent (typeof(Animator)) as Animator;
            NumberOfPlayer = NumberOfPlayer + 1;
        } else
            Player3GO = null;

        if (GameObject.Find ("PlayerP4(Clone)")) {
            Player4GO = GameObject.Find ("PlayerP4(Clone)");
            Player4Anim = GameObject.Find ("PlayerP4(Clone)").GetComponent (typeof(Animator)) as Animator;
            NumberOfPlayer = NumberOfPlayer + 1;
        } else
            Player4GO = null;
    
}

/// <summary>
/// Runs only while the round-start flag is set. Each frame it snapshots lives, decides the outcome,
/// counts down once EndGame is set, and runs whichever timed stage matches TimeToEndGame.
/// </summary>
void  Update (){
        if (OnlineRoundStartBOC.RoundStartNow) {
          
            // Unity's bool test on a GameObject is false for null or destroyed objects, so a
            // removed player reads as life 0.
            if (Player1GO)
                PlayerLifeCheck = BomberChallengeP1.Life;
            else
                PlayerLifeCheck = 0;

            if (Player2GO)
                Player2LifeCheck = BomberChallengeP2.Life;
            else
                Player2LifeCheck = 0;

            if (Player3GO)
                Player3LifeCheck = BomberChallengeP3.Life;
            else
                Player3LifeCheck = 0;

            if (Player4GO)
                Player4LifeCheck = BomberChallengeP4.Life;
            else
                Player4LifeCheck = 0;

            TimeRoundCheck = OnlineTimeRoundBOC.timer;


            // With neither a server nor a client running, EndGame is set every frame and the
            // countdown starts at once.
            if (!Network.isServer && !Network.isClient)
                EndGame = true;

            // On timeout, a player wins only with a strictly higher life than all three others.
            // Lives 3,2,0,0 give Player1Win. Lives 3,3,1,0 set no winner, and the next check turns
            // that into a draw.
            if (TimeRoundCheck == 0) {

                    EndGame = true;

                    if (PlayerLifeCheck > Player2LifeCheck && PlayerLifeCheck > Player3LifeCheck &&PlayerLifeCheck > Player4LifeCheck)
                        Player1Win = true;

                    if (Player2LifeCheck > PlayerLifeCheck && Player2LifeCheck > Player3LifeCheck && Player2LifeCheck > Player4LifeCheck)
                        Player2Win = true;

                    if (Player3LifeCheck > PlayerLifeCheck && Player3LifeCheck > Player2LifeCheck && Player3LifeCheck > Player4LifeCheck)
                        Player3Win = true;
                    
                    if (Player4LifeCheck > PlayerLifeCheck && Player4LifeCheck > Player2LifeCheck && Player4LifeCheck > Player3LifeCheck)
                        Player4Win = true;
            }

            // && binds tighter than ||, so this reads as (timeout with no winner) or (no player
            // object at all).
            if (TimeRoundCheck == 0 && !Player1Win && !Player2Win && !Player3Win && !Player4Win || !Player1GO && !Player2GO && !Player3GO && !Player4GO) {
                Draw = true;
                EndGame = true;
                FASounds.RoundDraw = true;
            }

            // Absent players count as 0, so this also fires when every remaining player is at zero
            // life.
            if (PlayerLifeCheck <= 0 && Player2LifeCheck <= 0 && Player3LifeCheck <= 0 && Player4LifeCheck <= 0) {
                Draw = true;
                EndGame = true;
                FASounds.RoundDraw = true;
            }

            // Last player standing: only the P1 object is left and there is no draw. The trophy
            // count is set to 3 only on a server with no connections or when playing offline.
            if (Player1GO && !Player2GO && !Player3GO && !Player4GO && !Draw) {
                Player1Win = true;
                if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
                    OnlineTrofeusBOC.Player1Trofeus = 3;
                EndGame = true;
            }

            // Same rule for P2 as the only object left.
            if (!Player1GO && Player2GO && !Player3GO && !Player4GO && !Draw) {
                Player2Win = true;
                if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
                    OnlineTrofeusBOC.Player2Trofeus = 3;
                EndGame = true;
            }

            // Same rule for P3.
            if (!Player1GO && !Player2GO && Player3GO && !Player4GO && !Draw) {
                Player3Win = true;
                if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
                    OnlineTrofeusBOC.Player3Trofeus = 3;
                EndGame = true;
            }

            // Same rule for P4.
            if (!Player1GO && !Player2GO && !Player3GO && Player4GO && !Draw) {
                Player4Win = true;
                if (Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient)
                    OnlineTrofeusBOC.Player4Trofeus = 3;
                EndGame = true;
            }

            // The countdown advances only after the outcome is fixed, so both stages are timed
            // from the moment EndGame first became true.
            if (EndGame) 
                TimeToEndGame -= Time.deltaTime;



            // Posing window, with TimeToEndGame strictly between 1 and 0. It runs on every frame
            // in that window, so the same positions and triggers are applied again each frame.
            if (EndGame && TimeToEndGame < 1 && !(TimeToEndGame <= 0))
            {

            // Draw pose: every present player whose Dead flag is clear is turned toward its own
            // yaw and given FALost.
            if (Draw) {

                    EmpateGO.SetActive (true);
                    
                    // In a draw, P1 gets its own spot at (-2.93, 0.26) instead of the first loser
                    // slot at z 1.56.
                    if (Player1GO && !Player1Dead) {
                        Player1GO.transform.position = new Vector3 (-2.93f, -0.636f, 0.26f);
                        var eulerAngles = new Vector3 (0, 90, 0);
                        var rotation = Player1GO.transform.rotation;
                        rotation.eulerAngles = eulerAngles;
                        Player1GO.transform.rotation = rotation;
                        Player1Anim.SetTrigger ("FALost");
                    }
                    
                    if (Player2GO && !Player2Dead) {
                        Player2GO.transform.position = new Vector3 (-3, -0.636f, 1.56f);
                        var eulerAngles2 = new Vector3 (0, 100, 0);
                        var rotation2 = Player2GO.transform.rotation;
                        rotation2.eulerAngles = eulerAngles2;
                        Player2GO.transform.rotation = rotation2;
                        Player2Anim.SetTrigger ("FALost");
                    }
                    
                    if (Player3GO && !Player3Dead) {
                        Player3GO.transform.position = new Vector3 (-3, -0.636f, -1.07f);
                        var eulerAngles3 = new Vector3 (0, 80, 0);
                        var rotation3 = Player3GO.transform.rotation;
                        rotation3.eulerAngles = eulerAngles3;
                        Player3GO.transform.rotation = rotation3;
                        Player3Anim.SetTrigger ("FALost");
                    }
                    
                    if (Player4GO && !Player4Dead) {
                        Player4GO.transform.position = new Vector3 (-3, -0.636f, -2.27f);
                        var eulerAngles4 = new Vector3 (0, 72, 0);
                        var rotation4 = Player4GO.transform.rotation;
                        rotation4.eulerAngles = eulerAngles4;
                        Player4GO.transform.rotation = rotation4;
                        Player4Anim.SetTrigger ("FALost");
                    }
                }
                    // Winner pose: the banner shows the name plus a fixed suffix, and the winner
                    // moves to (-1, -0.636, 0) facing yaw 90 with FAWin. The others go to the
                    // loser row at x -3, using z 1.56, -1.07 and -2.27 with yaw 100, 80 and 72.
                    if (Player1Win) {

                        Player1WinTextGO.SetActive (true);
                        (Player1WinTextGO.GetComponent (typeof(Text)) as Text).text = Player1WinText + " Venceu!";

                        Player1GO.transform.position = new Vector3 (-1, -0.636f, 0);
                        var eulerAngles5 = new Vector3 (0, 90, 0);
                        var rotation5 = Player1GO.transform.rotation;
                        rotation5.eulerAngles = eulerAngles5;
                        Player1GO.transform.rotation = rotation5;
                        Player1Anim.SetTrigger ("FAWin");

                        if (Player2GO && !Player2Dead) {
                            Player2GO.transform.position = new Vector3 (-3, -0.636f, 1.56f);
                            var eulerAngles8 = new Vector3 (0, 100, 0);
                            var rotation8 = Player2GO.transform.rotation;
                            rotation8.eulerAngles = eulerAngles8;
                            Player2GO.transform.rotation = rotation8;
                            Player2Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player3GO && !Player3Dead) {
                            Player3GO.transform.position = new Vector3 (-3, -0.636f, -1.07f);
                            var eulerAngles9 = new Vector3 (0, 80, 0);
                            var rotation9 = Player3GO.transform.rotation;
                            rotation9.eulerAngles = eulerAngles9;
                            Player3GO.transform.rotation = rotation9;
                            Player3Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player4GO && !Player4Dead) {
                            Player4GO.transform.position = new Vector3 (-3, -0.636f, -2.27f);
                            var eulerAngles10 = new Vector3 (0, 72, 0);
                            var rotation10 = Player4GO.transform.rotation;
                            rotation10.eulerAngles = eulerAngles10;
                            Player4GO.transform.rotation = rotation10;
                            Player4Anim.SetTrigger ("FALost");
                        }
                    }
                        // When P2 wins, P1 takes the first loser slot and P3 and P4 keep theirs.
                        if (Player2Win) {

                        Player2WinTextGO.SetActive (true);
                        (Player2WinTextGO.GetComponent (typeof(Text)) as Text).text = Player2WinText + " Venceu!";

                        Player2GO.transform.position = new Vector3 (-1, -0.636f, 0);
                        var eulerAngles11 = new Vector3 (0, 90, 0);
                        var rotation11 = Player2GO.transform.rotation;
                        rotation11.eulerAngles = eulerAngles11;
                        Player2GO.transform.rotation = rotation11;
                        Player2Anim.SetTrigger ("FAWin");

                        if (Player1GO && !Player1Dead) {
                            Player1GO.transform.position = new Vector3 (-3, -0.636f, 1.56f);
                            var eulerAngles12 = new Vector3 (0, 100, 0);
                            var rotation12 = Player1GO.transform.rotation;
                            rotation12.eulerAngles = eulerAngles12;
                            Player1GO.transform.rotation = rotation12;
                            Player1Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player3GO && !Player3Dead) {
                            Player3GO.transform.position = new Vector3 (-3, -0.636f, -1.07f);
                            var eulerAngles13 = new Vector3 (0, 80, 0);
                            var rotation13 = Player3GO.transform.rotation;
                            rotation13.eulerAngles = eulerAngles13;
                            Player3GO.transform.rotation = rotation13;
                            Player3Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player4GO && !Player4Dead) {
                            Player4GO.transform.position = new Vector3 (-3, -0.636f, -2.27f);
                            var eulerAngles14 = new Vector3 (0, 72, 0);
                            var rotation14 = Player4GO.transform.rotation;
                            rotation14.eulerAngles = eulerAngles14;
                            Player4GO.transform.rotation = rotation14;
                            Player4Anim.SetTrigger ("FALost");
                        }
                    }
                        // When P3 wins, P1 and P2 take the first two loser slots.
                        if (Player3Win) {
                            
                        Player3WinTextGO.SetActive (true);
                        (Player3WinTextGO.GetComponent (typeof(Text)) as Text).text = Player3WinText + " Venceu!";

                        Player3GO.transform.position = new Vector3 (-1, -0.636f, 0);
                        var eulerAngles15 = new Vector3 (0, 90, 0);
                        var rotation15 = Player3GO.transform.rotation;
                        rotation15.eulerAngles = eulerAngles15;
                        Player3GO.transform.rotation = rotation15;
                        Player3Anim.SetTrigger ("FAWin");

                        if (Player1GO && !Player1Dead) {
                            Player1GO.transform.position = new Vector3 (-3, -0.636f, 1.56f);
                            var eulerAngles16 = new Vector3 (0, 100, 0);
                            var rotation16 = Player1GO.transform.rotation;
                            rotation16.eulerAngles = eulerAngles16;
                            Player1GO.transform.rotation = rotation16;
                            Player1Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player2GO && !Player2Dead) {
                            Player2GO.transform.position = new Vector3 (-3, -0.636f, -1.07f);
                            var eulerAngles17 = new Vector3 (0, 80, 0);
                            var rotation17 = Player2GO.transform.rotation;
                            rotation17.eulerAngles = eulerAngles17;
                            Player2GO.transform.rotation = rotation17;
                            Player2Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player4GO && !Player4Dead) {
                            Player4GO.transform.position = new Vector3 (-3, -0.636f, -2.27f);
                            var eulerAngles18 = new Vector3 (0, 72, 0);
                            var rotation18 = Player4GO.transform.rotation;
                            rotation18.eulerAngles = eulerAngles18;
                            Player4GO.transform.rotation = rotation18;
                            Player4Anim.SetTrigger ("FALost");
                        }
                    }
                        // When P4 wins, P1 takes the first slot, P3 the second and P2 the third.
                        if (Player4Win) {
                    
                        Player4WinTextGO.SetActive (true);
                        (Player4WinTextGO.GetComponent (typeof(Text)) as Text).text = Player4WinText + " Venceu!";

                        Player4GO.transform.position = new Vector3 (-1, -0.636f, 0);
                        var eulerAngles19 = new Vector3 (0, 90, 0);
                        var rotation19 = Player4GO.transform.rotation;
                        rotation19.eulerAngles = eulerAngles19;
                        Player4GO.transform.rotation = rotation19;
                        Player4Anim.SetTrigger ("FAWin");

                        if (Player1GO && !Player1Dead) {
                            Player1GO.transform.position = new Vector3 (-3, -0.636f, 1.56f);
                            var eulerAngles20 = new Vector3 (0, 100, 0);
                            var rotation20 = Player1GO.transform.rotation;
                            rotation20.eulerAngles = eulerAngles20;
                            Player1GO.transform.rotation = rotation20;
                            Player1Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player3GO && !Player3Dead) {
                            Player3GO.transform.position = new Vector3 (-3, -0.636f, -1.07f);
                            var eulerAngles21 = new Vector3 (0, 80, 0);
                            var rotation21 = Player3GO.transform.rotation;
                            rotation21.eulerAngles = eulerAngles21;
                            Player3GO.transform.rotation = rotation21;
                            Player3Anim.SetTrigger ("FALost");
                        }
                        
                        if (Player2GO && !Player2Dead) {
                            Player2GO.transform.position = new Vector3 (-3, -0.636f, -2.27f);
                            var eulerAngles22 = new Vector3 (0, 72, 0);
                            var rotation22 = Player2GO.transform.rotation;
                            rotation22.eulerAngles = eulerAngles22;
                            Player2GO.transform.rotation = rotation22;
                            Player2Anim.SetTrigger ("FALost");
                        }
                    }
            // The gameplay UI is hidden while the posed scene is shown.
            UIScreenGO.SetActive (false);
        }

// Results window, with TimeToEndGame strictly between -2 and -3. Between 0 and -2 the posed scene
// and banner stay as they were.
if (EndGame && TimeToEndGame < -2 && !(TimeToEndGame <= -3))
    {
    // All banners are hidden before the result labels appear.
    EmpateGO.SetActive (false);
    Player1WinTextGO.SetActive (false);
    Player2WinTextGO.SetActive (false);
    Player3WinTextGO.SetActive (false);
    Player4WinTextGO.SetActive (false);
                     
                // Labels are chosen by count alone. With 3 players, the first three labels are
                // filled, whichever clones were found.
                if (NumberOfPlayer == 2) {
                        ResultadosP1Text.enabled = true;
                        ResultadosP1Text.text = Player1WinText + " -";
                        ResultadosP2Text.enabled = true;
                        ResultadosP2Text.text = Player2WinText + " -";
                }
                if (NumberOfPlayer == 3) {
                        ResultadosP1Text.enabled = true;
                        ResultadosP1Text.text = Player1WinText + " -";
                        ResultadosP2Text.enabled = true;
                        ResultadosP2Text.text = Player2WinText + " -";
                        ResultadosP3Text.enabled = true;
                        ResultadosP3Text.text = Player3WinText + " -";
                }
                if (NumberOfPlayer == 4) {
                        ResultadosP1Text.enabled = true;
                        ResultadosP1Text.text = Player1WinText + " -";
                        ResultadosP2Text.enabled = true;
                        ResultadosP2Text.text = Player2WinText + " -";
                        ResultadosP3Text.enabled = true;
                        ResultadosP3Text.text = Player3WinText + " -";
                        ResultadosP4Text.enabled = true;
                        ResultadosP4Text.text = Player4WinText + " -";
                }

                // Sets the static stop flag on the round timer.
                OnlineTimeRoundBOC.StopTime = true;

                    // Each block sets one winner flag and clears the other three. If more than one
                    // local flag were true, the last matching block would decide the outcome.
                    if (Player1Win) {
                        OnlineTrofeusBOC.Player1Win = true;
                        OnlineTrofeusBOC.Player2Win = false;
                        OnlineTrofeusBOC.Player3Win = false;
                        OnlineTrofeusBOC.Player4Win = false;
                }
                    if (Player2Win) {
                        OnlineTrofeusBOC.Player1Win = false;
                        OnlineTrofeusBOC.Player2Win = true;
                        OnlineTrofeusBOC.Player3Win = false;
                        OnlineTrofeusBOC.Player4Win = false;
                }
                    if (Player3Win) {
                        OnlineTrofeusBOC.Player1Win = false;
                        OnlineTrofeusBOC.Player2Win = false;
                        OnlineTrofeusBOC.Player3Win = true;
                        OnlineTrofeusBOC.Player4Win = false;
                }
                    if (Player4Win) {
                        OnlineTrofeusBOC.Player1Win = false;
                        OnlineTrofeusBOC.Player2Win = false;
                        OnlineTrofeusBOC.Player3Win = false;
                        OnlineTrofeusBOC.Player4Win = true;
                }

                (GetComponent (typeof(OnlineTrofeusBOC)) as OnlineTrofeusBOC).enabled = true;
    
                // Like the label and trophy updates above, this runs on every frame in the results
                // window.
                UIRoundFinish.SetActive (true);
    }
}
}
}
