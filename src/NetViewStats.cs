/*
 * At Start, switches every NetworkView on this GameObject to unreliable state synchronization, so
 * its updates are sent without delivery guarantees.
 */
using UnityEngine;
using System;
[System.Serializable]
public class NetViewStats : MonoBehaviour
{
	public NetworkView[] AllNetView;
	public int i;
//--------
    public virtual void Start()
	{
		AllNetView = gameObject.transform.GetComponents<NetworkView>();
		NetworkView[] uaa = AllNetView;
		for(int i = 0, l = uaa.Length; i < l; i++)
		{
			uaa[i].stateSynchronization = NetworkStateSynchronization.Unreliable;
		}
	}
	
	public virtual void Update()
	{
		
	}
}
