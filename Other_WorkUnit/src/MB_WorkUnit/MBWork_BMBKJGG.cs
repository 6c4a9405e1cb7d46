/*
 * Defines a single 模板工程 work unit whose tag is held in a public const, so the tag can be read
 * without an instance.
 */
using ProjectSetting;

namespace Other_WorkUnit.MB_WorkUnit
{
	/// <summary>
	/// 模板工程 unit: calculated by MBWork_BMBKJGG_Cal.dll.
	/// </summary>
	public class MBWork_BMBKJGG : OtherWorkUnit
	{
		public const string Tag = "MBWork_BMBKJGG";

		public MBWork_BMBKJGG()
		{
		}

		public override string XmlTag
		{
			// XmlTag returns the same const, so the saved tag and Tag cannot drift apart.
			get { return Tag; }
		}

		public override FunctionTypeEnum FunctionType
		{
			get { return FunctionTypeEnum.MB; }
		}
	}
}
