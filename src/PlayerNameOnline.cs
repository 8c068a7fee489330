/*
 * Shows a player's name on a TextMesh that turns to face the main camera every frame. The owning
 * peer reads the name from PlayerPrefs and sends it to the others by RPC. Other copies show their
 * current NameText until that RPC arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerNameOnline : MonoBehaviour
{
    public Transform MyCamera;
    public TextMesh ThisMeshText;
    public string NameText;

    public virtual void Start()
    {
        MyCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
        print(NameText);
        if (this.GetComponent<NetworkView>().isMine)
        {
            NameText = PlayerPrefs.GetString("PlayerName").ToString();
            this.ThisMeshText.text = NameText;
            // RPCMode.Others sends only to other peers, so the owner sets its own text directly
            // just above.
            this.GetComponent<NetworkView>().RPC("MyOnlineName", RPCMode.Others, NameText);
        }
        else
        {
            this.MyOnlineName(NameText);
        }
        this.transform.localPosition = new Vector3(0.029f, 0.646f, -0.036f);
        this.transform.localScale = new Vector3(-0.004686407f, 0.004686407f, 0.004686407f);
    }

    public virtual void Update()
    {
        this.transform.LookAt(MyCamera);
    }

    [RPC]
    public virtual void MyOnlineName(string NewNameText)
    {
        this.NameText = NewNameText;
        this.ThisMeshText.text = NameText;
    }

    public virtual void Main()
    {
    }
}
