using UnityEngine;
using System.Collections;

// Make sure that the GameObject this script is attached to has a rigidbody.
[RequireComponent(typeof(Rigidbody))]

public class RollABall : MonoBehaviour
{
    /*NETWORK*/
	public NetworkView NetView;
	
	/// <summary>
	/// Only x and z are written from the accelerometer, so y stays at its start value.
	/// </summary>
	public Vector3 tilt = Vector3.zero; 
	public float speed;

	// Notes about the speed variable.
	// 1) Try changing it to a large value, like 5000 and run the game (Control-P).
	// 2) Try changing it to a negative number.
	
    private	float circ; // Ball circumference.
	private	Vector3	previousPosition;
	
	public Rigidbody thisRidigbody;
	
	// NETWORK
	public Vector3 syncPosition = Vector3.zero;
	public Vector3 syncVelocity = Vector3.zero;
	public Quaternion syncRotation = Quaternion.identity;
	public Vector3 atualPosition = Vector3.zero;
	public Quaternion atualRotation;
	IEnumerator Start () 
  	{
		NetView = GetComponent<NetworkView>();
  		// Circumference as 2 pi times the collider's x half-extent: radius 0.5 gives about 3.14.
  		circ = 6.2831855f * GetComponent<Collider>().bounds.extents.x;
  		previousPosition = transform.position;
		
		thisRidigbody = GetComponent<Rigidbody>();
		// Fire ball clones remove themselves over the network five seconds after spawning.
		if(gameObject.name == "FireBallP1(Clone)" || gameObject.name == "FireBallP2(Clone)" || gameObject.name == "FireBallP3(Clone)"
		|| gameObject.name == "FireBallP4(Clone)") {
		yield return new WaitForSeconds (5);
		Network.Destroy(gameObject);}
	}
	
	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if(stream.isWriting) {
		
		
		
		// The owner sends only position; velocity and rotation fields are never sent.
		syncPosition = thisRidigbody.position;
		
		stream.Serialize(ref syncPosition);
		
		
		
		
		}
		else {
		
		stream.Serialize(ref atualPosition);
		}
	}
	
	
	void FixedUpdate ()
	{
		if(gameObject.transform.parent == null && NetView.isMine){
  		// grab the tilt from iPhone accelerometer
  		tilt.x = -Input.acceleration.y;
  		// Phone axes are remapped to the floor plane: device y tilts along world x, device x along
  		// world z.
  		tilt.z = Input.acceleration.x;
  		// apply tilt force to ball
  		thisRidigbody.AddForce(tilt * speed * Time.deltaTime);
		}
  		
		// Non-owned balls ease toward the last received position; factor 15 at 0.02 s steps moves
		// 30 percent of the gap each step.
		if(!NetView.isMine){thisRidigbody.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * 15);}
	}
  
  	void LateUpdate ()
  	{

	// Rolling rotation is skipped while the ball is parented to a return point.
	if(gameObject.transform.parent == null){
  		// Rotate the ball with the same speed as the position change.
  		Vector3	deltaPosition	=	transform.position	-	previousPosition;
  		// Re-mapping.
  		deltaPosition	=	new	Vector3(deltaPosition.z,0.0f,-deltaPosition.x);
  		// Distance over circumference times 360 gives degrees turned: moving 3.14 with circ 3.14
  		// is one full turn.
  		transform.Rotate	(	deltaPosition	/	circ * 360,	Space.World	);
  		previousPosition	=	transform.position;
	 }
  	}
}
