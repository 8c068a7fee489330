/*
 * Paints this object's renderer with one of twenty-four FightArena textures, chosen by the kit
 * index KitFightArena. The index comes from the Inspector or from the remote MyOnlineKit call.
 * Start reads it only once, so the index must be in place before Start runs. The other kit indices
 * and texture sets are held as serialized slots.
 */
using System;
using UnityEngine;

[Serializable]
public class KitsP1Offline : MonoBehaviour
{
	/// <summary>
	/// Kit index for FightArena. Start expects a value from 0 to 23, matching Kit0FightArena to
	/// Kit23FightArena; any other value leaves the material's texture as it was.
	/// </summary>
	public int KitFightArena;
	public int KitDangerBridge;
	public int KitOlympicRace;
	public int KitCaptureTheFlag;
	public int KitCannonWar;
	public int KitBomberChallenge;
	public int KitSoccerFunny;
	/// <summary>
	/// Start fills this with GetComponent, so anything assigned in the Inspector is replaced, and
	/// the object needs a Renderer.
	/// </summary>
	public Renderer ThisMaterial;
	/// <summary>
	/// Each slot is picked by the number in its name: Kit7FightArena is shown when KitFightArena is
	/// 7.
	/// </summary>
	public Texture Kit0FightArena;
	public Texture Kit1FightArena;
	public Texture Kit2FightArena;
	public Texture Kit3FightArena;
	public Texture Kit4FightArena;
	public Texture Kit5FightArena;
	public Texture Kit6FightArena;
	public Texture Kit7FightArena;
	public Texture Kit8FightArena;
	public Texture Kit9FightArena;
	public Texture Kit10FightArena;
	public Texture Kit11FightArena;
	public Texture Kit12FightArena;
	public Texture Kit13FightArena;
	public Texture Kit14FightArena;
	public Texture Kit15FightArena;
	public Texture Kit16FightArena;
	public Texture Kit17FightArena;
	public Texture Kit18FightArena;
	public Texture Kit19FightArena;
	public Texture Kit20FightArena;
	public Texture Kit21FightArena;
	public Texture Kit22FightArena;
	public Texture Kit23FightArena;
	/// <summary>
	/// From here on, each set has sixteen slots, Kit0 to Kit15, against twenty-four for FightArena.
	/// </summary>
	public Texture Kit0DangerBridge;
	public Texture Kit1DangerBridge;
	public Texture Kit2DangerBridge;
	public Texture Kit3DangerBridge;
	public Texture Kit4DangerBridge;
	public Texture Kit5DangerBridge;
	public Texture Kit6DangerBridge;
	public Texture Kit7DangerBridge;
	public Texture Kit8DangerBridge;
	public Texture Kit9DangerBridge;
	public Texture Kit10DangerBridge;
	public Texture Kit11DangerBridge;
	public Texture Kit12DangerBridge;
	public Texture Kit13DangerBridge;
	public Texture Kit14DangerBridge;
	public Texture Kit15DangerBridge;
	public Texture Kit0OlympicRace;
	public Texture Kit1OlympicRace;
	public Texture Kit2OlympicRace;
	public Texture Kit3OlympicRace;
	public Texture Kit4OlympicRace;
	public Texture Kit5OlympicRace;
	public Texture Kit6OlympicRace;
	public Texture Kit7OlympicRace;
	public Texture Kit8OlympicRace;
	public Texture Kit9OlympicRace;
	public Texture Kit10OlympicRace;
	public Texture Kit11OlympicRace;
	public Texture Kit12OlympicRace;
	public Texture Kit13OlympicRace;
	public Texture Kit14OlympicRace;
	public Texture Kit15OlympicRace;
	public Texture Kit0CaptureTheFlag;
	public Texture Kit1CaptureTheFlag;
	public Texture Kit2CaptureTheFlag;
	public Texture Kit3CaptureTheFlag;
	public Texture Kit4CaptureTheFlag;
	public Texture Kit5CaptureTheFlag;
	public Texture Kit6CaptureTheFlag;
	public Texture Kit7CaptureTheFlag;
	public Texture Kit8CaptureTheFlag;
	public Texture Kit9CaptureTheFlag;
	public Texture Kit10CaptureTheFlag;
	public Texture Kit11CaptureTheFlag;
	public Texture Kit12CaptureTheFlag;
	public Texture Kit13CaptureTheFlag;
	public Texture Kit14CaptureTheFlag;
	public Texture Kit15CaptureTheFlag;
	public Texture Kit0CannonWar;
	public Texture Kit1CannonWar;
	public Texture Kit2CannonWar;
	public Texture Kit3CannonWar;
	public Texture Kit4CannonWar;
	public Texture Kit5CannonWar;
	public Texture Kit6CannonWar;
	public Texture Kit7CannonWar;
	public Texture Kit8CannonWar;
	public Texture Kit9CannonWar;
	public Texture Kit10CannonWar;
	public Texture Kit11CannonWar;
	public Texture Kit12CannonWar;
	public Texture Kit13CannonWar;
	public Texture Kit14CannonWar;
	public Texture Kit15CannonWar;
	public Texture Kit0BomberChallenge;
	public Texture Kit1BomberChallenge;
	public Texture Kit2BomberChallenge;
	public Texture Kit3BomberChallenge;
	public Texture Kit4BomberChallenge;
	public Texture Kit5BomberChallenge;
	public Texture Kit6BomberChallenge;
	public Texture Kit7BomberChallenge;
	public Texture Kit8BomberChallenge;
	public Texture Kit9BomberChallenge;
	public Texture Kit10BomberChallenge;
	public Texture Kit11BomberChallenge;
	public Texture Kit12BomberChallenge;
	public Texture Kit13BomberChallenge;
	public Texture Kit14BomberChallenge;
	public Texture Kit15BomberChallenge;
	public Texture Kit0SoccerFunny;
	public Texture Kit1SoccerFunny;
	public Texture Kit2SoccerFunny;
	public Texture Kit3SoccerFunny;
	public Texture Kit4SoccerFunny;
	public Texture Kit5SoccerFunny;
	public Texture Kit6SoccerFunny;
	public Texture Kit7SoccerFunny;
	public Texture Kit8SoccerFunny;
	public Texture Kit9SoccerFunny;
	public Texture Kit10SoccerFunny;
	public Texture Kit11SoccerFunny;
	public Texture Kit12SoccerFunny;
	public Texture Kit13SoccerFunny;
	public Texture Kit14SoccerFunny;
	public Texture Kit15SoccerFunny;

