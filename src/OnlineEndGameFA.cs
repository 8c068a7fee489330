/*
 * Runs the end of an online round for up to four players. It decides whether one player won or the
 * round is a draw, then plays a timed ending sequence. Start clears the shared static flags, waits
 * nine seconds, then finds the spawned players and the ball group by name and counts the players.
 * While OnlineRoundStartFA.RoundStartNow is true, each Update reads every player's life and the
 * round timer and sets the win, draw and EndGame flags. Once EndGame is set, TimeToEndGame counts
 * down, and three windows of that countdown drop the balls, pose the winner and losers, and then
 * show result labels and hand the winner to OnlineTrofeusFA.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// The static fields are shared by every instance and by any script that reads them. Start resets
/// them, so values from a previous round remain until it runs.
/// </summary>
[System.Serializable]
public class OnlineEndGameFA : MonoBehaviour
{
    public AudioSource WinSound;
    public AudioSource WinSound2;
    public AudioSource WinSound3;
    public AudioSource WinSound4;
    public AudioSource WinSoundEnglish;
    public AudioSource WinSound2English;
    public AudioSource WinSound4English;
    /// <summary>
    /// Set in Start to 0, 1 or 2, because the integer overload of Random.Range excludes its upper
    /// bound.
    /// </summary>
    public int WinSoundRandom;
    /// <summary>
    /// Filled by name in Start only when the ball group exists. The first countdown window
    /// unparents these objects.
    /// </summary>
    public GameObject BolaPraiaGO;
    public GameObject BolaPraia2GO;
    public GameObject BolaPraia3GO;
    public GameObject BolaPraia4GO;
    public GameObject BolaPraia5GO;
    public GameObject BolaPraia6GO;
    public GameObject BolaPraia7GO;
    public GameObject BolaPraia8GO;
    /// <summary>
    /// Bodies of the same eight balls. The first countdown window hands them to physics by enabling
    /// gravity and removing every constraint.
    /// </summary>
    public Rigidbody BolaPraiaRig;
    public Rigidbody BolaPraia2Rig;
    public Rigidbody BolaPraia3Rig;
    public Rigidbody BolaPraia4Rig;
    public Rigidbody BolaPraia5Rig;
    public Rigidbody BolaPraia6Rig;
    public Rigidbody BolaPraia7Rig;
    public Rigidbody BolaPraia8Rig;
    /// <summary>
    /// Read when posing losers: a true flag leaves that player out of the lineup, so it is neither
    /// moved nor animated. Start clears all four.
    /// </summary>
    [System.NonSerialized]
    public static bool Player1Dead;
    [System.NonSerialized]
    public static bool Player2Dead;
    [System.NonSerialized]
    public static bool Player3Dead;
    [System.NonSerialized]
    public static bool Player4Dead;
    /// <summary>
    /// Set by Update from the life comparison or from the sole-survivor checks. Nothing here clears
    /// them after Start, so once true a flag stays true for the rest of the round.
    /// </summary>
    public bool Player1Win;
    public bool Player2Win;
    public bool Player3Win;
    public bool Player4Win;
    /// <summary>
    /// Set when time runs out with no strict leader, or when no player object remains.
    /// </summary>
    public bool Draw;
    public GameObject EmpateGO;
    public GameObject Player1GO;
    public GameObject Player2GO;
    public GameObject Player3GO;
    public GameObject Player4GO;
    /// <summary>
    /// Used to fire the FAWin and FALost triggers. Start fills them from the player objects it
    /// finds.
    /// </summary>
    public Animator Player1Anim;
    public Animator Player2Anim;
    public Animator Player3Anim;
    public Animator Player4Anim;
    /// <summary>
    /// Copy of OnlineTimeRoundFA.timer taken every Update. Only a value of exactly 0 counts as time
    /// up.
    /// </summary>
    public float TimeRoundCheck;
    /// <summary>
    /// Display names used in the win label and the result labels. This class only reads them.
    /// </summary>
    [System.NonSerialized]
    public static string Player1WinText;
    [System.NonSerialized]
    public static string Player2WinText;
    [System.NonSerialized]
    public static string Player3WinText;
    [System.NonSerialized]
    public static string Player4WinText;
    public Text ResultadosP1Text;
    public Text ResultadosP2Text;
    public Text ResultadosP3Text;
    public Text ResultadosP4Text;
    /// <summary>
    /// Incremented once for each player found in Start and not reset there. The results window
    /// fills labels only when it is 2, 3 or 4.
    /// </summary>
    public int NumberOfPlayer;
    public GameObject Player1WinTextGO;
    public GameObject Player2WinTextGO;
    public GameObject Player3WinTextGO;
    public GameObject Player4WinTextGO;
    /// <summary>
    /// Life sampled every Update. An absent player is sampled as 0, so it cannot be the strict
    /// leader over any present player whose life is above 0.
    /// </summary>
    public float PlayerLifeCheck;
    public float Player2LifeCheck;
    public float Player3LifeCheck;
    public float Player4LifeCheck;
    public GameObject DrawText;
    public AudioSource DrawSound;
    /// <summary>
    /// Countdown that starts once EndGame is set. All three windows in Update are measured on it,
    /// so changing its start value shifts every phase.
    /// </summary>
    public float TimeToEndGame;
    [System.NonSerialized]
    public static bool EndGame;
    public GameObject UIScreenGO;
    public Animator PlayerAnimator;
    public Animator Player2Animator;
    public Animator Player3Animator;
    public Animator Player4Animator;
    public GameObject UIRoundFinish;

    /// <summary>
    /// Unity applies serialized values after constructing the component, so an Inspector value for
    /// TimeToEndGame replaces this 2.
    /// </summary>
    public OnlineEndGameFA()
    {
        TimeToEndGame = 2;
    }

    /// <summary>
    /// Runs as a coroutine so it can wait. The static flags are cleared at once, but players and
    /// balls are looked up only after the nine-second wait, and Update may already be running in
    /// the meantime.
    /// </summary>
    public virtual IEnumerator Start()
    {
        WinSoundRandom = Random.Range(0, 3);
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
        yield return new WaitForSeconds(9);
        // Balls are fetched only when the group exists. The ball release step tests for the same
        // group before it touches these fields.
        if (GameObject.Find("FABallGroup(Clone)"))
        {
            BolaPraiaGO = GameObject.Find("BolaPraia");
            BolaPraia2GO = GameObject.Find("BolaPraia2");
            BolaPraia3GO = GameObject.Find("BolaPraia3");
            BolaPraia4GO = GameObject.Find("BolaPraia4");
            BolaPraia5GO = GameObject.Find("BolaPraia5");
            BolaPraia6GO = GameObject.Find("BolaPraia6");
            BolaPraia7GO = GameObject.Find("BolaPraia7");
            BolaPraia8GO = GameObject.Find("BolaPraia8");
            BolaPraiaRig = GameObject.Find("BolaPraia").GetComponent<Rigidbody>();
            BolaPraia2Rig = GameObject.Find("BolaPraia2").GetComponent<Rigidbody>();
            BolaPraia3Rig = GameObject.Find("BolaPraia3").GetComponent<Rigidbody>();
            BolaPraia4Rig = GameObject.Find("BolaPraia4").GetComponent<Rigidbody>();
            BolaPraia5Rig = GameObject.Find("BolaPraia5").GetComponent<Rigidbody>();
            BolaPraia6Rig = GameObject.Find("BolaPraia6").GetComponent<Rigidbody>();
            BolaPraia7Rig = GameObject.Find("BolaPraia7").GetComponent<Rigidbody>();
            BolaPraia8Rig = GameObject.Find("BolaPraia8").GetComponent<Rigidbody>();
        }
        // Each player is looked up by its spawned clone name, and each one found adds 1 to
        // NumberOfPlayer. The if test relies on Unity treating a missing or destroyed object as
        // false.
        if (GameObject.Find("PlayerP1(Clone)"))
        {
            Player1GO = GameObject.Find("PlayerP1(Clone)");
            Player1Anim = (Animator)(GameObject.Find("PlayerP1(Clone)").GetComponent(typeof(Animator)));
            NumberOfPlayer++;
        }
        if (GameObject.Find("PlayerP2(Clone)"))
        {
            Player2GO = GameObject.Find("PlayerP2(Clone)");
            Player2Anim = (Animator)(GameObject.Find("PlayerP2(Clone)").GetComponent(typeof(Animator)));
            NumberOfPlayer++;
        }
        else
            Player2GO = null;
        if (GameObject.Find("PlayerP3(Clone)"))
        {
            Player3GO = GameObject.Find("PlayerP3(Clone)");
            Player3Anim = (Animator)(GameObject.Find("PlayerP3(Clone)").GetComponent(typeof(Animator)));
            NumberOfPlayer++;
        }
        else
            Player3GO = null;
        if (GameObject.Find("PlayerP4(Clone)"))
        {
            Player4GO = GameObject.Find("PlayerP4(Clone)");
            Player4Anim = (Animator)(GameObject.Find("PlayerP4(Clone)").GetComponent(typeof(Animator)));
            NumberOfPlayer++;
        }
        else
            Player4GO = null;
    }

    /// <summary>
    /// Does nothing until OnlineRoundStartFA.RoundStartNow is true. The steps then run in a fixed
    /// order every frame: sample lives and timer, decide a winner or a draw, count down, and run
    /// whichever window TimeToEndGame is in.
    /// </summary>
    public virtual void Update()
    {
        if (OnlineRoundStartFA.RoundStartNow)
        {
            // A player whose object is missing or destroyed is sampled as 0 life instead of being
            // read from LifeP1.AtualLife.
            if (Player1GO)
                PlayerLifeCheck = LifeP1.AtualLife;
            else
                PlayerLifeCheck = 0;
            if (Player2GO)
                Player2LifeCheck = LifeP2.AtualLife;
            else
                Player2LifeCheck = 0;
            if (Player3GO)
                Player3LifeCheck = LifeP3.AtualLife;
            else
                Player3LifeCheck = 0;
            if (Player4GO)
                Player4LifeCheck = LifeP4.AtualLife;
            else
                Player4LifeCheck = 0;
            TimeRoundCheck = OnlineTimeRoundFA.timer;
            // With neither a server nor a client running, the round ends at once.
            if (!Network.isServer && !Network.isClient)
                EndGame = true;
            // When time is up, the winner is the player whose life is strictly above all three
            // others. For example, lives 40, 25, 0, 0 give Player1Win, while lives 40, 40, 0, 0
            // give no winner, and the next check turns that into a draw.
            if ((TimeRoundCheck == 0) == true)
            {
                EndGame = true;
                if (PlayerLifeCheck > Player2LifeCheck && PlayerLifeCheck > Player3LifeCheck && PlayerLifeCheck > Player4LifeCheck)
                    Player1Win = true;
                if (Player2LifeCheck > PlayerLifeCheck && Player2LifeCheck > Player3LifeCheck && Player2LifeCheck > Player4LifeCheck)
                    Player2Win = true;
                if (Player3LifeCheck > PlayerLifeCheck && Player3LifeCheck > Player2LifeCheck && Player3LifeCheck > Player4LifeCheck)
                    Player3Win = true;
                if (Player4LifeCheck > PlayerLifeCheck && Player4LifeCheck > Player2LifeCheck && Player4LifeCheck > Player3LifeCheck)
                    Player4Win = true;
            }
            // A draw also covers every player object being gone at the same time.
            // FASounds.RoundDraw is raised along with the draw.
            if ((TimeRoundCheck == 0 && !Player1Win && !Player2Win && !Player3Win && !Player4Win || (!Player1GO && !Player2GO && !Player3GO && !Player4GO)) == true)
            {
                Draw = true;
                EndGame = true;
                FASounds.RoundDraw = true;
            }
            // Sole survivor: when only one player object remains, that player wins regardless of
            // time or life. Its trophy count is set to 3 only on a server with no connections, or
            // when no network is running. Each of these four checks repeats every frame while its
            // condition holds.
            if ((Player1GO && !Player2GO && !Player3GO && !Player4GO) == true)
            {
                Player1Win = true;
                if ((Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) == true)
                    OnlineTrofeusFA.Player1Trofeus = 3;
                EndGame = true;
            }
            if ((!Player1GO && Player2GO && !Player3GO && !Player4GO) == true)
            {
                Player2Win = true;
                if ((Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) == true)
                    OnlineTrofeusFA.Player2Trofeus = 3;
                EndGame = true;
            }
            if ((!Player1GO && !Player2GO && Player3GO && !Player4GO) == true)
            {
                Player3Win = true;
                if ((Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) == true)
                    OnlineTrofeusFA.Player3Trofeus = 3;
                EndGame = true;
            }
            if ((!Player1GO && !Player2GO && !Player3GO && Player4GO) == true)
            {
                Player4Win = true;
                if ((Network.connections.Length == 0 && Network.isServer || !Network.isServer && !Network.isClient) == true)
                    OnlineTrofeusFA.Player4Trofeus = 3;
                EndGame = true;
            }
            // The countdown begins on the frame EndGame is first set and continues on every later
            // frame.
            if (EndGame)
                TimeToEndGame -= Time.deltaTime;
            // First window, TimeToEndGame strictly between 1.5 and 2. All eight balls are
            // unparented and given gravity, free rotation and no constraints. Starting from 2, the
            // first countdown frame already falls inside this window, and at 60 frames per second
            // about 30 frames repeat these assignments.
            if ((EndGame && !(TimeToEndGame >= 2) && !(TimeToEndGame <= 1.5f) && GameObject.Find("FABallGroup(Clone)")) == true)
            {
                BolaPraiaGO.transform.parent = null;
                BolaPraiaRig.useGravity = true;
                BolaPraiaRig.freezeRotation = false;
                BolaPraiaRig.constraints = RigidbodyConstraints.None;
                BolaPraia2GO.transform.parent = null;
                BolaPraia2Rig.useGravity = true;
                BolaPraia2Rig.freezeRotation = false;
                BolaPraia2Rig.constraints = RigidbodyConstraints.None;
                BolaPraia3GO.transform.parent = null;
                BolaPraia3Rig.useGravity = true;
                BolaPraia3Rig.freezeRotation = false;
                BolaPraia3Rig.constraints = RigidbodyConstraints.None;
                BolaPraia4GO.transform.parent = null;
                BolaPraia4Rig.useGravity = true;
                BolaPraia4Rig.freezeRotation = false;
                BolaPraia4Rig.constraints = RigidbodyConstraints.None;
                BolaPraia5GO.transform.parent = null;
                BolaPraia5Rig.useGravity = true;
                BolaPraia5Rig.freezeRotation = false;
                BolaPraia5Rig.constraints = RigidbodyConstraints.None;
                BolaPraia6GO.transform.parent = null;
                BolaPraia6Rig.useGravity = true;
                BolaPraia6Rig.freezeRotation = false;
                BolaPraia6Rig.constraints = RigidbodyConstraints.None;
                BolaPraia7GO.transform.parent = null;
                BolaPraia7Rig.useGravity = true;
                BolaPraia7Rig.freezeRotation = false;
                BolaPraia7Rig.constraints = RigidbodyConstraints.None;
                BolaPraia8GO.transform.parent = null;
                BolaPraia8Rig.useGravity = true;
                BolaPraia8Rig.freezeRotation = false;
                BolaPraia8Rig.constraints = RigidbodyConstraints.None;
            }
            // Second window, TimeToEndGame strictly between 0 and 1. Every frame, the winner is
            // moved to (0, -0.636, 0) facing yaw 90 and gets FAWin. Every other present, living
            // player is placed on one of three loser spots and gets FALost, and a draw puts
            // everyone on loser spots.
            if ((EndGame && !(TimeToEndGame >= 1) && !(TimeToEndGame <= 0)) == true)
            {
                Vector3 vec;
                Quaternion qua;
                Vector3 vec2;
                Quaternion quat2;
                Vector3 vec3;
                Quaternion quat3;
                Vector3 vec4;
                Quaternion quat4;
                Vector3 vec5;
                Quaternion quat5;
                Vector3 vec6;
                Quaternion quat6;
                Vector3 vec7;
                Quaternion quat7;
                Vector3 vec8;
                Quaternion quat8;
                Vector3 vec9;
                Quaternion quat9;
                Vector3 vec10;
                Quaternion quat10;
                Vector3 vec11;
                Quaternion quat11;
                Vector3 vec12;
                Quaternion quat12;
                Vector3 vec13;
                Quaternion quat13;
                Vector3 vec14;
                Quaternion quat14;
                Vector3 vec15;
                Quaternion quat15;
                if (Draw == true)
                {
                    // In a draw each player keeps a fixed spot of its own, so no two overlap.
                    EmpateGO.SetActive(true);
                    // A dead player is skipped and stays wherever it already is.
                    if ((Player1GO && !Player1Dead) == true)
                    {
                        Player1GO.transform.position = new Vector3(-2.93f, -0.636f, 0.26f);
                        // Yaw is set by writing eulerAngles on a copy of the rotation and
                        // assigning it back, because Quaternion is a value type.
                        vec = new Vector3(0, 90, 0);
                        qua = Player1GO.transform.rotation;
                        qua.eulerAngles = vec;
                        Player1GO.transform.rotation = qua;
                        Player1Anim.SetTrigger("FALost");
                    }
                    if ((Player2GO && !Player2Dead) == true)
                    {
                        Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
                        vec2 = new Vector3(0, 100, 0);
                        quat2 = Player2GO.transform.rotation;
                        quat2.eulerAngles = vec2;
                        Player2GO.transform.rotation = quat2;
                        Player2Anim.SetTrigger("FALost");
                    }
                    if ((Player3GO && !Player3Dead) == true)
                    {
                        Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
                        vec3 = new Vector3(0, 80, 0);
                        quat3 = Player3GO.transform.rotation;
                        quat3.eulerAngles = vec3;
                        Player3GO.transform.rotation = quat3;
                        Player3Anim.SetTrigger("FALost");
                    }
                    if ((Player4GO && !Player4Dead) == true)
                    {
                        Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
                        vec4 = new Vector3(0, 72, 0);
                        quat4 = Player4GO.transform.rotation;
                        quat4.eulerAngles = vec4;
                        Player4GO.transform.rotation = quat4;
                        Player4Anim.SetTrigger("FALost");
                    }
                }
                // The win branches are separate ifs, so each flag that is true runs its own
                // lineup.
                if (Player1Win == true)
                {
                    // The label text becomes the stored name followed by the " Venceu!" suffix.
                    Player1WinTextGO.SetActive(true);
                    ((Text)(Player1WinTextGO.GetComponent(typeof(Text)))).text = Player1WinText + " Venceu!";
                    Player1GO.transform.position = new Vector3(0, -0.636f, 0);
                    vec5 = new Vector3(0, 90, 0);
                    quat5 = Player1GO.transform.rotation;
                    quat5.eulerAngles = vec5;
                    Player1GO.transform.rotation = quat5;
                    Player1Anim.SetTrigger("FAWin");
                    // With Player1 winning, Players 2, 3 and 4 take the spots (-3.6, -0.636,
                    // 1.56), (-2.68, -0.636, -1.07) and (-2.19, -0.636, -2.27) in that order.
                    if ((Player2GO && !Player2Dead) == true)
                    {
                        Player2GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
                        vec6 = new Vector3(0, 100, 0);
                        quat6 = Player2GO.transform.rotation;
                        quat6.eulerAngles = vec6;
                        Player2GO.transform.rotation = quat6;
                        Player2Anim.SetTrigger("FALost");
                    }
                    if ((Player3GO && !Player3Dead) == true)
                    {
                        Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
                        vec7 = new Vector3(0, 80, 0);
                        quat7 = Player3GO.transform.rotation;
                        quat7.eulerAngles = vec7;
                        Player3GO.transform.rotation = quat7;
                        Player3Anim.SetTrigger("FALost");
                    }
                    if ((Player4GO && !Player4Dead) == true)
                    {
                        Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
                        vec8 = new Vector3(0, 72, 0);
                        quat8 = Player4GO.transform.rotation;
                        quat8.eulerAngles = vec8;
                        Player4GO.transform.rotation = quat8;
                        Player4Anim.SetTrigger("FALost");
                    }
                }
                if (Player2Win == true)
                {
                    Player2WinTextGO.SetActive(true);
                    ((Text)(Player2WinTextGO.GetComponent(typeof(Text)))).text = Player2WinText + " Venceu!";
                    Player2GO.transform.position = new Vector3(0, -0.636f, 0);
                    vec9 = new Vector3(0, 90, 0);
                    quat9 = Player2GO.transform.rotation;
                    quat9.eulerAngles = vec9;
                    Player2GO.transform.rotation = quat9;
                    Player2Anim.SetTrigger("FAWin");
                    // With Player2 winning, Player1 takes the first loser spot, so each of the
                    // three spots still holds one player.
                    if ((Player1GO && !Player1Dead) == true)
                    {
                        Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
                        vec10 = new Vector3(0, 100, 0);
                        quat10 = Player1GO.transform.rotation;
                        quat10.eulerAngles = vec10;
                        Player1GO.transform.rotation = quat10;
                        Player1Anim.SetTrigger("FALost");
                    }
                    if ((Player3GO && !Player3Dead) == true)
                    {
                        Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
                        vec11 = new Vector3(0, 80, 0);
                        quat11 = Player3GO.transform.rotation;
                        quat11.eulerAngles = vec11;
                        Player3GO.transform.rotation = quat11;
                        Player3Anim.SetTrigger("FALost");
                    }
                    if ((Player4GO && !Player4Dead) == true)
                    {
                        Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
                        vec12 = new Vector3(0, 72, 0);
                        quat12 = Player4GO.transform.rotation;
                        quat12.eulerAngles = vec12;
                        Player4GO.transform.rotation = quat12;
                        Player4Anim.SetTrigger("FALost");
                    }
                }
                if (Player3Win == true)
                {
                    Player3WinTextGO.SetActive(true);
                    ((Text)(Player3WinTextGO.GetComponent(typeof(Text)))).text = Player3WinText + " Venceu!";
                    Player3GO.transform.position = new Vector3(0, -0.636f, 0);
                    vec13 = new Vector3(0, 90, 0);
                    quat13 = Player3GO.transform.rotation;
                    quat13.eulerAngles = vec13;
                    Player3GO.transform.rotation = quat13;
                    Player3Anim.SetTrigger("FAWin");
                    // With Player3 winning, Player1 takes the first spot, Player2 the second and
                    // Player4 the third.
                    if ((Player1GO && !Player1Dead) == true)
                    {
                        Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
                        vec14 = new Vector3(0, 100, 0);
                        quat14 = Player1GO.transform.rotation;
                        quat14.eulerAngles = vec14;
                        Player1GO.transform.rotation = quat14;
                        Player1Anim.SetTrigger("FALost");
                    }
                    if ((Player2GO && !Player2Dead) == true)
                    {
                        Player2GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
                        vec15 = new Vector3(0, 80, 0);
                        quat15 = Player2GO.transform.rotation;
                        quat15.eulerAngles = vec15;
                        Player2GO.transform.rotation = quat15;
                        Player2Anim.SetTrigger("FALost");
                    }
                    if ((Player4GO && !Player4Dead) == true)
                    {
                        Player4GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
                        vec = new Vector3(0, 72, 0);
                        qua = Player4GO.transform.rotation;
                        qua.eulerAngles = vec;
                        Player4GO.transform.rotation = qua;
                        Player4Anim.SetTrigger("FALost");
                    }
                }
                if (Player4Win == true)
                {
                    Player4WinTextGO.SetActive(true);
                    ((Text)(Player4WinTextGO.GetComponent(typeof(Text)))).text = Player4WinText + " Venceu!";
                    Player4GO.transform.position = new Vector3(0, -0.636f, 0);
                    vec2 = new Vector3(0, 90, 0);
                    quat2 = Player4GO.transform.rotation;
                    quat2.eulerAngles = vec2;
                    Player4GO.transform.rotation = quat2;
                    Player4Anim.SetTrigger("FAWin");
                    // With Player4 winning, Player1 takes the first spot, Player3 the second and
                    // Player2 the third.
                    if ((Player1GO && !Player1Dead) == true)
                    {
                        Player1GO.transform.position = new Vector3(-3.6f, -0.636f, 1.56f);
                        vec3 = new Vector3(0, 100, 0);
                        quat3 = Player1GO.transform.rotation;
                        quat3.eulerAngles = vec3;
                        Player1GO.transform.rotation = quat3;
                        Player1Anim.SetTrigger("FALost");
                    }
                    if ((Player3GO && !Player3Dead) == true)
                    {
                        Player3GO.transform.position = new Vector3(-2.68f, -0.636f, -1.07f);
                        vec4 = new Vector3(0, 80, 0);
                        quat4 = Player3GO.transform.rotation;
                        quat4.eulerAngles = vec4;
                        Player3GO.transform.rotation = quat4;
                        Player3Anim.SetTrigger("FALost");
                    }
                    if ((Player2GO && !Player2Dead) == true)
                    {
                        Player2GO.transform.position = new Vector3(-2.19f, -0.636f, -2.27f);
                        vec5 = new Vector3(0, 72, 0);
                        quat5 = Player2GO.transform.rotation;
                        quat5.eulerAngles = vec5;
                        Player2GO.transform.rotation = quat5;
                        Player2Anim.SetTrigger("FALost");
                    }
                }
                // The HUD is hidden on every frame of this window.
                UIScreenGO.SetActive(false);
            }
            // Third window, TimeToEndGame strictly between -3 and -2. Win and draw labels are
            // hidden, result labels are filled, the round timer is stopped and the winner is
            // written to OnlineTrofeusFA. Between 0 and -2, and below -3, this method changes
            // nothing further.
            if ((EndGame && !(TimeToEndGame >= -2) && !(TimeToEndGame <= -3)) == true)
            {
                EmpateGO.SetActive(false);
                Player1WinTextGO.SetActive(false);
                Player2WinTextGO.SetActive(false);
                Player3WinTextGO.SetActive(false);
                Player4WinTextGO.SetActive(false);
                // Only as many result labels as NumberOfPlayer are enabled, so with 1 player none
                // are. Each label shows the stored name followed by a dash.
                if ((NumberOfPlayer == 2) == true)
                {
                    ResultadosP1Text.enabled = true;
                    ResultadosP1Text.text = Player1WinText + " -";
                    ResultadosP2Text.enabled = true;
                    ResultadosP2Text.text = Player2WinText + " -";
                }
                if ((NumberOfPlayer == 3) == true)
                {
                    ResultadosP1Text.enabled = true;
                    ResultadosP1Text.text = Player1WinText + " -";
                    ResultadosP2Text.enabled = true;
                    ResultadosP2Text.text = Player2WinText + " -";
                    ResultadosP3Text.enabled = true;
                    ResultadosP3Text.text = Player3WinText + " -";
                }
                if ((NumberOfPlayer == 4) == true)
                {
                    ResultadosP1Text.enabled = true;
                    ResultadosP1Text.text = Player1WinText + " -";
                    ResultadosP2Text.enabled = true;
                    ResultadosP2Text.text = Player2WinText + " -";
                    ResultadosP3Text.enabled = true;
                    ResultadosP3Text.text = Player3WinText + " -";
                    ResultadosP4Text.enabled = true;
                    ResultadosP4Text.text = Player4WinText + " -";
                }
                // Stops the round timer through its static flag.
                OnlineTimeRoundFA.StopTime = true;
                // The winner's OnlineTrofeusFA flag is set and the other three are cleared. On a
                // draw no branch runs, so those flags keep their earlier values.
                if (Player1Win == true)
                {
                    OnlineTrofeusFA.Player1Win = true;
                    OnlineTrofeusFA.Player2Win = false;
                    OnlineTrofeusFA.Player3Win = false;
                    OnlineTrofeusFA.Player4Win = false;
                }
                if (Player2Win == true)
                {
                    OnlineTrofeusFA.Player1Win = false;
                    OnlineTrofeusFA.Player2Win = true;
                    OnlineTrofeusFA.Player3Win = false;
                    OnlineTrofeusFA.Player4Win = false;
                }
                if (Player3Win == true)
                {
                    OnlineTrofeusFA.Player1Win = false;
                    OnlineTrofeusFA.Player2Win = false;
                    OnlineTrofeusFA.Player3Win = true;
                    OnlineTrofeusFA.Player4Win = false;
                }
                if (Player4Win == true)
                {
                    OnlineTrofeusFA.Player1Win = false;
                    OnlineTrofeusFA.Player2Win = false;
                    OnlineTrofeusFA.Player3Win = false;
                    OnlineTrofeusFA.Player4Win = true;
                }
                ((OnlineTrofeusFA)(this.GetComponent(typeof(OnlineTrofeusFA)))).enabled = true;
                // The trophy component on this GameObject was enabled on the line above, and the
                // round-finish panel is shown here. Both steps repeat on every frame of the
                // window.
                UIRoundFinish.SetActive(true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
