// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves: the dynamic helper that
// the scripts' compiled Boo and UnityScript code calls.

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool (object value) => value is bool flag ? flag : value != null;
	}
}