	public virtual void Start()
	{
		// The assignments below read material on this Renderer, which gives it its own material
		// instance, so the texture change does not reach other objects that share the original
		// material.
		ThisMaterial = GetComponent<Renderer>();

		// These are independent checks rather than else-if, and the index equals at most one
		// value, so exactly one assignment runs for 0 to 23. For example, 12 matches only the
		// twelve check and applies Kit12FightArena, while 24 or -1 matches none.
		if(KitFightArena == 0)
			ThisMaterial.material.mainTexture = Kit0FightArena;

		if(KitFightArena == 1)
			ThisMaterial.material.mainTexture = Kit1FightArena;

		if(KitFightArena == 2)
			ThisMaterial.material.mainTexture = Kit2FightArena;

		if(KitFightArena == 3)
			ThisMaterial.material.mainTexture = Kit3FightArena;

		if(KitFightArena == 4)
			ThisMaterial.material.mainTexture = Kit4FightArena;

		if(KitFightArena == 5)
			ThisMaterial.material.mainTexture = Kit5FightArena;

		if(KitFightArena == 6)
			ThisMaterial.material.mainTexture = Kit6FightArena;

		if(KitFightArena == 7)
			ThisMaterial.material.mainTexture = Kit7FightArena;

		if(KitFightArena == 8)
			ThisMaterial.material.mainTexture = Kit8FightArena;

		if(KitFightArena == 9)
			ThisMaterial.material.mainTexture = Kit9FightArena;

		if(KitFightArena == 10)
			ThisMaterial.material.mainTexture = Kit10FightArena;

		if(KitFightArena == 11)
			ThisMaterial.material.mainTexture = Kit11FightArena;

		if(KitFightArena == 12)
			ThisMaterial.material.mainTexture = Kit12FightArena;

		if(KitFightArena == 13)
			ThisMaterial.material.mainTexture = Kit13FightArena;

		if(KitFightArena == 14)
			ThisMaterial.material.mainTexture = Kit14FightArena;

		if(KitFightArena == 15)
			ThisMaterial.material.mainTexture = Kit15FightArena;

		if(KitFightArena == 16)
			ThisMaterial.material.mainTexture = Kit16FightArena;

		if(KitFightArena == 17)
			ThisMaterial.material.mainTexture = Kit17FightArena;

		if(KitFightArena == 18)
			ThisMaterial.material.mainTexture = Kit18FightArena;

		if(KitFightArena == 19)
			ThisMaterial.material.mainTexture = Kit19FightArena;

		if(KitFightArena == 20)
			ThisMaterial.material.mainTexture = Kit20FightArena;

		if(KitFightArena == 21)
			ThisMaterial.material.mainTexture = Kit21FightArena;

		if(KitFightArena == 22)
			ThisMaterial.material.mainTexture = Kit22FightArena;

		if(KitFightArena == 23)
			ThisMaterial.material.mainTexture = Kit23FightArena;
	}
	
	/// <summary>
	/// Marks the method for Unity's legacy networking, so a remote peer can call it by name.
	/// </summary>
	[RPC]
	public virtual void MyOnlineKit(int NewKitFightArena)
	{
		// Only stores the number; Start is what applies it, so a call that arrives after Start
		// leaves the texture as it was.
		KitFightArena = NewKitFightArena;
	}
}
