/*
 * Hands back its string argument unchanged and never reads key.
 */
namespace IxlaTec
{
	/// <summary>
	/// 字符串解码器的调用形式。解码内容不在源码中：原样返回所给字符串，不作解码。
	/// </summary>
	internal static class StringDecoder
	{
		public static string Decode(string s, int key)
		{
			return s;
		}
	}
}
