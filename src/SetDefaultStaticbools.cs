/*
 * Resets the static match state that the multiplayer mode classes share when this component
 * starts. This covers client and server numbers, end-game flags, win texts, dead and stop-time
 * flags, round flags, trophy counts and pause flags. Every value is a constant, so a new session
 * starts from the same state whatever the previous one left behind.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SetDefaultStaticbools: MonoBehaviour {

    void Start()
    {
  //FAMP/FAM/FACAF/FAOLY/DAB/CAF/LBS/OLY/SOC

        EVMEVEXMultiplayerManager.MyClientNumber = 0;
        EVMEVEXMultiplayerManager.ServerNumber = 0;
        EVMEVEXMultiplayerManager.ServerCloseRoom = true;

        // Four-player end-game state: the end flag is cleared, all four win texts are set to null
        // and every Dead flag is cleared.
        OnlineEndGameFA.EndGame = false;
        OnlineEndGameFA.Player1WinText = null;
        OnlineEndGameFA.Player2WinText = null;
        OnlineEndGameFA.Player3WinText = null;
        OnlineEndGameFA.Player4WinText = null;
        OnlineEndGameFA.Player1Dead = false;
        OnlineEndGameFA.Player2Dead = false;
        OnlineEndGameFA.Player3Dead = false;
        OnlineEndGameFA.Player4Dead = false;

        OnlineRoundStartFA.RoundStartNow = false;


        // Restart is cleared for this mode's round timer, and likewise after each of the other
        // three end-game groups.
        OnlineTimeRoundFA.Restart = false;

        // The two-player mode clears only two win texts and has no dead flags; its round counter
        // is the only one zeroed here.
        OnlineEndGameDAB.EndGame = false;
        OnlineEndGameDAB.Player1WinText = null;
        OnlineEndGameDAB.Player2WinText = null;



        OnlineRoundStartDAB.RoundStartNow = false;
        OnlineRoundStartDAB.RoundCount = 0;

        OnlineTimeRoundDAB.Restart = false;


        OnlineEndGameCAF.EndGame = false;
        OnlineEndGameCAF.Player1WinText = null;
        OnlineEndGameCAF.Player2WinText = null;
        OnlineEndGameCAF.Player3WinText = null;
        OnlineEndGameCAF.Player4WinText = null;
        OnlineEndGameCAF.Player1Dead = false;
        OnlineEndGameCAF.Player2Dead = false;
        OnlineEndGameCAF.Player3Dead = false;
        OnlineEndGameCAF.Player4Dead = false;

        OnlineRoundStartCAF.RoundStartNow = false;

        OnlineTimeRoundCAF.Restart = false;

        // This four-player group has no dead flags; its per-player stop-time flags are cleared
        // instead, before its timer restart.
        OnlineEndGameOLY.EndGame = false;
        OnlineEndGameOLY.Player1WinText = null;
        OnlineEndGameOLY.Player2WinText = null;
        OnlineEndGameOLY.Player3WinText = null;
        OnlineEndGameOLY.Player4WinText = null;

        OnlineRoundStartOLY.RoundStartNow = false;

        //STOP TIMER
        OnlineEndGameOLY.Player1StopTime = false;
        OnlineEndGameOLY.Player2StopTime = false;
        OnlineEndGameOLY.Player3StopTime = false;
        OnlineEndGameOLY.Player4StopTime = false;

        OnlineTimeRoundOLY.Restart = false;

        // Trophy counts and win flags: a new match starts at 0 trophies with no win flag set.
        OnlineTrofeusFA.Player1Trofeus = OnlineTrofeusFA.Player2Trofeus = OnlineTrofeusFA.Player3Trofeus = OnlineTrofeusFA.Player4Trofeus = 0;
        // Chained assignment gives every listed player the same value in one statement; two-player
        // modes reset only Player1 and Player2.
        OnlineTrofeusFA.Player1Win = OnlineTrofeusFA.Player2Win = OnlineTrofeusFA.Player3Win = OnlineTrofeusFA.Player4Win = false;
        OnlineTrofeusDAB.Player1Trofeus = OnlineTrofeusDAB.Player2Trofeus = 0;
        OnlineTrofeusDAB.Player1Win = OnlineTrofeusDAB.Player2Win = false;
        OnlineTrofeusCAF.Player1Trofeus = OnlineTrofeusCAF.Player2Trofeus = OnlineTrofeusCAF.Player3Trofeus = OnlineTrofeusCAF.Player4Trofeus = 0;
        OnlineTrofeusCAF.Player1Win = OnlineTrofeusCAF.Player2Win = OnlineTrofeusCAF.Player3Win = OnlineTrofeusCAF.Player4Win = false;
        OnlineTrofeusOLY.Player1Trofeus = OnlineTrofeusOLY.Player2Trofeus = OnlineTrofeusOLY.Player3Trofeus = OnlineTrofeusOLY.Player4Trofeus = 0;
        OnlineTrofeusOLY.Player1Win = OnlineTrofeusOLY.Player2Win = OnlineTrofeusOLY.Player3Win = OnlineTrofeusOLY.Player4Win = false;
        // CAW and BOC get only their trophy and win values reset here, with no end-game, round or
        // timer entries in this method.
        OnlineTrofeusCAW.Player1Trofeus = OnlineTrofeusCAW.Player2Trofeus = 0;
        OnlineTrofeusCAW.Player1Win = OnlineTrofeusCAW.Player2Win = false;
        OnlineTrofeusBOC.Player1Trofeus = OnlineTrofeusBOC.Player2Trofeus = OnlineTrofeusBOC.Player3Trofeus = OnlineTrofeusBOC.Player4Trofeus = 0;
        OnlineTrofeusBOC.Player1Win = OnlineTrofeusBOC.Player2Win = OnlineTrofeusBOC.Player3Win = OnlineTrofeusBOC.Player4Win = false;
        OnlineTrofeusSOC.Player1Trofeus = OnlineTrofeusSOC.Player2Trofeus = OnlineTrofeusSOC.Player3Trofeus = OnlineTrofeusSOC.Player4Trofeus = 0;
        OnlineTrofeusSOC.Player1Win = OnlineTrofeusSOC.Player2Win = OnlineTrofeusSOC.Player3Win = OnlineTrofeusSOC.Player4Win = false;

        // The four PauseGame flags are cleared last, including GamePaused, so a pause state from
        // the previous session is not carried over.
        PauseGame.SairDoJogo = false;
        PauseGame.VoltarAoMenuPrincipal = false;
        PauseGame.VoltarAoMenuMP = false;
        PauseGame.GamePaused = false;


    }
}
