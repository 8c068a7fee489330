/*
 * Connects to a chat server with Unity's legacy networking, downloads a comma-separated list of
 * icon links and then each texture, and posts chat messages by network-instantiating a message
 * prefab under groupMSGs. Start begins the icon download and, unless the static
 * sendAutomMSGOneTime is already set, asks the server whether automatic messages are allowed.
 * After connecting, it posts one join message in the selected language. OpenChat and CloseChat set
 * chatGoCenter, which FixedUpdate uses to slide the chat panel in or out. FixedUpdate also cycles
 * the chat button through three textures while newMessageEffect is set. Automatic messages require
 * a non-empty miniGamesTextures.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChatOnline : MonoBehaviour
{
	public GameObject chatButtonGO;
	public GameObject closeChatButtonGO;
	public GameObject sendMsgButtonGO;
	public GameObject msgComponentPrefab;
	public Transform groupMSGs;
	public InputField inputMsg;
	public string msgToSend;
	public Color textColor;
	public int msgsCount;
	public RectTransform chatGroupRect;
	public GameObject chatBackgroundGO;
	public GameObject MultiplayerManagerGO;
	public string links;
	public Texture[] miniGamesTextures;
	public string[] allminiGamesTextureLinks;
	public bool minigamesMiniaturaResponseOK;
	public GameObject chatBackGroundGO;
	public bool chatGoCenter;
	public Vector3 chatPosCenter;
	public Vector3 chatPosOut;
	public bool newMessageEffect;
	public float newMessageEffectTime;
	public RawImage chatButtonRawImage;
	public Texture chatButtonTexture1;
	public Texture chatButtonTexture2;
	public Texture chatButtonTexture3;
	public GameObject cameraGO;
	public Text[] UITextsNoRanking;
	public RawImage[] RawImageNoRanking;
	public GameObject myMovies;
	/// <summary>
	/// Static, so once Start sets it, later instances skip both the server check and the join
	/// message.
	/// </summary>
	[NonSerialized]
	public static bool sendAutomMSGOneTime;
	/// <summary>
	/// Set only by CheckAutoSendMessage: false when the server answers "0", true for any other
	/// successful answer, and unchanged when the request fails.
	/// </summary>
	[NonSerialized]
	public static bool canSendAutomMSG;
	/// <summary>
	/// Per instance, unlike the static flags, so each ChatOnline posts its multiplayer message at
	/// most once.
	/// </summary>
	public bool sendAutoMSGMPOneTime;
	public int SelectedLanguage;
	
	public ChatOnline()
	{
		// Starts the blink countdown at its top value of 1 second.
		newMessageEffectTime = 1;
	}
	
	public virtual void AutomaticMSGMultiplayer()
	{
		StartCoroutine(AutomaticMSGMultiplayer2());
	}
	
	public virtual System.Collections.IEnumerator AutomaticMSGMultiplayer2()
	{
		// All four conditions must hold; otherwise the coroutine ends with no message and no
		// disconnect.
		if ( Network.isClient && miniGamesTextures.Length > 0 && canSendAutomMSG && ! sendAutoMSGMPOneTime )
		{
			sendAutoMSGMPOneTime = true;
			// Only languages 0, 1 and 2 set the text; any other value leaves msgToSend as it was.
			if ( SelectedLanguage == 0 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " foi para o multijogador";
			}
			if ( SelectedLanguage == 1 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " Went to multiplayer";
			}
			if ( SelectedLanguage == 2 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " fue para el modo multijugador";
			}
			GameObject MSGS = (GameObject)Network.Instantiate(msgComponentPrefab, msgComponentPrefab.transform.position, msgComponentPrefab.transform.rotation, 0);
			MSGS.GetComponent<MSGOnline>().msg = msgToSend;
			MSGS.GetComponent<MSGOnline>().automaticMSG = true;
			MSGS.transform.parent = groupMSGs;
			inputMsg.text = string.Empty;
			// Waits one second after the message is instantiated, then disconnects from the chat
			// server.
			yield return new WaitForSeconds(1);
			Network.Disconnect();
		}
	}
	
	public virtual System.Collections.IEnumerator CheckAutoSendMessage()
	{
		WWW wSendAutoMSG = new WWW("http://chatserver.example/icons/sendautoMSG.php");
		yield return wSendAutoMSG;
		// A failed request leaves canSendAutomMSG at its previous value.
		if ( wSendAutoMSG.error == null )
		{
			if ( wSendAutoMSG.text == "0" )
			{
				canSendAutomMSG = false;
			}
			else
			{
				canSendAutomMSG = true;
			}
		}
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		StartCoroutine(CollectMiniGamesTextures());
		if ( ! sendAutomMSGOneTime )
		{
			StartCoroutine(CheckAutoSendMessage());
		}
		// Each colour channel is drawn from 0.3 to 0.5, which gives a muted, opaque colour.
		textColor = new Color(UnityEngine.Random.Range(0.3f, 0.5f), UnityEngine.Random.Range(0.3f, 0.5f), UnityEngine.Random.Range(0.3f, 0.5f), 1);
		Network.Connect("chatserver.example", 22800);
		// Start stays in this loop until the connection succeeds.
		while ( ! Network.isClient )
		{
			yield return null;
		}
		// The check below reads results from the two download coroutines, which run alongside this
		// one. If their results are not in after this two-second wait, the join message is
		// skipped.
		yield return new WaitForSeconds(2);
		if ( Network.isClient && miniGamesTextures.Length > 0 && ! sendAutomMSGOneTime && canSendAutomMSG )
		{
			sendAutomMSGOneTime = true;
			if ( SelectedLanguage == 0 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " Entrou no EndLess Runner";
			}
			if ( SelectedLanguage == 1 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " Joined the EndLess Runner";
			}
			if ( SelectedLanguage == 2 )
			{
				msgToSend = PlayerPrefs.GetString("PlayerName") + " Entro en el EndLess Runner";
			}
			GameObject MSGS = (GameObject)Network.Instantiate(msgComponentPrefab, msgComponentPrefab.transform.position, msgComponentPrefab.transform.rotation, 0);
			MSGS.GetComponent<MSGOnline>().msg = msgToSend;
			MSGS.GetComponent<MSGOnline>().automaticMSG = true;
			MSGS.transform.parent = groupMSGs;
			inputMsg.text = string.Empty;
		}
	}
	
	public virtual void OpenChat()
	{
		cameraGO.GetComponent<Camera>().enabled = false;
		myMovies.SetActive(false);
		for (int textIndex = 0; textIndex < UITextsNoRanking.Length; ++textIndex)
		{
			UITextsNoRanking[textIndex].enabled = false;
		}
		for (int imageIndex = 0; imageIndex < RawImageNoRanking.Length; ++imageIndex)
		{
			RawImageNoRanking[imageIndex].enabled = false;
		}
		chatGoCenter = true;
		// Resets the blink countdown and shows the first button texture, which ends any
		// new-message highlight.
		newMessageEffectTime = 1;
		chatButtonRawImage.texture = chatButtonTexture1;
		newMessageEffect = false;
	}
	
	public virtual void CloseChat()
	{
		cameraGO.GetComponent<Camera>().enabled = true;
		myMovies.SetActive(true);
		for (int textIndex = 0; textIndex < UITextsNoRanking.Length; ++textIndex)
		{
			UITextsNoRanking[textIndex].enabled = true;
		}
		for (int imageIndex = 0; imageIndex < RawImageNoRanking.Length; ++imageIndex)
		{
			RawImageNoRanking[imageIndex].enabled = true;
		}
		chatGoCenter = false;
	}
	
	public virtual void FixedUpdate()
	{
		if ( chatGoCenter )
		{
			// Tests world x while the lerp targets local positions, so the panel stops moving in
			// once its world x reaches 0, and stops moving out once it reaches 10000.
			if ( chatBackGroundGO.transform.position.x > 0 )
			{
				chatBackGroundGO.transform.localPosition = Vector3.Lerp(chatBackGroundGO.transform.localPosition, chatPosCenter, 0.2f);
			}
		}
		if ( ! chatGoCenter )
		{
			if ( chatBackGroundGO.transform.position.x < 10000 )
			{
				chatBackGroundGO.transform.localPosition = Vector3.Lerp(chatBackGroundGO.transform.localPosition, chatPosOut, 0.2f);
			}
		}
		if ( newMessageEffect )
		{
			// Counts down from 1: texture 1 for (0.6, 1], 2 for (0.3, 0.6] and 3 for (0, 0.3],
			// then resets once the value drops below 0. With a fixedDeltaTime of 0.02, the first
			// texture lasts about 20 steps and the others about 15 each.
			newMessageEffectTime = newMessageEffectTime - Time.fixedDeltaTime;
			if ( newMessageEffectTime <= 1 && newMessageEffectTime > 0.6f )
			{
				chatButtonRawImage.texture = chatButtonTexture1;
			}
			if ( newMessageEffectTime <= 0.6f && newMessageEffectTime > 0.3f )
			{
				chatButtonRawImage.texture = chatButtonTexture2;
			}
			if ( newMessageEffectTime <= 0.3f && newMessageEffectTime > 0 )
			{
				chatButtonRawImage.texture = chatButtonTexture3;
			}
			if ( newMessageEffectTime < 0 )
			{
				newMessageEffectTime = 1;
			}
		}
	}
	
	public virtual System.Collections.IEnumerator CollectMiniGamesTextures()
	{
		WWW loadingImageTextureLink = new WWW("http://chatserver.example/icons/iconlinks.php");
		yield return loadingImageTextureLink;
		if ( loadingImageTextureLink.error == null )
		{
			minigamesMiniaturaResponseOK = true;
			links = loadingImageTextureLink.text;
			// Newlines are stripped before the split on commas, so "a,\nb" gives two links. An
			// empty response gives one empty link, which makes miniGamesTextures one slot long.
			links = links.Replace("\n", string.Empty);
			allminiGamesTextureLinks = links.Split(new char[]{','});
			miniGamesTextures = new Texture[allminiGamesTextureLinks.Length];
			int count;
			// Downloads the textures one at a time, in order. A failed link is printed and leaves
			// its slot null, so the array keeps one slot per link.
			for (count = 0; count < miniGamesTextures.Length; ++count)
			{
				WWW MainMenubuttonsReady = new WWW(allminiGamesTextureLinks[count]);
				yield return MainMenubuttonsReady;
				if ( MainMenubuttonsReady.error == null )
				{
					miniGamesTextures[count] = MainMenubuttonsReady.texture;
				}
				else
				{
					print(MainMenubuttonsReady.error);
				}
			}
		}
	}
	
	public virtual void OnConnectedToServer()
	{
		// The chat button appears only after the connection succeeds, and the Multiplayer
		// component is told that chat is in use.
		chatButtonGO.SetActive(true);
		MultiplayerManagerGO.GetComponent<Multiplayer>().isUsingChat = true;
	}
	
	public virtual void SendMsg()
	{
		if ( Network.isClient )
		{
			// The text is prefixed with the stored player name and ": ".
			msgToSend = PlayerPrefs.GetString("PlayerName") + ": " + inputMsg.text;
			GameObject MSGS = (GameObject)Network.Instantiate(msgComponentPrefab, msgComponentPrefab.transform.position, msgComponentPrefab.transform.rotation, 0);
			MSGS.GetComponent<MSGOnline>().msg = msgToSend;
			MSGS.transform.parent = groupMSGs;
			inputMsg.text = string.Empty;
		}
	}
	
	public virtual void ReceiveNewMSG()
	{
		// Once msgsCount exceeds 12, each call shifts the message group up 30 units. This method
		// does not change msgsCount.
		if ( msgsCount > 12 )
		{
			Vector2 groupPosition = chatGroupRect.anchoredPosition;
			groupPosition.y = chatGroupRect.anchoredPosition.y + 30;
			chatGroupRect.anchoredPosition = groupPosition;
		}
	}
	
	public virtual void CheckCaracters()
	{
		// The send button is shown only while the input field holds text.
		if ( inputMsg.text.Length > 0 )
		{
			sendMsgButtonGO.SetActive(true);
		}
		else
		{
			sendMsgButtonGO.SetActive(false);
		}
	}
	
	public virtual void ChatDisconnectForFastGame()
	{
		Network.Disconnect();
		// Deactivating this object also stops its running coroutines.
		gameObject.SetActive(false);
	}
}
