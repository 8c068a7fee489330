using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using System;

/// <summary>
/// Per-round setup for online mini-games. Start runs once per scene load: it detects the mini-game,
/// spawns shared props, spawns this client's player, then places that player at the scene's start
/// pose.
/// </summary>
[Serializable]
public class NetworkManagerInGame : MonoBehaviour
{
	public GameObject playerPrefab;		// Player prefab is applied to this slot in the inspector
	public GameObject player2Prefab;	
	public GameObject player3Prefab;	
	public GameObject player4Prefab;
	public GameObject BallGrougPrefab;	
	public GameObject DadoGrougPrefab;	
	public GameObject BoxGrougPrefab;	
	public GameObject FlagPrefab;
	public GameObject SoccerBallPrefab;
	public GameObject CanhaoPrefab;
	public GameObject CAWCanhaoGOP1Prefab;
	public GameObject CAWCanhaoGOP2Prefab;	
	public GameObject AguardandoJogadoresGO;	
	public int BallRandomRotation;
	public GameObject ConexaoPerdida;

	public bool MiniGameFightArena = false;
	public bool MiniGameDangerBridge = false;
	public bool MiniGameCaptureTheFlag = false;
	public bool MiniGameOlympicRace = false;
	public bool MiniGameCannonWar = false;
	public bool MiniGameBomberChallenge = false;
	public bool MiniGameSoccerFunny = false;

	
	/// <summary>
	/// Runs as a coroutine so it can wait for network-instantiated objects to appear before editing
	/// their transforms. Every GameObject.Find below throws if the named clone is missing when the
	/// wait ends.
	/// </summary>
	public IEnumerator Start()
	{
		// Descobrir nome do MiniGame
		if (GameObject.Find("FAUI")) MiniGameFightArena = true;
		// Flags are not exclusive; each is set from the presence of that mini-game's UI root in
		// the loaded scene.
		if (GameObject.Find("DABUI")) MiniGameDangerBridge = true;
		if (GameObject.Find("CAFUI")) MiniGameCaptureTheFlag = true;
		if (GameObject.Find("OLYUI")) MiniGameOlympicRace = true;
		if (GameObject.Find("CAWUI")) MiniGameCannonWar = true;
		if (GameObject.Find("BOCUI")) MiniGameBomberChallenge = true;
		if (GameObject.Find("SOCUI")) MiniGameSoccerFunny = true;
		
		// Shared props are created only by the host so that each one exists exactly once across
		// all peers.
		if(Network.isServer)
		{			
		// Only the Objetos values 1, 2 and 3 spawn a prop; any other value spawns nothing and the
		// FABallGroup lookup below fails.
		if (MiniGameFightArena && EVMEVEXCreateRoomSetas.MiniGames == 1)
		{
			// The angle is drawn once on the host and applied below, giving a yaw between 0 and
			// 359 degrees.
			BallRandomRotation = UnityEngine.Random.Range(0,360);
				
			if (EVMEVEXCreateRoomSetas.Objetos == 1)
			Network.Instantiate(BallGrougPrefab, Vector3.up * 2, transform.rotation, 0);		
			
			if (EVMEVEXCreateRoomSetas.Objetos == 2)
			Network.Instantiate(DadoGrougPrefab, Vector3.up * 2, transform.rotation, 0);
			
			if (EVMEVEXCreateRoomSetas.Objetos == 3)
			Network.Instantiate(BoxGrougPrefab, Vector3.up * 2, transform.rotation, 0);
		
			// The half-second wait gives the new clone time to exist before it is found by name.
			yield return new WaitForSeconds(0.5f);
			// Only the yaw is replaced; pitch and roll are kept from the spawned rotation.
			Quaternion ballRotation = GameObject.Find("FABallGroup(Clone)").transform.rotation;
			Vector3 ballAngles = ballRotation.eulerAngles;
			ballAngles.y = BallRandomRotation;
			ballRotation.eulerAngles = ballAngles;
			GameObject.Find("FABallGroup(Clone)").transform.rotation = ballRotation;
			// ReturnBallsToArena is enabled only after the props are placed, so it acts on their
			// final pose.
			yield return new WaitForSeconds(0.5f);
				
			(GameObject.Find("ReturnObjects").GetComponent(typeof(ReturnBallsToArena)) as ReturnBallsToArena).enabled = true;				
			}
		
		// DangerBridge
		if (MiniGameDangerBridge)
		{
		// Linha de raciocinio do Canhao no DangerBridge:
		/* Se So um jogador entrar ele sempre sera o PLayerP1, 
		 * Se 2 jogadores entrarem será p1 e p2 cada um de uma equipe então.
		 * Se estiverem disputando com 3 ou 4 pessoas na S1 por exemplo, varia a ordem dos jogadores(1,2,3,4)
		 * 
		 * Quando OnlineRoundCount >= 3, a equipe do jogador e seus inimigos mudam de lado, o problema é que se tiverem 3 players, acontece o seguinte:
		 * Na S1 temos a equipe cor Azul(P1,P3) e Vermelha(P2,P4)
		 * Na S2 mudam para Vermelha(P1,P3) e Azul(P2,P4)
		 * Ou seja o jogador fixa na S1 a equipe azul ou vermelha na S2,
		 * Obs:O jogador1 e jogador3 são sempre aliados ele define a cor da equipe sempre apartir do Round0 Cores da S1
		 * 
		 * Regra2: RandomPlayerPlace só é usado para definir a posição dos jogadores no Round0, ele tambem tem uma função na CameraFollow, com o objetivo de +- a proporção da visão do jogador. 
		*/

		// Checa se esse cliente é o jogador 1 em seguida aguarda os 2 primeiros jogadores, e depois checa quem clicou no RandomPlayer se foi o 1, ai instancia o canhão
		if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && LoadingScreen2.RandomPlayerPlace == 1 && OnlineRoundStartDAB.RoundCount < 3)
		{
		// The loop stops as soon as either PlayerP1 or PlayerP2 exists, not once both exist.
		while (!GameObject.Find("PlayerP1(Clone)") && !GameObject.Find("PlayerP2(Clone)"))
			yield return null;
		// The host side (client 1) spawns the cannon when its place was 1 before round 3 or 2 from
		// round 3 on; the client side swaps these, so one cannon is spawned per round.
		Network.Instantiate(CanhaoPrefab, transform.position, transform.rotation, 0);
		}
	
		// Checa se esse cliente é o jogador 1 em seguida aguarda os 2 primeiros jogadores, e depois checa quem clicou no RandomPlayer se foi o 2, ai instancia o canhão
		if (EVMEVEXMultiplayerManager.MyClientNumber == 1 && LoadingScreen2.RandomPlayerPlace == 2 && OnlineRoundStartDAB.RoundCount >= 3)	
		{
		while (!GameObject.Find("PlayerP1(Clone)") && !GameObject.Find("PlayerP2(Clone)"))
			yield return null;
		Network.Instantiate(CanhaoPrefab, transform.position, transform.rotation, 0);
		}
		}
		
		// CaptureTheFlag
		if (EVMEVEXCreateRoomSetas.MiniGames == 4)
		{
		// In Capture the Flag the balls keep a fixed zero yaw instead of a random one.
		BallRandomRotation = 0;
		Network.Instantiate(BallGrougPrefab, Vector3.up * 2, transform.rotation, 0);	
		Network.Instantiate(FlagPrefab, Vector3.up * 1, transform.rotation, 0);	

		yield return new WaitForSeconds(0.5f);
		Quaternion ballRotation = GameObject.Find("FABallGroup(Clone)").transform.rotation;
		Vector3 ballAngles = ballRotation.eulerAngles;
		ballAngles.y = BallRandomRotation;
		ballRotation.eulerAngles = ballAngles;
		GameObject.Find("FABallGroup(Clone)").transform.rotation = ballRotation;
		// The flag base is forced to the arena centre, slightly below ground, with zero rotation,
		// whatever pose it spawned with.
		GameObject.Find("FlagBase(Clone)").transform.position = new Vector3(0, -0.58f, 0);
		Quaternion flagRotation = GameObject.Find("FlagBase(Clone)").transform.rotation;
		flagRotation.eulerAngles = new Vector3(0,0,0);
		GameObject.Find("FlagBase(Clone)").transform.rotation = flagRotation;
		yield return new WaitForSeconds(0.5f);
				
		(GameObject.Find("ReturnObjects").GetComponent(typeof(ReturnBallsToArena)) as ReturnBallsToArena).enabled = true;					
		}	

		// CannonWar
		if (MiniGameCannonWar)
			{
				// Both CannonWar branches wait one second before client 1 spawns the P1 cannon
				// here and client 2 spawns the P2 cannon below.
				yield return new WaitForSeconds(1);
				if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
				Network.Instantiate(CAWCanhaoGOP1Prefab, transform.position, transform.rotation, 0);				
			}

		if (EVMEVEXCreateRoomSetas.MiniGames == 7)
		Network.Instantiate(SoccerBallPrefab, Vector3.up * 2, transform.rotation, 0);
		
		}
		
