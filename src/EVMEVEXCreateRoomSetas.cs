/*
 * Drives the create-room option selector. Every arrow button carries this same component, and all
 * of them share five static counters: players, mini-game, time, map and object. Start resets the
 * counters and uses the GameObject's name to work out which arrow this instance is. OnClick plays
 * a click and steps only the counter tied to that arrow. Update runs on every instance each frame
 * and rebuilds the labels, arrow visibility and preview textures from the shared counters, so a
 * click on one arrow shows up through all of them. OnClick does no clamping, so hiding the arrow
 * at each end of a range is what keeps a counter inside its range.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class EVMEVEXCreateRoomSetas : MonoBehaviour
{
	/// <summary>
	/// Start assigns this from the AudioSource on the object tagged MainCamera, which replaces any
	/// value set in the Inspector.
	/// </summary>
	public AudioSource MenuSource;
	
	public AudioClip ClickSound;
	
	/// <summary>
	/// Start sets at most one of these ten flags, by matching the GameObject's name against ten
	/// distinct names. If the name matches none of them, no flag is set and OnClick only plays the
	/// sound.
	/// </summary>
	public bool ThisIsSetaEsquerdaJogadores;
	
	public bool ThisIsSetaDireitaJogadores;
	
	public bool ThisIsSetaEsquerdaMiniGames;
	
	public bool ThisIsSetaDireitaMiniGames;
	
	public bool ThisIsSetaEsquerdaTempo;
	
	public bool ThisIsSetaDireitaTempo;
	
	public bool ThisIsSetaEsquerdaMapa;
	
	public bool ThisIsSetaDireitaMapa;
	
	public bool ThisIsSetaEsquerdaObjetos;
	
	public bool ThisIsSetaDireitaObjetos;
	
	/// <summary>
	/// Every instance holds references to all ten arrow objects, so every instance running Update
	/// writes the same visibility to them.
	/// </summary>
	public GameObject SetaEsquerdaJogadoresGO;
	
	public GameObject SetaDireitaJogadoresGO;
	
	public GameObject SetaEsquerdaMiniGamesGO;
	
	public GameObject SetaDireitaMiniGamesGO;
	
	public GameObject SetaEsquerdaTempoGO;
	
	public GameObject SetaDireitaTempoGO;
	
	public GameObject SetaEsquerdaMapaGO;
	
	public GameObject SetaDireitaMapaGO;
	
	public GameObject SetaEsquerdaObjetosGO;
	
	public GameObject SetaDireitaObjetosGO;
	
	/// <summary>
	/// Update rewrites these labels every frame from the shared counters.
	/// </summary>
	public Text JogadoresText;
	
	public Text MiniGamesText;
	
	public Text TempoText;
	
	/// <summary>
	/// Shown while the first mini-game is selected and hidden for mini-games 2 to 7.
	/// </summary>
	public GameObject ObjetoFA;
	
	/// <summary>
	/// These statics are shared by every instance, so one click changes the value that every arrow
	/// reads. Jogadores is one less than the number displayed, so a value of 1 shows as "2".
	/// </summary>
	[NonSerialized]
	public static int Jogadores;
	
	[NonSerialized]
	public static int MiniGames;
	
	/// <summary>
	/// Start does not reset Tempo. It begins at the int default of 0 and otherwise keeps whatever
	/// value it last had. Update shows 0 as the default label and 1 to 3 as extra minutes.
	/// </summary>
	[NonSerialized]
	public static int Tempo;
	
	[NonSerialized]
	public static int Mapa;
	
	[NonSerialized]
	public static int Objetos;
	
	/// <summary>
	/// Receives BolaPraiaTexture, DadoTexture or BoxTexture when Objetos is 1, 2 or 3.
	/// </summary>
	public RawImage ObjetoTexture;
	
	public Texture BolaPraiaTexture;
	
	public Texture DadoTexture;
	
	public Texture BoxTexture;
	
	/// <summary>
	/// The texture chosen depends on both MiniGames and Mapa. Mini-game 1 has six FA textures,
	/// mini-games 2 and 4 have two each, and mini-games 3, 5, 6 and 7 have one each.
	/// </summary>
	public RawImage MapTexture;
	
	public Texture FARound0Texture;
	
	public Texture FARound1Texture;
	
	public Texture FARound2Texture;
	
	public Texture FARound3Texture;
	
	public Texture FARound4Texture;
	
	public Texture FARound5Texture;
	
	public Texture DABRound0Texture;
	
	public Texture DABRound1Texture;
	
	public Texture CAFRound0Texture;
	
	public Texture CAFRound1Texture;
	
	public Texture OLYRound0Texture;
	
	public Texture CAWRound0Texture;
	
	public Texture BOCRound0Texture;
	
	public Texture SOCRound0Texture;
	
	/// <summary>
	/// Every instance's Start writes the same reset values, so it does not matter in which order
	/// the arrows' Start methods run.
	/// </summary>
	public virtual void Start()
	{
		MenuSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		// A value of 1 is the first entry of each range: two players shown, the first mini-game,
		// the first map and the first object.
		Jogadores = 1;
		MiniGames = 1;
		Mapa = 1;
		Objetos = 1;
		// The name checks are independent ifs, but because the ten names differ, at most one of
		// them can match.
		if ( gameObject.name == "SetaEsquerdaJogadores" )
		{
			ThisIsSetaEsquerdaJogadores = true;
		}
		
		if ( gameObject.name == "SetaDireitaJogadores" )
		{
			ThisIsSetaDireitaJogadores = true;
		}
		
		if ( gameObject.name == "SetaEsquerdaMiniGames" )
		{
			ThisIsSetaEsquerdaMiniGames = true;
		}
		
		if ( gameObject.name == "SetaDireitaMiniGames" )
		{
			ThisIsSetaDireitaMiniGames = true;
		}
		
		if ( gameObject.name == "SetaEsquerdaTempo" )
		{
			ThisIsSetaEsquerdaTempo = true;
		}
		
		if ( gameObject.name == "SetaDireitaTempo" )
		{
			ThisIsSetaDireitaTempo = true;
		}
		
		if ( gameObject.name == "SetaEsquerdaMapa" )
		{
			ThisIsSetaEsquerdaMapa = true;
		}
		
		if ( gameObject.name == "SetaDireitaMapa" )
		{
			ThisIsSetaDireitaMapa = true;
		}
		
		if ( gameObject.name == "SetaEsquerdaObjetos" )
		{
			ThisIsSetaEsquerdaObjetos = true;
		}
		
		// The last name check is written as an early return and has the same effect as the ifs
		// above it.
		if ( gameObject.name != "SetaDireitaObjetos" )
		{
			return ;
		}
		
		ThisIsSetaDireitaObjetos = true;
	}
	
	/// <summary>
	/// The click sound plays through the AudioSource that Start found, so Start must have run
	/// first. Each flag check then adds or subtracts on its counter, and only the flag set in Start
	/// can match.
	/// </summary>
	public virtual void OnClick()
	{
		MenuSource.PlayOneShot(ClickSound);
		if ( ThisIsSetaEsquerdaJogadores )
		{
			// While mini-game 7 is selected, players move in steps of two. Jogadores goes from 1
			// to 3 and back, and the label switches between "2" and "4". Update has no case for
			// Jogadores 2 under mini-game 7.
			if ( MiniGames != 7 )
			{
				Jogadores += - 1;
			}
			
			if ( MiniGames == 7 )
			{
				Jogadores += - 2;
			}
		}
		
		if ( ThisIsSetaDireitaJogadores )
		{
			if ( MiniGames != 7 )
			{
				Jogadores += 1;
			}
			
			if ( MiniGames == 7 )
			{
				Jogadores += 2;
			}
		}
		
		// Changing the mini-game sends map and players back to 1, because the allowed map and
		// player ranges differ per mini-game. For example, map 6 of mini-game 1 has no case under
		// mini-game 2.
		if ( ThisIsSetaEsquerdaMiniGames )
		{
			Mapa = 1;
			Jogadores = 1;
			MiniGames += - 1;
		}
		
		if ( ThisIsSetaDireitaMiniGames )
		{
			Mapa = 1;
			Jogadores = 1;
			MiniGames += 1;
		}
		
		// Time, map and object step by exactly one and leave the other counters untouched.
		if ( ThisIsSetaEsquerdaTempo )
		{
			Tempo += - 1;
		}
		
		if ( ThisIsSetaDireitaTempo )
		{
			Tempo += 1;
		}
		
		if ( ThisIsSetaEsquerdaMapa )
		{
			Mapa += - 1;
		}
		
		if ( ThisIsSetaDireitaMapa )
		{
			Mapa += 1;
		}
		
		if ( ThisIsSetaEsquerdaObjetos )
		{
			Objetos += - 1;
		}
		
		if ( !ThisIsSetaDireitaObjetos )
		{
			return ;
		}
		
		Objetos += 1;
	}
	
	/// <summary>
	/// Update runs every frame on every instance and writes all UI state from the statics. Each
	/// block is an independent if, so a counter value with no matching case leaves the labels,
	/// arrows and textures as the previous frame left them.
	/// </summary>
	public virtual void Update()
	{
		
		#region If 1
		// Player ranges per mini-game: 1, 3, 4 and 6 allow Jogadores 1 to 3 (shown as 2 to 4).
		// Mini-games 2 and 5 allow only 1 and hide both arrows. Mini-game 7 allows 1 or 3.
		if ( MiniGames == 1 )
		{
			
			#region If 2
			// At 1 the left arrow is hidden so the count cannot be lowered, and at 3 the right
			// arrow is hidden so it cannot be raised.
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "2";
			}
			#endregion
			
			
			#region If 3
			if ( Jogadores == 2 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "3";
			}
			#endregion
			
			
			#region If 4
			if ( Jogadores == 3 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "4";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 5
		if ( MiniGames == 2 )
		{
			
			#region If 6
			// Only one player setting exists under this mini-game, so both arrows are hidden and
			// the label stays at "2".
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "2";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 7
		if ( MiniGames == 3 )
		{
			
			#region If 8
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "2";
			}
			#endregion
			
			
			#region If 9
			if ( Jogadores == 2 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "3";
			}
			#endregion
			
			
			#region If 10
			if ( Jogadores == 3 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "4";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 11
		if ( MiniGames == 4 )
		{
			
			#region If 12
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "2";
			}
			#endregion
			
			
			#region If 13
			if ( Jogadores == 2 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "3";
			}
			#endregion
			
			
			#region If 14
			if ( Jogadores == 3 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "4";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 15
		if ( MiniGames == 5 )
		{
			
			#region If 16
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "2";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 17
		if ( MiniGames == 6 )
		{
			
			#region If 18
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "2";
			}
			#endregion
			
			
			#region If 19
			if ( Jogadores == 2 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "3";
			}
			#endregion
			
			
			#region If 20
			if ( Jogadores == 3 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "4";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 21
		if ( MiniGames == 7 )
		{
			
			#region If 22
			// Under mini-game 7 the arrows alternate between the two ends. Combined with the step
			// of two in OnClick, Jogadores moves straight between 1 and 3.
			if ( Jogadores == 1 )
			{
				SetaEsquerdaJogadoresGO.SetActive(false);
				SetaDireitaJogadoresGO.SetActive(true);
				JogadoresText.text = "2";
			}
			#endregion
			
			
			#region If 23
			if ( Jogadores == 3 )
			{
				SetaEsquerdaJogadoresGO.SetActive(true);
				SetaDireitaJogadoresGO.SetActive(false);
				JogadoresText.text = "4";
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 24
		// The left mini-game arrow is hidden at 1 and the right one at 7, which keeps MiniGames
		// within 1 to 7. Each value also sets the mini-game name label.
		if ( MiniGames == 1 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(false);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(true);
			MiniGamesText.text = "Fight Arena";
		}
		#endregion
		
		
		#region If 25
		if ( MiniGames == 2 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Danger Bridge";
		}
		#endregion
		
		
		#region If 26
		if ( MiniGames == 3 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Olympic Race";
		}
		#endregion
		
		
		#region If 27
		if ( MiniGames == 4 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Capture Flag";
		}
		#endregion
		
		
		#region If 28
		if ( MiniGames == 5 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Cannon War";
		}
		#endregion
		
		
		#region If 29
		if ( MiniGames == 6 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(true);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Bomber Challenge";
		}
		#endregion
		
		
		#region If 30
		if ( MiniGames == 7 )
		{
			SetaEsquerdaMiniGamesGO.SetActive(true);
			SetaDireitaMiniGamesGO.SetActive(false);
			ObjetoFA.SetActive(false);
			MiniGamesText.text = "Soccer Funny";
		}
		#endregion
		
		
		#region If 31
		// The time arrows keep Tempo within 0 to 3. At 0 the left arrow is hidden, and at 3 the
		// right arrow is hidden.
		if ( Tempo == 0 )
		{
			SetaEsquerdaTempoGO.SetActive(false);
			SetaDireitaTempoGO.SetActive(true);
			TempoText.text = "Padrao";
		}
		#endregion
		
		
		#region If 32
		if ( Tempo == 1 )
		{
			SetaEsquerdaTempoGO.SetActive(true);
			SetaDireitaTempoGO.SetActive(true);
			TempoText.text = "+1Min";
		}
		#endregion
		
		
		#region If 33
		if ( Tempo == 2 )
		{
			SetaEsquerdaTempoGO.SetActive(true);
			SetaDireitaTempoGO.SetActive(true);
			TempoText.text = "+2Min";
		}
		#endregion
		
		
		#region If 34
		if ( Tempo == 3 )
		{
			SetaEsquerdaTempoGO.SetActive(true);
			SetaDireitaTempoGO.SetActive(false);
			TempoText.text = "+3Min";
		}
		#endregion
		
		
		#region If 35
		// Map ranges per mini-game: mini-game 1 has maps 1 to 6, mini-games 2 and 4 have maps 1
		// and 2, and mini-games 3, 5, 6 and 7 have only map 1, so both map arrows are hidden for
		// them.
		if ( MiniGames == 1 )
		{
			
			#region If 36
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 37
			if ( Mapa == 2 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 38
			if ( Mapa == 3 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 39
			if ( Mapa == 4 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 40
			if ( Mapa == 5 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 41
			if ( Mapa == 6 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 42
		if ( MiniGames == 2 )
		{
			
			#region If 43
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 44
			if ( Mapa == 2 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 45
		if ( MiniGames == 3 )
		{
			
			#region If 46
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 47
		if ( MiniGames == 4 )
		{
			
			#region If 48
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(true);
			}
			#endregion
			
			
			#region If 49
			if ( Mapa == 2 )
			{
				SetaEsquerdaMapaGO.SetActive(true);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 50
		if ( MiniGames == 5 )
		{
			
			#region If 51
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 52
		if ( MiniGames == 6 )
		{
			
			#region If 53
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 54
		if ( MiniGames == 7 )
		{
			
			#region If 55
			if ( Mapa == 1 )
			{
				SetaEsquerdaMapaGO.SetActive(false);
				SetaDireitaMapaGO.SetActive(false);
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 56
		// The object arrows keep Objetos within 1 to 3, and the preview image follows the value.
		if ( Objetos == 1 )
		{
			ObjetoTexture.texture = BolaPraiaTexture;
			SetaEsquerdaObjetosGO.SetActive(false);
			SetaDireitaObjetosGO.SetActive(true);
		}
		#endregion
		
		
		#region If 57
		if ( Objetos == 2 )
		{
			ObjetoTexture.texture = DadoTexture;
			SetaEsquerdaObjetosGO.SetActive(true);
			SetaDireitaObjetosGO.SetActive(true);
		}
		#endregion
		
		
		#region If 58
		if ( Objetos == 3 )
		{
			ObjetoTexture.texture = BoxTexture;
			SetaEsquerdaObjetosGO.SetActive(true);
			SetaDireitaObjetosGO.SetActive(false);
		}
		#endregion
		
		
		#region If 59
		// For mini-game 1, only instances that are map arrows write the map preview. For
		// mini-games 2 to 7 below, every instance writes it. In both cases, every writer sets the
		// same texture for the same counters.
		if ( MiniGames == 1 )
		{
			
			#region If 60
			if ( ThisIsSetaEsquerdaMapa || ThisIsSetaDireitaMapa )
			{
				
				#region If 61
				if ( Mapa == 1 )
				{
					MapTexture.texture = FARound0Texture;
				}
				#endregion
				
				
				#region If 62
				if ( Mapa == 2 )
				{
					MapTexture.texture = FARound1Texture;
				}
				#endregion
				
				
				#region If 63
				if ( Mapa == 3 )
				{
					MapTexture.texture = FARound2Texture;
				}
				#endregion
				
				
				#region If 64
				if ( Mapa == 4 )
				{
					MapTexture.texture = FARound3Texture;
				}
				#endregion
				
				
				#region If 65
				if ( Mapa == 5 )
				{
					MapTexture.texture = FARound4Texture;
				}
				#endregion
				
				
				#region If 66
				if ( Mapa == 6 )
				{
					MapTexture.texture = FARound5Texture;
				}
				#endregion
				
			}
			#endregion
			
		}
		#endregion
		
		// Writes the mini-game and map values to the console on every frame, once per instance.
		print(MiniGames);
		print(Mapa);
		
		#region If 67
		// Map previews for mini-games 2 to 7, picked by Mapa within the range that the map arrows
		// allow for that mini-game.
		if ( MiniGames == 2 )
		{
			
			#region If 68
			if ( Mapa == 1 )
			{
				MapTexture.texture = DABRound0Texture;
			}
			#endregion
			
			
			#region If 69
			if ( Mapa == 2 )
			{
				MapTexture.texture = DABRound1Texture;
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 70
		if ( MiniGames == 3 )
		{
			
			#region If 71
			if ( Mapa == 1 )
			{
				MapTexture.texture = OLYRound0Texture;
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 72
		if ( MiniGames == 4 )
		{
			
			#region If 73
			if ( Mapa == 1 )
			{
				MapTexture.texture = CAFRound0Texture;
			}
			#endregion
			
			
			#region If 74
			if ( Mapa == 2 )
			{
				MapTexture.texture = CAFRound1Texture;
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 75
		if ( MiniGames == 5 )
		{
			
			#region If 76
			if ( Mapa == 1 )
			{
				MapTexture.texture = CAWRound0Texture;
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 77
		if ( MiniGames == 6 )
		{
			
			#region If 78
			if ( Mapa == 1 )
			{
				MapTexture.texture = BOCRound0Texture;
			}
			#endregion
			
		}
		#endregion
		
		
		#region If 79
		if ( MiniGames == 7 )
		{
			
			#region If 80
			if ( Mapa == 1 )
			{
				MapTexture.texture = SOCRound0Texture;
			}
			#endregion
			
		}
		#endregion
		
	}
	
	/// <summary>
	/// Has an empty body, so calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
