using UnityEngine;
using System.Collections;

/// <summary>
/// One arm of a bomb's explosion (Bomb/ExplosionRange/ExplosionRange1..4). The player who makes
/// the bomb sets MaxRange from the profile's range (BomberChallengeP1..P4.MyBombRange); a player
/// the explosion touches within MaxRange of the bomb loses a life.
/// </summary>
[System.Serializable]
public class BombRange : MonoBehaviour
{
	public int MaxRange;

	public void OnTriggerEnter (Collider Col)
	{
		// The reach is measured on the ground from the bomb, the arm's grandparent.
		Vector3 Distancia = Col.transform.position - transform.parent.parent.position;
		Distancia.y = 0;
		if (Distancia.magnitude > MaxRange)
			return;

		// Each peer takes the life on its own copy; the owner sends it on when it reaches 0.
		if (Col.GetComponent<BomberChallengeP1>())
			BomberChallengeP1.Life -= 1;
		if (Col.GetComponent<BomberChallengeP2>())
			BomberChallengeP2.Life -= 1;
		if (Col.GetComponent<BomberChallengeP3>())
			BomberChallengeP3.Life -= 1;
		if (Col.GetComponent<BomberChallengeP4>())
			BomberChallengeP4.Life -= 1;
	}
}
