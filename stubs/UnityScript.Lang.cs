// Stand-in for UnityScript's runtime (UnityScript.Lang), which no registry serves: the built-in
// functions that the scripts use.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat (string value) => float.Parse(value, CultureInfo.InvariantCulture);

		public static int parseInt (string value) => int.Parse(value, CultureInfo.InvariantCulture);
	}
}
