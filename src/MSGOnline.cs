/*
 * Shows one chat message line, using legacy Unity networking with NetworkView RPCs. On a client,
 * the owning instance broadcasts its text, the chat's current color and a mini-game index to every
 * peer through OnlineMSG. Start then destroys the line if the message is empty. Otherwise it may
 * play a sound, increments the shared chat's message count, calls ReceiveNewMSG, and reparents the
 * line into the chat group, growing that group's height. Finally it applies the text, color,
 * outline and an optional mini-game thumbnail.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MSGOnline : MonoBehaviour
{
    public AudioSource MyAudioSource;
    public AudioClip messageSound;
    public GameObject chatBackGroundGO;
    public NetworkView netView;
    public GridLayoutGroup chatGroup;
    public RectTransform chatGroupRect;
    public string msg;
    public Color textColor;
    public RawImage miniGameRawImage;
    /// <summary>
    /// Private, so it is not serialized; in this code only OnlineMSG assigns it.
    /// </summary>
    private int miniGame;
    public bool automaticMSG;

    public virtual void Start()
    {
        // Only clients look up the chat objects; otherwise these references keep their serialized
        // values.
        if (Network.isClient)
        {
            chatGroup = GameObject.Find("ChatGroup").GetComponent<GridLayoutGroup>();
            chatGroupRect = GameObject.Find("ChatGroup").GetComponent<RectTransform>();
            chatBackGroundGO = GameObject.Find("ChatBackground");
            if (netView.isMine)
            {
                textColor = GameObject.Find("Chat").GetComponent<ChatOnline>().textColor;
                // RPCMode.All includes the sender, so the owner's own OnlineMSG runs as well.
                netView.RPC("OnlineMSG", RPCMode.All, msg, textColor.r, textColor.g, textColor.b, miniGame);
            }
            else
                OnlineMSG(msg, textColor.r, textColor.g, textColor.b, miniGame);
        }

        if (msg == string.Empty)
        {
            // Destroy is deferred until the end of the frame, so the code after this if/else still
            // runs for an empty message.
            Destroy(gameObject);
        }
        else
        {
            // The sound and new-message effect happen only when the chat background's local x
            // exceeds 1000. The owner's own automatic messages stay silent.
            if (!(chatBackGroundGO.transform.localPosition.x <= 1000))
            {

                MyAudioSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
                if (netView.isMine)
                {
                    if (!automaticMSG)
                    {
                        MyAudioSource.PlayOneShot(messageSound);
                        GameObject.Find("Chat").GetComponent<ChatOnline>().newMessageEffect = true;
                    }
                }
                else
                {
                    MyAudioSource.PlayOneShot(messageSound);
                    GameObject.Find("Chat").GetComponent<ChatOnline>().newMessageEffect = true;
                }
            }

            GameObject.Find("Chat").GetComponent<ChatOnline>().msgsCount = GameObject.Find("Chat").GetComponent<ChatOnline>().msgsCount + 1;
            GameObject.Find("Chat").GetComponent<ChatOnline>().ReceiveNewMSG();
            transform.SetParent(chatGroup.transform, true);
            // Each message adds 30 to the group's height, for example 120 becomes 150, so the
            // layout has room for the new line.
            float chatGroupHeightAdd = chatGroupRect.sizeDelta.y + 30;
            chatGroupRect.sizeDelta = new Vector2(chatGroupRect.sizeDelta.x, chatGroupHeightAdd);
            transform.parent.localScale = new Vector3(1, 1, 1);

        }
        GetComponent<Text>().text = msg;

        // The thumbnail appears only after the chat reports its textures are ready. miniGame is
        // used as an index into that texture array.
        if (GameObject.Find("Chat").GetComponent<ChatOnline>().minigamesMiniaturaResponseOK == true)
        {
            miniGameRawImage.color = new Color(miniGameRawImage.color.r, miniGameRawImage.color.g, miniGameRawImage.color.b, 1);
            miniGameRawImage.texture = GameObject.Find("Chat").GetComponent<ChatOnline>().miniGamesTextures[miniGame];
        }
        GetComponent<Text>().color = textColor;
        GetComponent<Outline>().effectColor = new Color(textColor.r, textColor.g, textColor.b, 0.5f);
        // These two steps force the x and y scale to 1 while keeping z.
        transform.localScale = new Vector3(transform.localScale.x, 1, transform.localScale.z);
        transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
    }

    [RPC]
    public virtual void OnlineMSG(string newMsg, float newtextColorR, float newtextColorG, float newtextColorB, int newMiniGame)
    {
        msg = newMsg;
        textColor.r = newtextColorR;
        textColor.g = newtextColorG;
        textColor.b = newtextColorB;
        // Only the RGB channels travel over the network, so alpha is always set to fully opaque
        // here.
        textColor.a = 1;
        miniGame = newMiniGame;

        // The owner applies the text and colors in Start, so only remote copies update them here.
        if (!netView.isMine)
        {
            GetComponent<Text>().text = msg;
            GetComponent<Text>().color = new Color(textColor.r, textColor.g, textColor.b, 1);
            GetComponent<Outline>().effectColor = new Color(textColor.r, textColor.g, textColor.b, 0.5f);
        }
    }
}
