// Stand-in for UnityScript's runtime (UnityScript.Lang), which no registry serves: the built-in
// functions and the late-bound call that the scripts use.
using System;
using System.Globalization;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat (string value) => float.Parse(value, CultureInfo.InvariantCulture);

		public static int parseInt (string value) => int.Parse(value, CultureInfo.InvariantCulture);
	}

	public static class UnityRuntimeServices
	{
		/// <summary>
		/// Calls the named method of the target by reflection; when the target is a Type, its
		/// static method.
		/// </summary>
		public static object Invoke (object target, string name, object[] args, Type scriptBaseType)
		{
			var type = target as Type;
			var flags = BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding | (type != null ? BindingFlags.Static : BindingFlags.Instance);
			return (type ?? target.GetType()).InvokeMember(name, flags, null, type != null ? null : target, args, CultureInfo.InvariantCulture);
		}
	}
}
