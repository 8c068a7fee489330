/*
 * Moves PrincipalObject 168 units along negative x, 0.1 s after Player1 enters this trigger.
 * CallChangePositionOneTime ignores further entries until 0.2 s after the move.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MoveObjects : MonoBehaviour
{
	public bool CallChangePositionOneTime;

	public float AtualPositionX;

	public GameObject PrincipalObject;

	public int DefaltuValueAddPosition;

	public GameObject Player1;

	public MoveObjects()
	{
		this.DefaltuValueAddPosition = 168;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Player1 is looked up through Main on the first trigger if neither the inspector nor
	/// anything else has set it.
	/// </summary>
	public virtual void OnTriggerEnter(Collider Col)
	{
		if (this.Player1 == null)
		{
			this.Main();
		}
		if (Col.gameObject == this.Player1)
		{
			if (!this.CallChangePositionOneTime)
			{
				this.CallChangePositionOneTime = true;
				this.AtualPositionX = this.PrincipalObject.transform.position.x;
				base.StartCoroutine(this.ChangePosition());
			}
		}
	}

	public virtual IEnumerator ChangePosition()
	{
		yield return new WaitForSeconds(0.1f);
		Vector3 position = this.PrincipalObject.transform.position;
		// Example: with 500 captured at entry and the default 168, the new x is 332.
		position.x = this.AtualPositionX - (float)this.DefaltuValueAddPosition;
		this.PrincipalObject.transform.position = position;
		yield return new WaitForSeconds(0.2f);
		this.CallChangePositionOneTime = false;
		yield break;
	}

	public virtual void Main()
	{
		// Finds the player clone by name. If it does not exist yet, Player1 stays null and the
		// lookup repeats on the next trigger.
		this.Player1 = GameObject.Find("PlayerP1(Clone)");
	}
}
