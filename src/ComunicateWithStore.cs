/*
 * Each physics step, copies integer ownership values from static fields on ComunicateWithJS into
 * private ints, then turns each into a public static bool that any script can read without a
 * reference to this component. Because the GameObject survives scene loads, the flags keep
 * refreshing after scene changes. A value of zero becomes false and any other value becomes true,
 * while UnlockedGameOwned is passed through as an int with no bool form.
 */
using UnityEngine;
using Soomla.Store.Example;

 [System.Serializable] public class ComunicateWithStore : MonoBehaviour 
 {
 	public ComunicateWithJS csScript;
    
    /// <summary>
    /// Static, so it is shared by all instances and is rewritten from UnlockedGameOwnedStatic every
    /// fixed step.
    /// </summary>
    public static int UnlockedGameOwned;
 	/// <summary>
 	/// Staging copies of the JS-side values; the kit numbers covered are 4 to 10 and 14 to 21.
 	/// </summary>
 	private	int OLYKIT4Owned;
 	private	int OLYKIT5Owned;
 	private	int OLYKIT6Owned;
 	private	int OLYKIT7Owned;
 	private	int OLYKIT8Owned;
 	private	int OLYKIT9Owned;
 	private	int OLYKIT10Owned;
 	private	int OLYKIT14Owned;
 	private	int OLYKIT15Owned;
 	private	int OLYKIT16Owned;
 	private	int OLYKIT17Owned;
 	private	int OLYKIT18Owned;
 	private	int OLYKIT19Owned; 	
 	private	int OLYKIT20Owned;
 	private	int OLYKIT21Owned;

 	
 	/// <summary>
 	/// These read false until the first FixedUpdate has run, so scripts that read them earlier see
 	/// "not owned".
 	/// </summary>
 	public static bool OLYKIT4OwnedBool; 	
 	public static bool OLYKIT5OwnedBool; 	
 	public static bool OLYKIT6OwnedBool; 	
 	public static bool OLYKIT7OwnedBool; 	
 	public static bool OLYKIT8OwnedBool;
 	public static bool OLYKIT9OwnedBool;
 	public static bool OLYKIT10OwnedBool;
 	public static bool OLYKIT14OwnedBool;
 	public static bool OLYKIT15OwnedBool;
 	public static bool OLYKIT16OwnedBool;
 	public static bool OLYKIT17OwnedBool;
 	public static bool OLYKIT18OwnedBool;
 	public static bool OLYKIT19OwnedBool;
 	public static bool OLYKIT20OwnedBool;
 	public static bool OLYKIT21OwnedBool;
	
	public void	Awake ()
	{
		// Keeps this object, and so the refresh loop, alive across scene loads; without it the
		// flags would freeze at their last values when the scene changes.
		DontDestroyOnLoad (transform.gameObject);
	}	
    
    /// <summary>
    /// Runs on the fixed timestep, so a change on the JS side shows in the bools at most one
    /// physics step later.
    /// </summary>
    public void FixedUpdate () 
    {
    	// Looks the component up by its type name on the same GameObject; the values below come
    	// from static fields, so they do not depend on this reference.
    	csScript = (ComunicateWithJS) GetComponent("ComunicateWithJS");
    	
    	UnlockedGameOwned = ComunicateWithJS.UnlockedGameOwnedStatic;
    	OLYKIT4Owned = ComunicateWithJS.OLYKIT4OwnedStatic;
    	OLYKIT5Owned = ComunicateWithJS.OLYKIT5OwnedStatic;
    	OLYKIT6Owned = ComunicateWithJS.OLYKIT6OwnedStatic;
    	OLYKIT7Owned = ComunicateWithJS.OLYKIT7OwnedStatic;
    	OLYKIT8Owned = ComunicateWithJS.OLYKIT8OwnedStatic;
    	OLYKIT9Owned = ComunicateWithJS.OLYKIT9OwnedStatic;
    	OLYKIT10Owned = ComunicateWithJS.OLYKIT10OwnedStatic;
    	OLYKIT14Owned = ComunicateWithJS.OLYKIT14OwnedStatic;
    	OLYKIT15Owned = ComunicateWithJS.OLYKIT15OwnedStatic;
    	OLYKIT16Owned = ComunicateWithJS.OLYKIT16OwnedStatic;
    	OLYKIT17Owned = ComunicateWithJS.OLYKIT17OwnedStatic;
    	OLYKIT18Owned = ComunicateWithJS.OLYKIT18OwnedStatic;
    	OLYKIT19Owned = ComunicateWithJS.OLYKIT19OwnedStatic;
    	OLYKIT20Owned = ComunicateWithJS.OLYKIT20OwnedStatic;
    	OLYKIT21Owned = ComunicateWithJS.OLYKIT21OwnedStatic;

 		// Zero maps to false and anything else to true, so for example OLYKIT4OwnedStatic of 1, 2
 		// or -1 all give OLYKIT4OwnedBool = true.
 		if(OLYKIT4Owned == 0) OLYKIT4OwnedBool = false; else OLYKIT4OwnedBool = true;
 		if(OLYKIT5Owned == 0) OLYKIT5OwnedBool = false; else OLYKIT5OwnedBool = true;
 		if(OLYKIT6Owned == 0) OLYKIT6OwnedBool = false; else OLYKIT6OwnedBool = true;
 		if(OLYKIT7Owned == 0) OLYKIT7OwnedBool = false; else OLYKIT7OwnedBool = true; 
 		if(OLYKIT8Owned == 0) OLYKIT8OwnedBool = false; else OLYKIT8OwnedBool = true;
 		if(OLYKIT9Owned == 0) OLYKIT9OwnedBool = false; else OLYKIT9OwnedBool = true;
 		if(OLYKIT10Owned == 0) OLYKIT10OwnedBool = false; else OLYKIT10OwnedBool = true;
 		if(OLYKIT14Owned == 0) OLYKIT14OwnedBool = false; else OLYKIT14OwnedBool = true;
 		if(OLYKIT15Owned == 0) OLYKIT15OwnedBool = false; else OLYKIT15OwnedBool = true;
 		if(OLYKIT16Owned == 0) OLYKIT16OwnedBool = false; else OLYKIT16OwnedBool = true;
 		if(OLYKIT17Owned == 0) OLYKIT17OwnedBool = false; else OLYKIT17OwnedBool = true;
 		if(OLYKIT18Owned == 0) OLYKIT18OwnedBool = false; else OLYKIT18OwnedBool = true;
 		if(OLYKIT19Owned == 0) OLYKIT19OwnedBool = false; else OLYKIT19OwnedBool = true;
 		if(OLYKIT20Owned == 0) OLYKIT20OwnedBool = false; else OLYKIT20OwnedBool = true;
 		if(OLYKIT21Owned == 0) OLYKIT21OwnedBool = false; else OLYKIT21OwnedBool = true; 	 		 		

    }	
 }
