/*
 * Moves a networked ball. The owning peer pushes its rigidbody using device tilt and rolls it
 * visually by the distance travelled, while other peers exchange position, velocity and rotation
 * through OnSerializeNetworkView and blend toward the received values. Tilt force and rolling
 * apply only while the ball has no parent.
 */
using UnityEngine;

[RequireComponent (typeof (Rigidbody))]
[System.Serializable]
public class SoccerBallStatus : MonoBehaviour
{
    public NetworkView NetView;

	public Vector3 tilt = Vector3.zero;
	public float speed;
	private float circ; 
	private Vector3 previousPosition;
	public Rigidbody thisRidigbody;

    public Vector3 syncPosition = Vector3.zero;
    public Vector3 syncVelocity = Vector3.zero;
    public Quaternion syncRotation = Quaternion.identity;
    public Vector3 atualPosition = Vector3.zero;
    public Quaternion atualRotation;

	
	public void Start()
	{
        NetView = GetComponent<NetworkView>();

		// The circumference comes from the collider's half-width: extents.x 0.5 gives about 3.14.
		circ = 2 * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
		previousPosition = transform.position;
		
		thisRidigbody = GetComponent<Rigidbody>();
	}

	/// <summary>
	/// The reader must take the values in the same order the writer sent them (position, velocity,
	/// rotation), or the fields would be misread.
	/// </summary>
	public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if(stream.isWriting)
		{
			syncPosition = thisRidigbody.position;
			stream.Serialize(ref syncPosition);
			
			syncVelocity = thisRidigbody.velocity;
			stream.Serialize(ref syncVelocity);
			
			syncRotation = thisRidigbody.transform.rotation;
			stream.Serialize(ref syncRotation);
		}
		else
		{
			stream.Serialize(ref atualPosition);
			stream.Serialize(ref syncVelocity);
			stream.Serialize(ref atualRotation);
		}		
    }
	
	public void FixedUpdate () 
	{
		if(NetView.isMine)
		{
			if(gameObject.transform.parent == null)
			{
		        tilt.x = -Input.acceleration.y;
		        tilt.z = Input.acceleration.x;
		
		        thisRidigbody.AddForce(tilt * speed * Time.deltaTime);
			}
		}
		else
		{
			// A factor of 0.02 * 15 = 0.3 moves the ball 30% of the way to the received position
			// each step, and 0.6 does the same for rotation.
			thisRidigbody.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * 15);
			thisRidigbody.rotation = Quaternion.Lerp(transform.rotation, atualRotation, Time.fixedDeltaTime * 30);
		}
	}
	
    public void LateUpdate() 
    {
    	if(NetView.isMine && gameObject.transform.parent == null)
    	{
	        Vector3 moveAmount = transform.position - previousPosition;
	        // The rotation axis is perpendicular to the movement in the XZ plane, and the angle is
	        // distance / circ * 360: moving 1.57 with circ 3.14 turns the ball 180 degrees.
	        moveAmount = new Vector3(moveAmount.z, 0, -moveAmount.x);
	        transform.Rotate( moveAmount / circ * 360, Space.World );
	 
	        previousPosition = transform.position;
    	}
    }
}
