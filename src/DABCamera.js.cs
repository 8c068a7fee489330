/*
 * Runs the camera for the DAB scenes. Until OnlineEndGameDAB.EndGame is set it eases toward the
 * detached CameraPositionTrans marker. Once EndGame is set it holds still for two seconds, then
 * eases toward the fixed pose of CameraLookPointEndGame.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class DABCamera : MonoBehaviour
{
    public Camera ThisCamera;
    public bool ThisCameraZoomIn;
    public bool ThisCameraZoomOut;
    public bool CameraEndGame;
    /// <summary>
    /// Ensures the two-second delay coroutine is started only once per instance, even though Update
    /// sees EndGame on every frame.
    /// </summary>
    public bool CallEndGameOneTime;
    public float speed = 0.1f;
    [System.NonSerialized] public static bool PlayerDead;
    public Transform CameraPositionTrans;
    public Vector3 CameraPosition = new Vector3(13.8f, 5.5f, 0);
    public Transform CameraLookPointEndGame;
    public Vector3 CameraStopPointEndGame = new Vector3(12.6f, 6.91f, 0);

    public virtual void Start()
    {
        PlayerDead = false;
        ThisCamera = (Camera)GetComponent(typeof(Camera));
        CameraLookPointEndGame.transform.parent = null;
        // Start places the end-game marker at a fixed world pose, (12.6, 6.91, 0) with rotation
        // (19, 90, 0), which the camera copies in both position and rotation.
        CameraLookPointEndGame.transform.position = new Vector3(12.6f, 6.91f, 0);
        Vector3 add = new Vector3(19, 90, 0);
        Quaternion updatedRotationvalue5 = CameraLookPointEndGame.transform.rotation;
        updatedRotationvalue5.eulerAngles = add;
        CameraLookPointEndGame.transform.rotation = updatedRotationvalue5;
        CameraPositionTrans.transform.parent = null;
        Screen.sleepTimeout = -1;
    }

    public virtual void Update()
    {
        if (!OnlineEndGameDAB.EndGame)
        {
            CameraPosition = CameraPositionTrans.transform.position;
            transform.position = Vector3.Lerp(transform.position, CameraPosition, Time.deltaTime * 1);
            transform.rotation = Quaternion.Lerp(transform.rotation, CameraPositionTrans.transform.rotation, Time.deltaTime * 1);
        }
        // During the two-second wait the first branch is off and CameraEndGame is still false, so
        // the camera stays where it stopped.
        if (OnlineEndGameDAB.EndGame && !CallEndGameOneTime)
        {
            CallEndGameOneTime = true;
            StartCoroutine(MyCoroutine());
        }
        // Uses the marker as the camera's target pose, not as a look-at point, with the same
        // one-per-second easing as the pre-end-game branch.
        if (CameraEndGame)
        {
            CameraPosition = CameraLookPointEndGame.transform.position;
            transform.position = Vector3.Lerp(transform.position, CameraPosition, Time.deltaTime * 1);
            transform.rotation = Quaternion.Lerp(transform.rotation, CameraLookPointEndGame.transform.rotation, Time.deltaTime * 1);
        }
    }

    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(2);
        CameraEndGame = true;
    }
}
