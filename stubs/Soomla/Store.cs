// Stand-in for the Soomla store plug-in (billing). It answers unpaid: every balance is 0 unless a
// test's own call sets it.
namespace Soomla.Store.Example
{
	// Placeholder: the game imports this namespace and uses none of its types.
	public static class Placeholder { }
}
