/*
 * Drives the fight-arena camera through three phases read from static flags on OnlineRoundStartCAF
 * and OnlineEndGameCAF. Before the round starts, the camera glides toward CameraPositionTrans, a
 * detached marker whose pose Start picks from the loaded scene name. During the round, LateUpdate
 * follows the local player chosen by EVMEVEXMultiplayerManager.MyClientNumber, and Update widens
 * or narrows the field of view. At end of game it slides to a fixed stop point and turns toward
 * CameraLookPointEndGame. Player references are only looked up nine seconds after Start; until
 * then the follow code runs only for players already assigned in the Inspector.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class CAFCamera : MonoBehaviour
{
    /// <summary>
    /// Filled from this GameObject in Start; only its fieldOfView is changed, and only while the
    /// round is running.
    /// </summary>
    public Camera ThisCamera;
    /// <summary>
    /// These two zoom flags are rewritten every round frame from the local player's state and read
    /// by Update in the same frame.
    /// </summary>
    public bool ThisCameraZoomIn;
    public bool ThisCameraZoomOut;
    /// <summary>
    /// Player and look-point references are assigned by name lookup in Start; a player that is not
    /// found keeps its Inspector value, and its follow branch is skipped while that value is null.
    /// </summary>
    public GameObject Player1GO;
    public GameObject Player2GO;
    public GameObject Player3GO;
    public GameObject Player4GO;
    public Transform CameraLookPointP1GO;
    public Transform CameraLookPointP2GO;
    public Transform CameraLookPointP3GO;
    public Transform CameraLookPointP4GO;
    public float speed = 0.1f;
    /// <summary>
    /// Static, so every instance shares it; Start resets it to false, and while it is true
    /// LateUpdate stops following and turns toward the end-game look point.
    /// </summary>
    [System.NonSerialized] public static bool PlayerDead;
    public Transform CameraPositionTrans;
    /// <summary>
    /// Overwritten with the marker's position on every pre-round frame, so the initializer only
    /// holds until Update first runs that branch.
    /// </summary>
    public Vector3 CameraPosition = new Vector3(13.8f, 5.5f, 0);
    public Transform CameraLookPointEndGame;
    public Vector3 CameraStopPointEndGame = new Vector3(3.48f, 1, 0);

    public virtual IEnumerator Start()
    {
        PlayerDead = false;
        ThisCamera = (Camera)GetComponent(typeof(Camera));
        // Detaching the look point and the position marker fixes them in world space, so they no
        // longer move with any former parent.
        CameraLookPointEndGame.transform.parent = null;
        CameraLookPointEndGame.transform.position = new Vector3(0, 0.54f, 0);
        CameraPositionTrans.transform.parent = null;
        // Rounds 0 to 3 share one marker pose; rounds 4 and 5 move it to (18.6, 7.2, 0) and (9.4,
        // 4.4, 0) with the same rotation, and any other scene keeps the marker's existing pose.
        if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
        {
            CameraPositionTrans.transform.position = new Vector3(13.8f, 5.5f, 0);
            Vector3 add = new Vector3(22.0625f, -90, 0);
            Quaternion updatedRotationvalue5 = CameraPositionTrans.transform.rotation;
            updatedRotationvalue5.eulerAngles = add;
            CameraPositionTrans.transform.rotation = updatedRotationvalue5;
        }
        if (Application.loadedLevelName == "FightArenaRound4")
        {
            CameraPositionTrans.transform.position = new Vector3(18.6f, 7.2f, 0);
            Vector3 add2 = new Vector3(22.0625f, -90, 0);
            Quaternion updatedRotationvalue6 = CameraPositionTrans.transform.rotation;
            updatedRotationvalue6.eulerAngles = add2;
            CameraPositionTrans.transform.rotation = updatedRotationvalue6;
        }
        if (Application.loadedLevelName == "FightArenaRound5")
        {
            CameraPositionTrans.transform.position = new Vector3(9.4f, 4.4f, 0);
            Vector3 add3 = new Vector3(22.0625f, -90, 0);
            Quaternion updatedRotationvalue7 = CameraPositionTrans.transform.rotation;
            updatedRotationvalue7.eulerAngles = add3;
            CameraPositionTrans.transform.rotation = updatedRotationvalue7;
        }
        // -1 is Unity's SleepTimeout.NeverSleep, so the device screen stays on.
        Screen.sleepTimeout = -1;
        yield return new WaitForSeconds(9);
        // "(Clone)" is the suffix Unity gives instantiated objects, so each player is matched by
        // its spawned name.
        if (GameObject.Find("PlayerP1(Clone)"))
        {
            Player1GO = GameObject.Find("PlayerP1(Clone)");
            CameraLookPointP1GO = GameObject.Find("CameraLookPointP1").transform;
        }
        if (GameObject.Find("PlayerP2(Clone)"))
        {
            Player2GO = GameObject.Find("PlayerP2(Clone)");
            CameraLookPointP2GO = GameObject.Find("CameraLookPointP2").transform;
        }
        if (GameObject.Find("PlayerP3(Clone)"))
        {
            Player3GO = GameObject.Find("PlayerP3(Clone)");
            CameraLookPointP3GO = GameObject.Find("CameraLookPointP3").transform;
        }
        if (GameObject.Find("PlayerP4(Clone)"))
        {
            Player4GO = GameObject.Find("PlayerP4(Clone)");
            CameraLookPointP4GO = GameObject.Find("CameraLookPointP4").transform;
        }
    }

    public virtual void Update()
    {
        if (!OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
        {
            CameraPosition = CameraPositionTrans.transform.position;
            // The Lerp factor deltaTime * 1 closes a fixed fraction of the gap each frame: at 60
            // fps about 1/60, so from x = 0 toward 13.8 the first step is about 0.23.
            transform.position = Vector3.Lerp(transform.position, CameraPosition, Time.deltaTime * 1);
            transform.rotation = Quaternion.Lerp(transform.rotation, CameraPositionTrans.transform.rotation, Time.deltaTime * 1);
        }
        if (OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
        {
            // These two lines clamp the field of view to [40, 52] before the zoom step runs, so it
            // can never drift outside that range.
            if (!(ThisCamera.fieldOfView > 40)) ThisCamera.fieldOfView = 40;
            if (!(ThisCamera.fieldOfView < 52)) ThisCamera.fieldOfView = 52;
            // Zooming in runs at 10 degrees a second and zooming out at 35: going from 52 to 40
            // takes 1.2 s, but going from 46 back to 52 takes about 0.17 s.
            if (ThisCameraZoomIn && !(ThisCamera.fieldOfView <= 40)) ThisCamera.fieldOfView = ThisCamera.fieldOfView - 10 * Time.deltaTime;
            if (ThisCameraZoomOut && !(ThisCamera.fieldOfView >= 52)) ThisCamera.fieldOfView = ThisCamera.fieldOfView + 35 * Time.deltaTime;
            if (!PlayerDead)
            {
                // Only the branch matching this client's number runs. Holding an object (Pegou) or
                // running with stamina zooms out, and anything else zooms in.
                if ((bool)Player1GO && EVMEVEXMultiplayerManager.MyClientNumber == 1) if (TakeObject.Pegou || PlayerMovement.IsRunningStamina) { ThisCameraZoomIn = false; ThisCameraZoomOut = true; } else { ThisCameraZoomIn = true; ThisCameraZoomOut = false; }
                if ((bool)Player2GO && EVMEVEXMultiplayerManager.MyClientNumber == 2) if (TakeObjectP2.Pegou || Player2Movement.IsRunningStamina) { ThisCameraZoomIn = false; ThisCameraZoomOut = true; } else { ThisCameraZoomIn = true; ThisCameraZoomOut = false; }
                if ((bool)Player3GO && EVMEVEXMultiplayerManager.MyClientNumber == 3) if (TakeObjectP3.Pegou || Player3Movement.IsRunningStamina) { ThisCameraZoomIn = false; ThisCameraZoomOut = true; } else { ThisCameraZoomIn = true; ThisCameraZoomOut = false; }
                if ((bool)Player4GO && EVMEVEXMultiplayerManager.MyClientNumber == 4) if (TakeObjectP4.Pegou || Player4Movement.IsRunningStamina) { ThisCameraZoomIn = false; ThisCameraZoomOut = true; } else { ThisCameraZoomIn = true; ThisCameraZoomOut = false; }
            }
        }
        // At end of game the camera moves toward CameraStopPointEndGame at twice the pre-round
        // rate, but its rotation is left to LateUpdate.
        if (OnlineEndGameCAF.EndGame) transform.position = Vector3.Lerp(transform.position, CameraStopPointEndGame, Time.deltaTime * 2);
    }

    public virtual void LateUpdate()
    {
        if (OnlineRoundStartCAF.RoundStartNow && !OnlineEndGameCAF.EndGame)
        {
            if (!PlayerDead)
            {
                float updatedFloatvalue8;
                Vector3 updatedVectorvalue16;
                if ((bool)Player1GO && EVMEVEXMultiplayerManager.MyClientNumber == 1)
                {
                    // The camera eases toward 9 units past the player on x and level with it on z,
                    // at half the pre-round rate, and y keeps whatever value the pre-round glide
                    // left. For a player at x = 2 the x target is 11.
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.x, Player1GO.transform.position.x + 9, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.x = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.z, Player1GO.transform.position.z, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.z = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    // LookRotation turns the vector from the camera to the player's look point
                    // into an orientation, and Slerp turns the camera toward it at rate 1.5.
                    Quaternion targetRotation1 = Quaternion.LookRotation((CameraLookPointP1GO.position - transform.position));
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation1, Time.deltaTime * 1.5f);
                }
                if ((bool)Player2GO && EVMEVEXMultiplayerManager.MyClientNumber == 2)
                {
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.x, Player2GO.transform.position.x + 9, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.x = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.z, Player2GO.transform.position.z, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.z = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    Quaternion targetRotation2 = Quaternion.LookRotation((CameraLookPointP2GO.position - transform.position));
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation2, Time.deltaTime * 1.5f);
                }
                if ((bool)Player3GO && EVMEVEXMultiplayerManager.MyClientNumber == 3)
                {
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.x, Player3GO.transform.position.x + 9, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.x = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.z, Player3GO.transform.position.z, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.z = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    Quaternion targetRotation3 = Quaternion.LookRotation((CameraLookPointP3GO.position - transform.position));
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation3, Time.deltaTime * 1.5f);
                }
                if ((bool)Player4GO && EVMEVEXMultiplayerManager.MyClientNumber == 4)
                {
                    updatedFloatvalue8 = Mathf.Lerp(transform.position.x, Player4GO.transform.position.x + 9, Time.deltaTime * 0.5f);
                    updatedVectorvalue16 = transform.position;
                    updatedVectorvalue16.x = updatedFloatvalue8;
                    transform.position = updatedVectorvalue16;
                    float lerpingcam04 = Mathf.Lerp(transform.position.z, Player4GO.transform.position.z, Time.deltaTime * 0.5f);
                    Vector3 tempVectorValue1 = transform.position;
                    tempVectorValue1.z = lerpingcam04;
                    transform.position = tempVectorValue1;
                    Quaternion targetRotation4 = Quaternion.LookRotation((CameraLookPointP4GO.position - transform.position));
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation4, Time.deltaTime * 1.5f);
                }
            }
            // After a death, position stays where it was and only the aim moves, toward the
            // end-game look point.
            if (PlayerDead)
            {
                Quaternion targetRotation5 = Quaternion.LookRotation((CameraLookPointEndGame.position - transform.position));
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation5, Time.deltaTime * 1.5f);
            }
        }
        // This runs alongside Update's end-game slide, so the camera keeps re-aiming at the look
        // point while it moves.
        if (OnlineEndGameCAF.EndGame)
        {
            Quaternion targetRotation6 = Quaternion.LookRotation((CameraLookPointEndGame.position - transform.position));
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation6, Time.deltaTime * 1.5f);
        }
    }
}
