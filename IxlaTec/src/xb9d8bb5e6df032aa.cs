namespace xb9d8bb5e6df032aa
{
	/// <summary>
	/// 字符串解码器的调用形式。解码内容不在源码中：原样返回所给字符串，不作解码。
	/// </summary>
	internal static class x1110bdd110cdcea4
	{
		public static string _d574bb1a8f3e9cbc(string s, int key)
		{
			return s;
		}
	}
}
