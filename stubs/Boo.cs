// Stand-in for Boo's runtime (Boo.Lang): the string join that compiled Boo scripts call
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, object b) => a + b;
	}
}
