/*
 * Polls the store's inventory and copies each item balance into a static int, so that other
 * scripts can read how many of an item the player owns without calling the store themselves. The
 * fields are filled only by Update, so they read 0 until that object's first frame runs. Each
 * Update replaces every count, so a purchase or a consumed item shows up by the next frame at the
 * latest.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;

/// <summary>
/// Store bridge: how many of each paid kit the player owns, read every frame from the store's
/// inventory (StoreInventory balances, item ids "UnlockedGame", "OLYKIT4".."OLYKIT21").
/// ComunicateWithStore, on the same object, mirrors these counts into the flags KitPlayerMenu reads.
/// </summary>
[System.Serializable]
public class ComunicateWithJS : MonoBehaviour
{
	/// <summary>
	/// Static and not serialized: one value shared by every instance, never saved with the scene,
	/// and overwritten on each Update of any active instance.
	/// </summary>
	[System.NonSerialized]
	public static int UnlockedGameOwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT4OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT5OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT6OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT7OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT8OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT9OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT10OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT14OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT15OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT16OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT17OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT18OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT19OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT20OwnedStatic;
	[System.NonSerialized]
	public static int OLYKIT21OwnedStatic;

	/// <summary>
	/// Runs each frame while the component is enabled and fetches every balance again. A script
	/// reading these counts in the same frame may see this frame's value or the last one, depending
	/// on which Update runs first.
	/// </summary>
	public void Update()
	{
		// The string ids must match the store's item ids exactly. The field names follow them, and
		// only the ids read here have a field.
		UnlockedGameOwnedStatic = StoreInventory.GetItemBalance("UnlockedGame");
		OLYKIT4OwnedStatic = StoreInventory.GetItemBalance("OLYKIT4");
		OLYKIT5OwnedStatic = StoreInventory.GetItemBalance("OLYKIT5");
		OLYKIT6OwnedStatic = StoreInventory.GetItemBalance("OLYKIT6");
		OLYKIT7OwnedStatic = StoreInventory.GetItemBalance("OLYKIT7");
		OLYKIT8OwnedStatic = StoreInventory.GetItemBalance("OLYKIT8");
		OLYKIT9OwnedStatic = StoreInventory.GetItemBalance("OLYKIT9");
		OLYKIT10OwnedStatic = StoreInventory.GetItemBalance("OLYKIT10");
		OLYKIT14OwnedStatic = StoreInventory.GetItemBalance("OLYKIT14");
		OLYKIT15OwnedStatic = StoreInventory.GetItemBalance("OLYKIT15");
		OLYKIT16OwnedStatic = StoreInventory.GetItemBalance("OLYKIT16");
		OLYKIT17OwnedStatic = StoreInventory.GetItemBalance("OLYKIT17");
		OLYKIT18OwnedStatic = StoreInventory.GetItemBalance("OLYKIT18");
		OLYKIT19OwnedStatic = StoreInventory.GetItemBalance("OLYKIT19");
		OLYKIT20OwnedStatic = StoreInventory.GetItemBalance("OLYKIT20");
		OLYKIT21OwnedStatic = StoreInventory.GetItemBalance("OLYKIT21");
	}
}
