/*
 * Drives a repeating force cycle on the BoteInflavel object and the BolaPraia through BolaPraia8
 * objects once they enter this object's trigger collider. OnTriggerEnter applies a heavy drag and
 * starts an object's first cycle, guarded by that object's Bool flag. Each coroutine lowers the
 * drag, sets the Bool, raises the y component of the object's ConstantForce to a lift value, drops
 * it to a rest value, and finally sets the object's Flutue flag. FixedUpdate clears any set Flutue
 * flag and starts the matching coroutine again, so the cycle repeats about every two seconds.
 * FixedUpdate also refreshes the object references that the coroutines and the trigger handler
 * read.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class WaterBounce : MonoBehaviour
{
	/// <summary>
	/// Set true by each object's coroutine on its first run; once true, OnTriggerEnter ignores that
	/// object, and nothing in this class sets it back to false.
	/// </summary>
	public Boolean BoteInflavelBool;
	public Boolean BolaPraiaAguaBool;
	public Boolean BolaPraia2AguaBool;
	public Boolean BolaPraia3AguaBool;
	public Boolean BolaPraia4AguaBool;
	public Boolean BolaPraia5AguaBool;
	public Boolean BolaPraia6AguaBool;
	public Boolean BolaPraia7AguaBool;
	public Boolean BolaPraia8AguaBool;
	/// <summary>
	/// Set at the end of each coroutine cycle and polled by FixedUpdate, which clears it and
	/// restarts the cycle; the coroutines also clear it near their start.
	/// </summary>
	public Boolean BoteInflavelFlutue;
	public Boolean BolaPraiaAguaFlutue;
	public Boolean BolaPraia2AguaFlutue;
	public Boolean BolaPraia3AguaFlutue;
	public Boolean BolaPraia4AguaFlutue;
	public Boolean BolaPraia5AguaFlutue;
	public Boolean BolaPraia6AguaFlutue;
	public Boolean BolaPraia7AguaFlutue;
	public Boolean BolaPraia8AguaFlutue;
	/// <summary>
	/// References used by the coroutines and by OnTriggerEnter; FixedUpdate refreshes them each
	/// physics step, and a failed lookup leaves the previous reference in place rather than nulling
	/// it.
	/// </summary>
	public GameObject BoteInflavel;
	public GameObject BolaPraia;
	public GameObject BolaPraia2;
	public GameObject BolaPraia3;
	public GameObject BolaPraia4;
	public GameObject BolaPraia5;
	public GameObject BolaPraia6;
	public GameObject BolaPraia7;
	public GameObject BolaPraia8;
	
	/// <summary>
	/// Runs every physics step: it first resolves the nine references again, then restarts any
	/// cycle whose Flutue flag is set.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// BoteInflavel is found by object name while every BolaPraia object is found by tag; each
		// lookup runs twice, once for the test and once for the assignment.
		if (GameObject.Find("BoteInflavel")) BoteInflavel = GameObject.Find("BoteInflavel");
		if (GameObject.FindGameObjectWithTag("BolaPraia")) BolaPraia = GameObject.FindGameObjectWithTag("BolaPraia");
		if (GameObject.FindGameObjectWithTag("BolaPraia2")) BolaPraia2 = GameObject.FindGameObjectWithTag("BolaPraia2");
		if (GameObject.FindGameObjectWithTag("BolaPraia3")) BolaPraia3 = GameObject.FindGameObjectWithTag("BolaPraia3");
		if (GameObject.FindGameObjectWithTag("BolaPraia4")) BolaPraia4 = GameObject.FindGameObjectWithTag("BolaPraia4");
		if (GameObject.FindGameObjectWithTag("BolaPraia5")) BolaPraia5 = GameObject.FindGameObjectWithTag("BolaPraia5");
		if (GameObject.FindGameObjectWithTag("BolaPraia6")) BolaPraia6 = GameObject.FindGameObjectWithTag("BolaPraia6");
		if (GameObject.FindGameObjectWithTag("BolaPraia7")) BolaPraia7 = GameObject.FindGameObjectWithTag("BolaPraia7");
		if (GameObject.FindGameObjectWithTag("BolaPraia8")) BolaPraia8 = GameObject.FindGameObjectWithTag("BolaPraia8");
		// Each Flutue flag is cleared here before its coroutine starts, so a set flag starts only
		// one new cycle and cycles do not overlap.
		if (BoteInflavelFlutue) { BoteInflavelFlutue = false; StartCoroutine(BoteInflavelAgua()); }
		if (BolaPraiaAguaFlutue) { BolaPraiaAguaFlutue = false; StartCoroutine(BolaPraiaAgua()); }
		if (BolaPraia2AguaFlutue) { BolaPraia2AguaFlutue = false; StartCoroutine(BolaPraia2Agua()); }
		if (BolaPraia3AguaFlutue) { BolaPraia3AguaFlutue = false; StartCoroutine(BolaPraia3Agua()); }
		if (BolaPraia4AguaFlutue) { BolaPraia4AguaFlutue = false; StartCoroutine(BolaPraia4Agua()); }
		if (BolaPraia5AguaFlutue) { BolaPraia5AguaFlutue = false; StartCoroutine(BolaPraia5Agua()); }
		if (BolaPraia6AguaFlutue) { BolaPraia6AguaFlutue = false; StartCoroutine(BolaPraia6Agua()); }
		if (BolaPraia7AguaFlutue) { BolaPraia7AguaFlutue = false; StartCoroutine(BolaPraia7Agua()); }
		if (BolaPraia8AguaFlutue) { BolaPraia8AguaFlutue = false; StartCoroutine(BolaPraia8Agua()); }
	}
	
	/// <summary>
	/// Starts an object's first cycle when it enters the trigger. The colliding object is matched
	/// by name or tag, but the drag and the coroutine act on the stored field, which FixedUpdate
	/// must already have filled, or this throws on a null reference.
	/// </summary>
	public virtual void OnTriggerEnter(Collider Col)
	{
		if (!BoteInflavelBool && Col.gameObject.name == "BoteInflavel")
		{
			// Drag 500 holds the object almost still during the coroutine's short first wait,
			// after which the coroutine drops it to 1.5.
			BoteInflavel.rigidbody.drag = 500;
			StartCoroutine(BoteInflavelAgua());
		}
		if (!BolaPraiaAguaBool && Col.gameObject.tag == "BolaPraia")
		{
			// BolaPraia gets the same entry drag of 500 as BoteInflavel.
			BolaPraia.rigidbody.drag = 500;
			StartCoroutine(BolaPraiaAgua());
		}
		if (Col.gameObject.tag == "BolaPraia2" && !BolaPraia2AguaBool)
		{
			// BolaPraia2 through BolaPraia8 get drag 95 on entry instead of 500.
			BolaPraia2.rigidbody.drag = 95;
			StartCoroutine(BolaPraia2Agua());
		}
		if (Col.gameObject.tag == "BolaPraia3" && !BolaPraia3AguaBool)
		{
			BolaPraia3.rigidbody.drag = 95;
			StartCoroutine(BolaPraia3Agua());
		}
		if (Col.gameObject.tag == "BolaPraia4" && !BolaPraia4AguaBool)
		{
			BolaPraia4.rigidbody.drag = 95;
			StartCoroutine(BolaPraia4Agua());
		}
		if (Col.gameObject.tag == "BolaPraia5" && !BolaPraia5AguaBool)
		{
			BolaPraia5.rigidbody.drag = 95;
			StartCoroutine(BolaPraia5Agua());
		}
		if (Col.gameObject.tag == "BolaPraia6" && !BolaPraia6AguaBool)
		{
			BolaPraia6.rigidbody.drag = 95;
			StartCoroutine(BolaPraia6Agua());
		}
		if (Col.gameObject.tag == "BolaPraia7" && !BolaPraia7AguaBool)
		{
			BolaPraia7.rigidbody.drag = 95;
			StartCoroutine(BolaPraia7Agua());
		}
		if (Col.gameObject.tag == "BolaPraia8" && !BolaPraia8AguaBool)
		{
			BolaPraia8.rigidbody.drag = 95;
			StartCoroutine(BolaPraia8Agua());
		}
	}
	
	/// <summary>
	/// Runs one cycle for BoteInflavel; the BolaPraia coroutines follow the same steps with their
	/// own constants. It needs a Rigidbody and a ConstantForce on the object, and it changes only
	/// the force's y component, so x and z are kept. Timeline: a 0.01 s wait, 0.98 s of lift, 1 s
	/// at rest, then the Flutue flag is set, about 1.99 s before FixedUpdate restarts it.
	/// </summary>
	public virtual IEnumerator BoteInflavelAgua()
	{
		yield return new WaitForSeconds(0.01f);
		// Replaces the entry drag; every repeat cycle also resets the drag to this value.
		BoteInflavel.rigidbody.drag = 1.5f;
		BoteInflavelFlutue = false;
		BoteInflavelBool = true;
		// Lift value; in this coroutine the y force then falls from 10.478 to 9.582, a drop of
		// 0.896.
		var liftY = 10.478f;
		// Vector3 is a struct, so the force is copied, edited and written back, because assigning
		// to force.y directly on the property would not compile.
		Vector3 liftCurrent = BoteInflavel.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BoteInflavel.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.582f;
		Vector3 restCurrent = BoteInflavel.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BoteInflavel.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		// Signals FixedUpdate to start the next cycle on its next physics step.
		BoteInflavelFlutue = true;
	}
	
	public virtual IEnumerator BolaPraiaAgua()
	{
		yield return new WaitForSeconds(0.01f);
		BolaPraia.rigidbody.drag = 1.5f;
		BolaPraiaAguaFlutue = false;
		BolaPraiaAguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		// BolaPraia rests at 9.182, below BoteInflavel's 9.582, so its y force drops by 1.296
		// after the lift.
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraiaAguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia2Agua()
	{
		yield return new WaitForSeconds(0.01f);
		// BolaPraia2 uses drag 1.6 after entry, where the other coroutines use 1.5.
		BolaPraia2.rigidbody.drag = 1.6f;
		BolaPraia2AguaFlutue = false;
		BolaPraia2AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia2.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia2.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia2.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia2.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia2AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia3Agua()
	{
		// BolaPraia3 through BolaPraia8 wait 0.02 s instead of 0.01 s, so their cycle takes 0.02 +
		// 0.98 + 1 = 2.00 s.
		yield return new WaitForSeconds(0.02f);
		BolaPraia3.rigidbody.drag = 1.5f;
		BolaPraia3AguaFlutue = false;
		BolaPraia3AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia3.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia3.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia3.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia3.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia3AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia4Agua()
	{
		// Same steps and constants as BolaPraia3Agua, applied to BolaPraia4.
		yield return new WaitForSeconds(0.02f);
		BolaPraia4.rigidbody.drag = 1.5f;
		BolaPraia4AguaFlutue = false;
		BolaPraia4AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia4.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia4.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia4.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia4.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia4AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia5Agua()
	{
		yield return new WaitForSeconds(0.02f);
		BolaPraia5.rigidbody.drag = 1.5f;
		BolaPraia5AguaFlutue = false;
		BolaPraia5AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia5.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia5.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia5.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia5.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia5AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia6Agua()
	{
		// BolaPraia6 follows the same 0.02 s wait, drag 1.5, lift 10.478 and rest 9.182 sequence.
		yield return new WaitForSeconds(0.02f);
		BolaPraia6.rigidbody.drag = 1.5f;
		BolaPraia6AguaFlutue = false;
		BolaPraia6AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia6.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia6.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia6.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia6.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia6AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia7Agua()
	{
		yield return new WaitForSeconds(0.02f);
		BolaPraia7.rigidbody.drag = 1.5f;
		BolaPraia7AguaFlutue = false;
		BolaPraia7AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia7.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia7.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia7.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia7.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		BolaPraia7AguaFlutue = true;
	}
	
	public virtual IEnumerator BolaPraia8Agua()
	{
		// BolaPraia8's cycle matches BolaPraia3 through BolaPraia7: a 0.02 s wait, lift 10.478 for
		// 0.98 s, then rest 9.182 for 1 s.
		yield return new WaitForSeconds(0.02f);
		BolaPraia8.rigidbody.drag = 1.5f;
		BolaPraia8AguaFlutue = false;
		BolaPraia8AguaBool = true;
		var liftY = 10.478f;
		Vector3 liftCurrent = BolaPraia8.rigidbody.GetComponent<ConstantForce>().force;
		var liftForce = liftCurrent;
		liftForce.y = liftY;
		BolaPraia8.rigidbody.GetComponent<ConstantForce>().force = liftForce;
		yield return new WaitForSeconds(0.98f);
		var restY = 9.182f;
		Vector3 restCurrent = BolaPraia8.rigidbody.GetComponent<ConstantForce>().force;
		var restForce = restCurrent;
		restForce.y = restY;
		BolaPraia8.rigidbody.GetComponent<ConstantForce>().force = restForce;
		yield return new WaitForSeconds(1);
		// Setting this flag hands control back to FixedUpdate, which clears it and starts
		// BolaPraia8Agua again.
		BolaPraia8AguaFlutue = true;
	}
	
	public virtual void Main()
	{
	}
}
