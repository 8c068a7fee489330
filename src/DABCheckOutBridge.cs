/*
 * A trigger that, while a round runs and InstanciadoPorMim is set, reacts to a player clone
 * entering it. It sets that player's PlayAnimationJumpOut flag at once and, three seconds later,
 * its OutBridge flag, with a separate coroutine for each player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DABCheckOutBridge : MonoBehaviour 
{
	
	/// <summary>
	/// Static, so one value covers every instance; nothing in this class sets it.
	/// </summary>
	public static bool InstanciadoPorMim;

	public virtual void OnTriggerEnter(Collider Col)
	{

		if(OnlineRoundStartDAB.RoundStartNow == true && InstanciadoPorMim == true){
            
			if (Col.gameObject.name == "PlayerP1(Clone)"){
				     
                DangerBridgeP1.PlayAnimationJumpOut = true;
                StartCoroutine(MyCoroutine());
            
			}

			if (Col.gameObject.name == "PlayerP2(Clone)"){ 
			
                DangerBridgeP2.PlayAnimationJumpOut = true;
                print("Colidiu");
                StartCoroutine(MyCoroutine2());
            
			}
			
		}

	}

	/// <summary>
	/// Each entry starts its own delayed coroutine, so repeated entries set OutBridge again after
	/// each three-second wait.
	/// </summary>
	public virtual IEnumerator MyCoroutine()
	{
		
		yield return new WaitForSeconds(3);
		
         DangerBridgeP1.OutBridge = true;		
		
	}
	
	public virtual IEnumerator MyCoroutine2()
	{
		
		yield return new WaitForSeconds(3);
		
        DangerBridgeP2.OutBridge = true;
	}
    
}
