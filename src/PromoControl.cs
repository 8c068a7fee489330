/*
 * Plays a fixed promo sequence on start: triggers one player's animation, sets the other walking
 * and running, then enables the fire effect three seconds later.
 */
using UnityEngine;
using System.Collections;

public class PromoControl : MonoBehaviour {

	public Animator Player1Animator;
	public Animator Player2Animator;
	public bool DangerBridgePromo;
	public GameObject FireEffectGO;
	// Use this for initialization
	IEnumerator Start () {
			Player1Animator.SetTrigger("DABOnCanhao");
			Player2Animator.SetBool("Walking", true);
			Player2Animator.SetBool("Running", true);
			yield return new WaitForSeconds(3);
			
			FireEffectGO.SetActive(true);
			
			
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	

}
