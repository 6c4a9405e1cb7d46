// Stand-in for the string decoder that QJKGAndGCal_Cal calls as
// Strings.StringResolver.ResolveString("", key). The decoder and its string table are not in the
// tree: this one decodes nothing and hands back the string it is given.
namespace Strings
{
	public static class StringResolver
	{
		public static string ResolveString(string s, int key)
		{
			return s;
		}
	}
}
