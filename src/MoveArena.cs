/*
 * Moves the arena forward when the player clone enters this trigger. After 0.1 s, PrincipalObject
 * goes 1470 units along negative x from its position at entry, RioGO 700 and SkyBox 800 from their
 * current positions. FinalGO is placed 371 units beyond PrincipalObject's new x.
 * CallChangePositionOneTime ignores further entries until 0.2 s after the move.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MoveArena : MonoBehaviour
{
	public bool CallChangePositionOneTime;

	public float AtualPositionX;

	public GameObject PrincipalObject;

	public GameObject RioGO;

	public GameObject SkyBox;

	public GameObject FinalGO;

	public int DefaltuValueAddPosition;

	public MoveArena()
	{
		this.DefaltuValueAddPosition = 1470;
	}

	public virtual void OnTriggerEnter(Collider Col)
	{
		if (Col.gameObject.name == "PlayerP1(Clone)")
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
		Vector3 principalPosition = this.PrincipalObject.transform.position;
		// Uses the x captured at entry, not after the wait. Example: an entry at x 0 puts
		// PrincipalObject at -1470 and FinalGO at -1841.
		principalPosition.x = this.AtualPositionX - (float)this.DefaltuValueAddPosition;
		this.PrincipalObject.transform.position = principalPosition;
		Vector3 rioPosition = this.RioGO.transform.position;
		rioPosition.x = this.RioGO.transform.position.x - 700f;
		this.RioGO.transform.position = rioPosition;
		Vector3 skyBoxPosition = this.SkyBox.transform.position;
		skyBoxPosition.x = this.SkyBox.transform.position.x - 800f;
		this.SkyBox.transform.position = skyBoxPosition;
		float finalX = this.PrincipalObject.transform.position.x - 371f;
		Vector3 finalPosition = this.FinalGO.transform.position;
		finalPosition.x = finalX;
		this.FinalGO.transform.position = finalPosition;
		yield return new WaitForSeconds(0.2f);
		this.CallChangePositionOneTime = false;
		yield break;
	}
}