		// DangerBridge
		if(Network.isClient)
		{
		// Mirrors the host's DangerBridge rules for client 2 with the place values swapped, so one
		// side always owns the cannon.
		if (MiniGameDangerBridge)
		{
		// Linha de raciocinio do Canhao no DangerBridge:
		/* Se So um jogador entrar ele sempre sera o PLayerP1, 
		 * Se 2 jogadores entrarem será p1 e p2 cada um de uma equipe então.
		 * Se estiverem disputando com 3 ou 4 pessoas na S1 por exemplo, varia a ordem dos jogadores(1,2,3,4)
		 * 
		 * Quando OnlineRoundCount >= 3, a equipe do jogador e seus inimigos mudam de lado, o problema é que se tiverem 3 players, acontece o seguinte:
		 * Na S1 temos a equipe cor Azul(P1,P3) e Vermelha(P2,P4)
		 * Na S2 mudam para Vermelha(P1,P3) e Azul(P2,P4)
		 * Ou seja o jogador fixa na S1 a equipe azul ou vermelha na S2,
		 * Obs:O jogador1 e jogador3 são sempre aliados ele define a cor da equipe sempre apartir do Round0 Cores da S1
		 * 
		 * Regra2: RandomPlayerPlace só é usado para definir a posição dos jogadores no Round0, ele tambem tem uma função na CameraFollow, com o objetivo de +- a proporção da visão do jogador. 
		*/
		if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && LoadingScreen2.RandomPlayerPlace == 2 && OnlineRoundStartDAB.RoundCount < 3)
		{
		while (!GameObject.Find("PlayerP1(Clone)") && !GameObject.Find("PlayerP2(Clone)"))
			yield return null;
		Network.Instantiate(CanhaoPrefab, transform.position, transform.rotation, 0);
		}
	
		if (EVMEVEXMultiplayerManager.MyClientNumber == 2 && LoadingScreen2.RandomPlayerPlace == 1 && OnlineRoundStartDAB.RoundCount >= 3)
		{
		while (!GameObject.Find("PlayerP1(Clone)") && !GameObject.Find("PlayerP2(Clone)"))
			yield return null;
		Network.Instantiate(CanhaoPrefab, transform.position, transform.rotation, 0);
		}
		}
		
