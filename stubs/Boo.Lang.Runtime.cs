// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves: the dynamic helpers that
// the scripts' compiled Boo and UnityScript code calls.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool (object value) => value is bool flag ? flag : value != null;

		public static int UnboxInt32 (object value) => Convert.ToInt32(value);

		/// <summary>
		/// Indexes the target itself: the callers name no member.
		/// </summary>
		public static object GetSlice (object target, string name, object[] args) => ((IList)target)[Convert.ToInt32(args[0])];

		public static object Coerce (object value, Type toType) => value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		public static string op_Addition (string lhs, string rhs) => lhs + rhs;
	}
}
