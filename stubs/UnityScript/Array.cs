// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array) and the UnityScript namespace
// that the ported scripts import.
using System;
using System.Collections.Generic;

namespace UnityScript
{
	// Placeholder: the scripts import this namespace and use none of its types.
	public static class Placeholder { }
}

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;
		public Array(params object[] items) { this.items = new List<object>(items); }

		// Sorts in place by the items' natural order (numbers as numbers).
		public void Sort()
		{
			items.Sort((a, b) => a is IConvertible && b is IConvertible && !(a is string) ? Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)) : Comparer<object>.Default.Compare(a, b));
		}

		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(Convert.ChangeType(items[i], type), i);
			return result;
		}
	}
}