		// CannonWar
		if (MiniGameCannonWar)
			{
				yield return new WaitForSeconds(1);
				if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
				Network.Instantiate(CAWCanhaoGOP2Prefab, transform.position, transform.rotation, 0);				
			}
		}
				
		// The waiting banner stays up while players spawn and is hidden three seconds after this
		// client's player is placed.
		yield return new WaitForSeconds(0.5f);
		AguardandoJogadoresGO.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		
	// Instancia Jogadores
	if (EVMEVEXMultiplayerManager.MyClientNumber == 1)
	{
	// Each client spawns only its own character, so each peer owns one player object.
	Network.Instantiate(playerPrefab, transform.position, transform.rotation, 0);
		
	// Aqui colocamos a posição e a rotação inicial dos jogadores, deve ser feita no momento da instancia, como não da para colocar o script pelo Inspector fizemos por aqui.
	if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
	{	
		// The pose is set right after spawning because the prefab has no per-scene spawn setup.
		// FightArena rounds 0 to 3 share corners at ±5.5, round 4 uses ±8.5 and round 5 uses ±3.5.
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(5.5f,0.64f,-5.5f);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,-45,0); 
	}
	
	// Each player keeps a facing per arena corner: P1 -45, P2 125, P3 45, P4 -125 degrees.
	if (Application.loadedLevelName == "FightArenaRound4")
	{	
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(8.5f,0.64f,-8.5f);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,-45,0);
	}
	
	if (Application.loadedLevelName == "FightArenaRound5")
	{	
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(3.5f,0.64f,-3.5f);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,-45,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound0")
	{
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(9,0.64f,0);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,270,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound1")
	{
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(6.5f,0.64f,-14);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,-45,0);
	}
	
	// In the race, lanes differ only in x, and every player starts at z = -34.5 facing forward.
	if (Application.loadedLevelName == "OlympicRaceRound0")
	{
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(-4.5f,0.64f,-34.5f);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	if (Application.loadedLevelName == "BomberChallengeRound0")
	{
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(7,0.64f,-7);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,270,0);
	}
	
	if (Application.loadedLevelName == "SoccerFunnyRound0")
	{
		GameObject.Find("PlayerP1(Clone)").transform.position = new Vector3(3,0.64f,-3);	
		GameObject.Find("PlayerP1(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	}
	
	if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
	{	
	Network.Instantiate(player2Prefab, transform.position, transform.rotation, 0);
		
	if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
	{	
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-5.5f,0.64f,5.5f);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,125,0); 
	}
	
	if (Application.loadedLevelName == "FightArenaRound4")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-8.5f,0.64f,8.5f);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,125,0);
	}
	
	if (Application.loadedLevelName == "FightArenaRound5")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-3.5f,0.64f,3.5f);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,125,0); 
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound0")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-9,0.64f,0);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,90,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound1")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-6.5f,0.64f,14);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,125,0); 
	}
	
	if (Application.loadedLevelName == "OlympicRaceRound0")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-1.7f,0.64f,-34.5f);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	if (Application.loadedLevelName == "BomberChallengeRound0")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-7,0.64f,7);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,90,0);
	}
	
	if (Application.loadedLevelName == "SoccerFunnyRound0")
	{
		GameObject.Find("PlayerP2(Clone)").transform.position = new Vector3(-3,0.64f,3);	
		GameObject.Find("PlayerP2(Clone)").transform.eulerAngles = new Vector3(0,180,0);
	}
	}
	
	// P3 and P4 have no SoccerFunny pose, so in that scene they stay at this object's transform.
	if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
	{
	Network.Instantiate(player3Prefab, transform.position, transform.rotation, 0);
	
	if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
	{	
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(-5.5f,0.64f,-5.5f);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,45,0); 
	}
	
	if (Application.loadedLevelName == "FightArenaRound4")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(-8.5f,0.64f,-8.5f);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,45,0);
	}
	
	if (Application.loadedLevelName == "FightArenaRound5")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(-3.5f,0.64f,-3.5f);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,45,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound0")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(0,0.64f,-9);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound1")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(-6.5f,0.64f,-14);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,45,0);
	}
	
	if (Application.loadedLevelName == "OlympicRaceRound0")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(1.36f,0.64f,-34.5f);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	if (Application.loadedLevelName == "BomberChallengeRound0")
	{
		GameObject.Find("PlayerP3(Clone)").transform.position = new Vector3(-7,0.64f,-7);	
		GameObject.Find("PlayerP3(Clone)").transform.eulerAngles = new Vector3(0,90,0);
	}
	
	}
	
	if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
	{
	Network.Instantiate(player4Prefab, transform.position, transform.rotation, 0);
	
		if (Application.loadedLevelName == "FightArenaRound0" || Application.loadedLevelName == "FightArenaRound1" || Application.loadedLevelName == "FightArenaRound2" || Application.loadedLevelName == "FightArenaRound3")
	{	
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(5.5f,0.64f,5.5f);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,-125,0); 
	}
	
	if (Application.loadedLevelName == "FightArenaRound4")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(8.5f,0.64f,8.5f);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,-125,0);
	}
	
	if (Application.loadedLevelName == "FightArenaRound5")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(3.5f,0.64f,3.5f);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,-125,0); 
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound0")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(0,0.64f,9);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,180,0);
	}
	
	if (Application.loadedLevelName == "CaptureTheFlagRound1")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(6.5f,0.64f,14);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,-125,0); 
	}
	
	if (Application.loadedLevelName == "OlympicRaceRound0")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(4.35f,0.64f,-34.5f);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,0,0);
	}
	
	if (Application.loadedLevelName == "BomberChallengeRound0")
	{
		GameObject.Find("PlayerP4(Clone)").transform.position = new Vector3(7,0.64f,7);	
		GameObject.Find("PlayerP4(Clone)").transform.eulerAngles = new Vector3(0,270,0);
	}
	
	}

	yield return new WaitForSeconds(3);
	AguardandoJogadoresGO.SetActive(false);


	}


	/// <summary>
	/// Removing buffered RPCs stops late joiners from replaying the departed player's calls, and
	/// destroying their objects clears their character on this peer.
	/// </summary>
	public void OnPlayerDisconnected(NetworkPlayer networkPlayer)
	{
		if(Network.isServer)
		{
			Network.RemoveRPCs(networkPlayer);
			Network.DestroyPlayerObjects(networkPlayer);
		}
		
		if(Network.isClient)
		{
			Network.RemoveRPCs(networkPlayer);
			Network.DestroyPlayerObjects(networkPlayer);
		}
		
	}
	
	/// <summary>
	/// After losing the server, the client removes the other players' characters and keeps only its
	/// own. Client 1 has no branch here, so nothing is removed for it.
	/// </summary>
	public void OnDisconnectedFromServer(NetworkDisconnection info)
	{
		if(Network.isClient)
		{
			ConexaoPerdida.SetActive(true);
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 2)
			{
				if (GameObject.Find("PlayerP1(Clone)"))
				Destroy(GameObject.Find("PlayerP1(Clone)"));
				if (GameObject.Find("PlayerP3(Clone)"))	
				Destroy(GameObject.Find("PlayerP3(Clone)"));
				if (GameObject.Find("PlayerP4(Clone)"))	 
				Destroy(GameObject.Find("PlayerP4(Clone)"));
			}
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 3)
			{
				if (GameObject.Find("PlayerP1(Clone)"))
				Destroy(GameObject.Find("PlayerP1(Clone)"));
				if (GameObject.Find("PlayerP2(Clone)"))	
				Destroy(GameObject.Find("PlayerP2(Clone)"));
				if (GameObject.Find("PlayerP4(Clone)"))	 
				Destroy(GameObject.Find("PlayerP4(Clone)"));
			}
			
			if (EVMEVEXMultiplayerManager.MyClientNumber == 4)
			{
				if (GameObject.Find("PlayerP1(Clone)"))
				Destroy(GameObject.Find("PlayerP1(Clone)"));
				if (GameObject.Find("PlayerP3(Clone)"))	
				Destroy(GameObject.Find("PlayerP3(Clone)"));
				if (GameObject.Find("PlayerP2(Clone)"))	 
				Destroy(GameObject.Find("PlayerP2(Clone)"));
			}
						
		}
		
	}

}
