// Stand-in for Boo's runtime library (Boo.Lang), which no package serves: the one helper that the
// scripts call, string concatenation.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
