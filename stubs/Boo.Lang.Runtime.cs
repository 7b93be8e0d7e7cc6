// Stand-in for Boo's runtime (Boo.Lang), which no registry serves: only the operator GameSystem calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins a string and any value into one string, as Boo's + does.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
