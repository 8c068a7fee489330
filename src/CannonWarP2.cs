/*
 * Seats a networked player on a cannon. Start runs as a coroutine: it freezes the rigidbody, waits
 * 4 s for the cannon clone, parents the player to it at a fixed offset with zero local rotation,
 * then one second later attaches the scene's CameraPosition behind the player on the owning peer
 * only.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CannonWarP2 : MonoBehaviour
{
	public NetworkView NetView ;
	
	public Transform CanhaoTrans ;
	
	public Rigidbody ThisRigidbody ;
	public  Animator PlayerAnimator  ;
	
	public Collider ThisCollider  ;
	
	public GameObject CameraPosition  ;
	
	public virtual IEnumerator Start (){
		NetView = gameObject.GetComponent<NetworkView> ();
		
		CameraPosition = (GameObject) GameObject.Find ("CameraPosition");
		
		
		// Freezing stops physics from moving the player during the wait and once it is seated.
		ThisRigidbody.constraints = (RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation);
		yield return new WaitForSeconds (4);
		
		CanhaoTrans = GameObject.Find ("CAWCanhaoGOP2(Clone)").transform;
		
		PlayerAnimator.SetTrigger("DABOnCanhao");
		transform.parent = CanhaoTrans;
		transform.localPosition = new Vector3 (0 , -0.139f , -0.57f);
		
		Quaternion seatRotation = transform.localRotation;
		seatRotation.eulerAngles = new Vector3 (0 , 0 , 0);
		transform.localRotation = seatRotation;
		
		yield return new WaitForSeconds (1);
		
		if(NetView.isMine){
			CameraPosition.transform.parent = transform;
			CameraPosition.transform.localPosition = new Vector3 (0 , 2.57f , -2.44f);
			
			Quaternion cameraRotation = CameraPosition.transform.localRotation;
			cameraRotation.eulerAngles = new Vector3 (15.14795f , 0.009274215f , 4.762212e-06f);
			CameraPosition.transform.localRotation = cameraRotation;
		}
		
	}
}
