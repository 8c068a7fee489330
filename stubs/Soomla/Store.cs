// Stand-in for the Soomla store plug-in (billing). It answers unpaid: every balance is 0 unless a
// test's own call sets it (GiveItem, in the test's process); nothing is saved, and no setting,
// file or step of the start reaches it.
using System.Collections.Generic;

namespace Soomla.Store
{
	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		// How many of the item the player owns.
		public static int GetItemBalance(string itemId) { int n; return balances.TryGetValue(itemId, out n) ? n : 0; }
		// The store gives the player items without a purchase (for a test's own call).
		public static void GiveItem(string itemId, int amount) { balances[itemId] = GetItemBalance(itemId) + amount; }
	}
}

namespace Soomla.Store.Example
{
	// Placeholder: the game imports this namespace and uses none of its types.
	public static class Placeholder { }
}
