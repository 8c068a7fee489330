/*
 * Gives a networked player the kit it picked. The owning instance reads the index chosen in the
 * menu and broadcasts it over RPC, and every instance then dresses its model from that index.
 * Start runs as a coroutine so that non-owning copies can pause half a second for the owner's
 * MyOnlineKit call to fill KitOlympicRace before the skin is picked. The index selects one of
 * twenty-two textures, which is set on both body material slots and on the jet pack, and one of
 * two meshes for the skinned renderer. The choice is made once in Start; later RPCs only change
 * the field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class MyKitOnline : MonoBehaviour 
{
	public NetworkView NetView;
	/// <summary>
	/// Kit index shared over the network; each of 0 to 21 maps to a texture, and any other value
	/// leaves textures and mesh untouched.
	/// </summary>
	public int KitOlympicRace;
	/// <summary>
	/// ThisMaterial is found on this object in Start, while JetPackMaterial is only set from the
	/// Inspector; the body renderer needs at least two material slots, since slots 0 and 1 are both
	/// written.
	/// </summary>
	public Renderer ThisMaterial; public Renderer JetPackMaterial;
	public SkinnedMeshRenderer ThisMeshRenderer;
	/// <summary>
	/// ChampionMesh is used for kits 11, 14 to 19 and 21; NormalMesh for every other index from 0
	/// to 20.
	/// </summary>
	public Mesh NormalMesh; public Mesh ChampionMesh;
	/// <summary>
	/// Each texture field is read only by the matching KitOlympicRace branch in Start, so
	/// KitNOlympicRace serves index N.
	/// </summary>
	public Texture Kit0OlympicRace; public Texture Kit1OlympicRace; public Texture Kit2OlympicRace; public Texture Kit3OlympicRace; public Texture Kit4OlympicRace; public Texture Kit5OlympicRace; public Texture Kit6OlympicRace;
	public Texture Kit7OlympicRace; public Texture Kit8OlympicRace; public Texture Kit9OlympicRace; public Texture Kit10OlympicRace; public Texture Kit11OlympicRace; public Texture Kit12OlympicRace; public Texture Kit13OlympicRace;
	public Texture Kit14OlympicRace; public Texture Kit15OlympicRace; public Texture Kit16OlympicRace; public Texture Kit17OlympicRace; public Texture Kit18OlympicRace; public Texture Kit19OlympicRace; public Texture Kit20OlympicRace;
	public Texture Kit21OlympicRace;

	// Use this for initialization
	public IEnumerator Start () 
	{
		// The Renderer and SkinnedMeshRenderer lookups must both succeed, because the kit branches
		// below use them without null checks.
		ThisMaterial = GetComponent<Renderer>();
		ThisMeshRenderer = GetComponent<SkinnedMeshRenderer>();
		NetView = GetComponent<NetworkView>();
		// The owner sends the index with RPCMode.All so that each copy of this player receives it
		// through MyOnlineKit; the owner then skins itself straight away without waiting.
		if (NetView.isMine == true)
		{
			// KitPlayerMenu.KitOlympicRaceSelected is a static value, so whatever the menu last
			// stored is what gets broadcast.
			KitOlympicRace = KitPlayerMenu.KitOlympicRaceSelected;
			NetView.RPC("MyOnlineKit",RPCMode.All,KitOlympicRace);
		}
		else
		{
			//* M Y * O N L I N E * K I T *//
			MyOnlineKit(KitOlympicRace);
			//* W A I T * T O * L O A D * M Y * K I T *//
			yield return new WaitForSeconds(0.5f);
		}//Else
		//* O L Y M P I C * R A C E * S K I N S *//
		if (KitOlympicRace == 0)
		{
			// Every branch follows the same four steps; for example, index 0 puts Kit0OlympicRace
			// on body slots 0 and 1 and on the jet pack, and swaps in NormalMesh.
			ThisMaterial.materials[0].mainTexture = Kit0OlympicRace; ThisMaterial.materials[1].mainTexture = Kit0OlympicRace; JetPackMaterial.material.mainTexture = Kit0OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 0
		if (KitOlympicRace == 1)
		{
			ThisMaterial.materials[0].mainTexture = Kit1OlympicRace; ThisMaterial.materials[1].mainTexture = Kit1OlympicRace; JetPackMaterial.material.mainTexture = Kit1OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 1
		if (KitOlympicRace == 2)
		{
			ThisMaterial.materials[0].mainTexture = Kit2OlympicRace; ThisMaterial.materials[1].mainTexture = Kit2OlympicRace; JetPackMaterial.material.mainTexture = Kit2OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 2
		if (KitOlympicRace == 3)
		{
			ThisMaterial.materials[0].mainTexture = Kit3OlympicRace; ThisMaterial.materials[1].mainTexture = Kit3OlympicRace; JetPackMaterial.material.mainTexture = Kit3OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 3
		if (KitOlympicRace == 4)
		{
			ThisMaterial.materials[0].mainTexture = Kit4OlympicRace; ThisMaterial.materials[1].mainTexture = Kit4OlympicRace; JetPackMaterial.material.mainTexture = Kit4OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 4
		if (KitOlympicRace == 5)
		{
			ThisMaterial.materials[0].mainTexture = Kit5OlympicRace; ThisMaterial.materials[1].mainTexture = Kit5OlympicRace; JetPackMaterial.material.mainTexture = Kit5OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 5
		if (KitOlympicRace == 6)
		{
			ThisMaterial.materials[0].mainTexture = Kit6OlympicRace; ThisMaterial.materials[1].mainTexture = Kit6OlympicRace; JetPackMaterial.material.mainTexture = Kit6OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 6
		if (KitOlympicRace == 7)
		{
			ThisMaterial.materials[0].mainTexture = Kit7OlympicRace; ThisMaterial.materials[1].mainTexture = Kit7OlympicRace; JetPackMaterial.material.mainTexture = Kit7OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 7
		if (KitOlympicRace == 8)
		{
			ThisMaterial.materials[0].mainTexture = Kit8OlympicRace; ThisMaterial.materials[1].mainTexture = Kit8OlympicRace; JetPackMaterial.material.mainTexture = Kit8OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 8
		if (KitOlympicRace == 9)
		{
			ThisMaterial.materials[0].mainTexture = Kit9OlympicRace; ThisMaterial.materials[1].mainTexture = Kit9OlympicRace; JetPackMaterial.material.mainTexture = Kit9OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 9
		if (KitOlympicRace == 10)
		{
			ThisMaterial.materials[0].mainTexture = Kit10OlympicRace; ThisMaterial.materials[1].mainTexture = Kit10OlympicRace; JetPackMaterial.material.mainTexture = Kit10OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 10
		if (KitOlympicRace == 11)
		{
			// Kit 11 is the first index that switches to ChampionMesh; 12 and 13 go back to
			// NormalMesh.
			ThisMaterial.materials[0].mainTexture = Kit11OlympicRace; ThisMaterial.materials[1].mainTexture = Kit11OlympicRace; JetPackMaterial.material.mainTexture = Kit11OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 11
		if (KitOlympicRace == 12)
		{
			ThisMaterial.materials[0].mainTexture = Kit12OlympicRace; ThisMaterial.materials[1].mainTexture = Kit12OlympicRace; JetPackMaterial.material.mainTexture = Kit12OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 12
		if (KitOlympicRace == 13)
		{
			ThisMaterial.materials[0].mainTexture = Kit13OlympicRace; ThisMaterial.materials[1].mainTexture = Kit13OlympicRace; JetPackMaterial.material.mainTexture = Kit13OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 13
		if (KitOlympicRace == 14)
		{
			ThisMaterial.materials[0].mainTexture = Kit14OlympicRace; ThisMaterial.materials[1].mainTexture = Kit14OlympicRace; JetPackMaterial.material.mainTexture = Kit14OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 14
		if (KitOlympicRace == 15)
		{
			ThisMaterial.materials[0].mainTexture = Kit15OlympicRace; ThisMaterial.materials[1].mainTexture = Kit15OlympicRace; JetPackMaterial.material.mainTexture = Kit15OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 15
		if (KitOlympicRace == 16)
		{
			ThisMaterial.materials[0].mainTexture = Kit16OlympicRace; ThisMaterial.materials[1].mainTexture = Kit16OlympicRace; JetPackMaterial.material.mainTexture = Kit16OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 16
		if (KitOlympicRace == 17)
		{
			ThisMaterial.materials[0].mainTexture = Kit17OlympicRace; ThisMaterial.materials[1].mainTexture = Kit17OlympicRace; JetPackMaterial.material.mainTexture = Kit17OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 17
		if (KitOlympicRace == 18)
		{
			ThisMaterial.materials[0].mainTexture = Kit18OlympicRace; ThisMaterial.materials[1].mainTexture = Kit18OlympicRace; JetPackMaterial.material.mainTexture = Kit18OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 18
		if (KitOlympicRace == 19)
		{
			ThisMaterial.materials[0].mainTexture = Kit19OlympicRace; ThisMaterial.materials[1].mainTexture = Kit19OlympicRace; JetPackMaterial.material.mainTexture = Kit19OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 19
		if (KitOlympicRace == 20)
		{
			// Kit 20 is the only index above 13 that keeps NormalMesh.
			ThisMaterial.materials[0].mainTexture = Kit20OlympicRace; ThisMaterial.materials[1].mainTexture = Kit20OlympicRace; JetPackMaterial.material.mainTexture = Kit20OlympicRace; ThisMeshRenderer.sharedMesh = NormalMesh;
		}//Olympic Kit 20
		if (KitOlympicRace == 21)
		{
			ThisMaterial.materials[0].mainTexture = Kit21OlympicRace; ThisMaterial.materials[1].mainTexture = Kit21OlympicRace; JetPackMaterial.material.mainTexture = Kit21OlympicRace; ThisMeshRenderer.sharedMesh = ChampionMesh;
		}//Olympic Kit 21
	}//Void Start

	/// <summary>
	/// Runs on each copy reached by the owner's RPC and only stores the index. On non-owners it
	/// must arrive within the 0.5 second wait in Start; otherwise KitOlympicRace keeps its previous
	/// value, such as 0 if it was never set, and that kit is shown.
	/// </summary>
	[RPC] public void MyOnlineKit(int NewKitOlympicRace)
	{
		KitOlympicRace = NewKitOlympicRace;
	}//RPC My Online Kit
}//FIM CLASS
