/*
 * Defines a work unit type with fixed tag QJKGAndGCal and function type QJK; its shared parameter
 * definitions are cached under that tag.
 */
using ProjectSetting;

namespace Other_WorkUnit.QJK_WorkUnit
{
	/// <summary>
	/// 浅基坑工程 unit: calculated by QJKGAndGCal_Cal.dll (TrenchSupportCalc).
	/// </summary>
	public class QJKGAndGCal : OtherWorkUnit
	{
		public const string Tag = "QJKGAndGCal";

		public QJKGAndGCal()
		{
		}

		public override string XmlTag
		{
			get { return Tag; }
		}

		public override FunctionTypeEnum FunctionType
		{
			get { return FunctionTypeEnum.QJK; }
		}
	}
}
