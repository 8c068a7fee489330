/*
 * Counts soccer goals: each instance waits for the spawned ball, then acts by its own GameObject
 * name. GoalA and GoalB stop colliding physically with the ball. The GoalACheck trigger adds to
 * OnlineEndGameSOC.TeamTwoPoints, GoalBCheck adds to TeamOnePoints, and both set the shared Goal
 * flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GoalsSOC: MonoBehaviour {

    public bool ThisIsGoalA;
    public bool ThisIsGoalB;
    public bool ThisIsGoalACheck;
    public bool ThisIsGoalBCheck;

    public GameObject SoccerBallGO;
    public Collider SoccerBallCol;

    public bool CallGolOneTime;

    /// <summary>
    /// Polls once per frame until the ball exists. Until then SoccerBallGO is null, so no trigger
    /// entry can score.
    /// </summary>
    public IEnumerator Start()
    {
        while(!GameObject.Find("SoccerBall(Clone)"))
           yield return null;
    
        SoccerBallGO = GameObject.Find("SoccerBall(Clone)");
        SoccerBallCol = GameObject.Find("SoccerBall(Clone)").GetComponent<Collider>();

        if (gameObject.name == "GoalA")
        {
            ThisIsGoalA = true;
            Physics.IgnoreCollision(GetComponent<Collider>(), SoccerBallCol, true);

        }
        if (gameObject.name == "GoalB")
        {
            ThisIsGoalB = true;
            Physics.IgnoreCollision(GetComponent<Collider>(), SoccerBallCol, true);
        }
        if (gameObject.name == "GoalACheck")
            ThisIsGoalACheck = true;

        if (gameObject.name == "GoalBCheck")
            ThisIsGoalBCheck = true;
    }

    public void OnTriggerEnter(Collider Col)
    {

        if (ThisIsGoalACheck && (Col.gameObject == SoccerBallGO) && !CallGolOneTime)
        {
            // Set before scoring and cleared one second later by MyCoroutine, so repeated entries
            // within that second add no extra point.
            CallGolOneTime = true;
            OnlineEndGameSOC.TeamTwoPoints += 1;
            OnlineEndGameSOC.Goal = true;
            StartCoroutine(MyCoroutine());
        }
        if (ThisIsGoalBCheck && (Col.gameObject == SoccerBallGO) && !CallGolOneTime)
        {
            CallGolOneTime = true;
            OnlineEndGameSOC.TeamOnePoints += 1;
            OnlineEndGameSOC.Goal = true;
            StartCoroutine(MyCoroutine());
        }
    }

   public  IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(1f);
        CallGolOneTime = false;
    }
}
