/*
 * A trigger that, while a round runs and InstanciadoPorMim is set, records which player clone
 * entered it and one second later sets that player's AcrossBridge flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DABCheckAcrossBridge : MonoBehaviour
{

	/// <summary>
	/// Static, so one value covers every instance; nothing in this class sets it.
	/// </summary>
	public static bool InstanciadoPorMim;

	/// <summary>
	/// These flags are never reset, so each later coroutine sets the AcrossBridge flag again for
	/// any player who entered earlier.
	/// </summary>
	public bool P1Across;
	public bool P2Across;

	public virtual void OnTriggerEnter(Collider Col)
	{

		if(OnlineRoundStartDAB.RoundStartNow == true && InstanciadoPorMim == true){

			if (Col.gameObject.name == "PlayerP1(Clone)"){ 
				P1Across = true;
				StartCoroutine(MyCoroutine());
			}

			if (Col.gameObject.name == "PlayerP2(Clone)"){ 
				P2Across = true;
				StartCoroutine(MyCoroutine());
			}
			
		}
        
    }

	public virtual IEnumerator MyCoroutine()
	{
		
		yield return new WaitForSeconds(1);

		if(P1Across == true){ 
			
			DangerBridgeP1.AcrossBridge = true;
			
		}
		
		if(P2Across == true){ 
			
			DangerBridgeP2.AcrossBridge = true;
			
		}
		
	}
    
}
