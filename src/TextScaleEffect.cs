/*
 * While TextStartEffect is true, pulses this object's x and y local scale between 1 and MaxScale,
 * choosing the direction from x alone.
 */
using UnityEngine;

public class TextScaleEffect : MonoBehaviour {
	/// <summary>
	/// Direction flags. Start selects growth first, and Update swaps them only when x reaches a
	/// limit.
	/// </summary>
	public bool TextEffectIncrease;
	public bool TextEffectDecrease;
	public bool TextStartEffect;
	
	public float MaxScale;
	public float Speed;
	// Use this for initialization
	void Start () {
	TextEffectIncrease = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	if(TextStartEffect){
	   if (this.gameObject.transform.localScale.x <= 1){
			TextEffectIncrease = true;
			TextEffectDecrease = false;
			
	}
		
		 if (this.gameObject.transform.localScale.x >= MaxScale){
			TextEffectDecrease = true;
			TextEffectIncrease = false;
			
		}
		
	// Each frame adds Speed times the fixed step, not the frame time, to x and y, so the pulse
	// speed follows the frame rate. For example, Speed 1 with a 0.02 s step grows by 0.02 per
	// frame, taking 10 frames to go from 1 to a MaxScale of 1.2. x can overshoot a limit by one
	// step before direction flips.
	if(TextEffectIncrease) {
		
		this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x + Speed*Time.fixedDeltaTime, 
		this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z); 
			this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,
			this.gameObject.transform.localScale.y + Speed*Time.fixedDeltaTime, this.gameObject.transform.localScale.z);
		
		}
		
		if(TextEffectDecrease) {
		
		this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x - Speed*Time.fixedDeltaTime, 
		this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z); 
			this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x, 
			this.gameObject.transform.localScale.y - Speed*Time.fixedDeltaTime, this.gameObject.transform.localScale.z);
			
			
		}
		}
	}
}
