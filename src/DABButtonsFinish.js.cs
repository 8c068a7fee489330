/*
 * Handles the two end-of-round buttons, "continue" and "see results", choosing the role from the
 * GameObject's name. In Start the continue button sets its caption from
 * OnlineRoundStartDAB.RoundCount, advances that count and, on round 3, assigns the DangerBridge
 * cannon and bridge sides. A server click sets CallNextRound. Each FixedUpdate then reloads the
 * scene or the menu and pushes the flag to clients by RPC, so they load too.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class DABButtonsFinish : MonoBehaviour
{
    public NetworkView NetView;
    public bool ThisIsButtonVerResultadosGO;
    public bool ThisIsButtonContinuarGO;
    public Text ThisText;
    /// <summary>
    /// When this is true, the continue button's FixedUpdate calls ServerCallNextRound on every
    /// step.
    /// </summary>
    public bool CallNextRound;
    public GameObject ResultadosGO;
    public GameObject AguardeOServerGO;
    /// <summary>
    /// Chooses the menu scene instead of reloading the current one in ServerCallNextRound.
    /// </summary>
    public bool VoltarAoMenu;

    public virtual IEnumerator Start()
    {
        NetView = GetComponent<NetworkView>();
        ThisText = (Text)GetComponent(typeof(Text));
        // Any other name leaves both role flags false, so OnClick only runs its offline block and
        // FixedUpdate does nothing.
        if (gameObject.name == "ProximaPartidaText") ThisIsButtonContinuarGO = true;
        if (gameObject.name == "ResultadosText") ThisIsButtonVerResultadosGO = true;
        yield return new WaitForSeconds(0.1f);
        if (ThisIsButtonContinuarGO)
        {
            if (Network.isServer)
            {
                // The check runs before the increment below. A count of 4 shows "Proxima Partida"
                // and becomes 5, and the next load then shows "Continuar" and heads for the menu.
                if (OnlineRoundStartDAB.RoundCount < 5) ThisText.text = "Proxima Partida";
                if (OnlineRoundStartDAB.RoundCount >= 5)
                {
                    ThisText.text = "Continuar";
                    VoltarAoMenu = true;
                    EVMEVEXMultiplayerManager.Jogar = false;
                }
            }
            // Clients only wait for the server, but still record that the match ends after this
            // round.
            if (Network.isClient)
            {
                ThisText.text = "Aguarde";
                if (OnlineRoundStartDAB.RoundCount >= 5)
                {
                    VoltarAoMenu = true;
                    EVMEVEXMultiplayerManager.Jogar = false;
                }
            }
            OnlineRoundStartDAB.RoundCount = OnlineRoundStartDAB.RoundCount + 1;
            yield return new WaitForSeconds(0.1f);
            // The two RandomPlayerPlace values give opposite assignments: 2 puts P1 on the cannon
            // and P2 on the bridge, 1 the reverse, and any other value changes nothing.
            if (OnlineRoundStartDAB.RoundCount == 3)
            {
                if (LoadingScreen2.RandomPlayerPlace == 2)
                {
                    DangerBridgeP1.OnCanhao = true;
                    DangerBridgeP1.OnBridge = false;
                    DangerBridgeP2.OnCanhao = false;
                    DangerBridgeP2.OnBridge = true;
                }
                if (LoadingScreen2.RandomPlayerPlace == 1)
                {
                    DangerBridgeP1.OnCanhao = false;
                    DangerBridgeP1.OnBridge = true;
                    DangerBridgeP2.OnCanhao = true;
                    DangerBridgeP2.OnBridge = false;
                }
            }
        }
    }

    public virtual void FixedUpdate()
    {
        // With no network session this resets the caption every fixed step.
        if (ThisIsButtonContinuarGO && !Network.isClient && !Network.isServer) ThisText.text = "Continuar";
        if (ThisIsButtonContinuarGO)
        {
            if (CallNextRound) ServerCallNextRound();
            // The server sends its flag every fixed step, so clients pick up a true value on their
            // next step and load too. On a client, the local call just assigns its own value back.
            if (Network.isServer) NetView.RPC("CheckCallNextRound", RPCMode.Others, CallNextRound);
            if (Network.isClient) CheckCallNextRound(CallNextRound);
        }
    }

    public virtual void OnClick()
    {
        if (ThisIsButtonContinuarGO)
        {
            if (Network.isServer)
            {
                // Clearing the round flags before the reload keeps the other scripts from seeing a
                // finished round in the next scene.
                OnlineEndGameDAB.EndGame = false;
                OnlineRoundStartDAB.RoundStartNow = false;
                CallNextRound = true;
            }
            if (Network.isClient)
            {
                AguardeOServerGO.SetActive(true);
                ResultadosGO.SetActive(false);
                StartCoroutine(WaitClient());
            }
        }
        if (ThisIsButtonVerResultadosGO) ResultadosGO.SetActive(true);
        // Offline, a click always returns to the menu, but only a continue button acts on
        // CallNextRound in FixedUpdate.
        if (!Network.isServer && !Network.isClient)
        {
            CallNextRound = true;
            VoltarAoMenu = true;
            OnlineEndGameDAB.EndGame = false;
            OnlineRoundStartDAB.RoundStartNow = false;
            EVMEVEXMultiplayerManager.Jogar = false;
        }
    }

    public virtual IEnumerator WaitClient()
    {
        // Hides the client's waiting panel after 3 seconds. The scene change itself comes from the
        // server's RPC.
        yield return new WaitForSeconds(3);
        AguardeOServerGO.SetActive(false);
    }

    public virtual void ServerCallNextRound()
    {
        // Flags are cleared right after LoadLevel is requested, and the new scene loads afterward.
        if (!VoltarAoMenu)
        {
            Application.LoadLevel(Application.loadedLevel);
            OnlineEndGameDAB.EndGame = false;
            OnlineRoundStartDAB.RoundStartNow = false;
        }
        if (VoltarAoMenu)
        {
            Application.LoadLevel("MultiPlayerMenu");
            OnlineEndGameDAB.EndGame = false;
            OnlineRoundStartDAB.RoundStartNow = false;
        }
    }

    [RPC]
    public virtual void CheckCallNextRound(bool NewCallNextRound) => CallNextRound = NewCallNextRound;
}
