/*
 * Shows a splash effect where certain objects enter this trigger. Once a five-second warm-up has
 * passed, an entering collider whose name is in one of ten name lists turns on that list's effect
 * object and moves the effect to the collider. It then starts, by string name, the matching
 * coroutine, which hides the effect five seconds later. Each effect field is paired with one name
 * list and one coroutine, from MyCoroutine to MyCoroutine10.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class DABWaterEffect : MonoBehaviour
{
	/// <summary>
	/// This stays false for the first five seconds, so triggers that fire while the scene settles
	/// only log a name.
	/// </summary>
	public bool LiberarScript = false;
	public GameObject WaterEffectGO;
	public GameObject WaterEffect2GO;
	public GameObject WaterEffect3GO;
	public GameObject WaterEffect4GO;
	public GameObject WaterEffect5GO;
	public GameObject WaterEffect6GO;
	public GameObject WaterEffect7GO;
	public GameObject WaterEffect8GO;
	public GameObject WaterEffect9GO;
	public GameObject WaterEffect10GO;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the wait does not hold up other start-up.
	/// </summary>
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(5);
		LiberarScript = true;
	}
	
	public void OnTriggerEnter ( Collider Col  )  
	{
		// The name is logged for every entering object, including those that arrive before
		// LiberarScript is set.
		print(Col.gameObject.name);
		if(LiberarScript)
		{
			// Names are compared exactly, and Unity appends (Clone) to instantiated prefabs, so
			// the players match only as spawned copies. The names in all lists differ, so a
			// collider matches at most one effect.
			if(Col.gameObject.name == "PlayerP1(Clone)") { WaterEffectGO.SetActive(true); WaterEffectGO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine"); }
			if(Col.gameObject.name == "PlayerP2(Clone)") { WaterEffect2GO.SetActive(true); WaterEffect2GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine2");}
			// Ball and die objects share effects in pairs, and from the seventh effect on a Box
			// name joins each list.
			if(Col.gameObject.name == "BolaPraiaUltra" || Col.gameObject.name == "DadoUltra") { WaterEffect3GO.SetActive(true); WaterEffect3GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine3"); }
			if(Col.gameObject.name == "BolaPraia2Ultra" || Col.gameObject.name == "Dado2Ultra") { WaterEffect4GO.SetActive(true); WaterEffect4GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine4"); }
			if(Col.gameObject.name == "BolaPraia3Ultra" || Col.gameObject.name == "Dado3Ultra") { WaterEffect5GO.SetActive(true); WaterEffect5GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine5"); }
			if(Col.gameObject.name == "BolaPraia4Ultra" || Col.gameObject.name == "Dado4Ultra") { WaterEffect6GO.SetActive(true); WaterEffect6GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine6"); }
			if(Col.gameObject.name == "BolaPraia5Ultra" || Col.gameObject.name == "Dado5Ultra"  || Col.gameObject.name == "Box5") { WaterEffect7GO.SetActive(true); WaterEffect7GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine7"); }
			if(Col.gameObject.name == "BolaPraia6Ultra" || Col.gameObject.name == "Dado6Ultra" || Col.gameObject.name == "Box6") { WaterEffect8GO.SetActive(true); WaterEffect8GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine8"); }
			if(Col.gameObject.name == "BolaPraia7Ultra" || Col.gameObject.name == "Dado7Ultra" || Col.gameObject.name == "Box7") { WaterEffect9GO.SetActive(true); WaterEffect9GO.transform.position = Col.transform.localPosition; StartCoroutine("MyCoroutine9"); }
			if(Col.gameObject.name == "BolaPraia8Ultra" || Col.gameObject.name == "Dado8Ultra" || Col.gameObject.name == "Box8") { WaterEffect10GO.SetActive(true); WaterEffect10GO.transform.position = Col.transform.localPosition;  StartCoroutine("MyCoroutine10");}
		}
	}
	
	/// <summary>
	/// These coroutines are started by string, so renaming one stops its effect from being hidden.
	/// A repeat hit within five seconds starts another coroutine, and the earlier one still hides
	/// the effect five seconds after the first hit.
	/// </summary>
	public IEnumerator MyCoroutine ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffectGO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine2 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect2GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine3 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect3GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine4 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect4GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine5 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect5GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine6 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect6GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine7 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect7GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine8 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect8GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine9 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect9GO.SetActive(false);
	}
	
	public IEnumerator MyCoroutine10 ()
	{	
		yield return new WaitForSeconds(5);
		WaterEffect10GO.SetActive(false);
	}
}
