// Stand-in for the UnityScript/Boo runtime that scripts ported from UnityScript still call:
// Boo.Lang.Runtime.RuntimeServices (truth, equality and string concatenation with UnityScript's
// rules) and the namespaces Boo and Boo.Lang that the scripts import. NuGet does not serve Boo.Lang.
using System;

namespace Boo
{
	// Placeholder: the scripts import this namespace and use none of its types.
	public static class Placeholder { }
}

namespace Boo.Lang
{
	// Placeholder: the scripts import this namespace and use none of its types.
	public static class Placeholder { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript truth: null, false, zero and the empty string are false; a destroyed engine
		// object is false.
		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is string) return ((string)value).Length > 0;
			if (value is UnityEngine.Object) return (UnityEngine.Object)value;
			if (value is IConvertible && value.GetType().IsPrimitive) return Convert.ToDouble(value) != 0;
			return true;
		}

		// Numbers compare by value whatever their types; anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == null && rhs == null || (lhs is UnityEngine.Object ? !(UnityEngine.Object)lhs : rhs is UnityEngine.Object && !(UnityEngine.Object)rhs);
			if (lhs.GetType().IsPrimitive && rhs.GetType().IsPrimitive && !(lhs is bool) && !(rhs is bool))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + (rhs == null ? "" : rhs.ToString()); }
	}
}
