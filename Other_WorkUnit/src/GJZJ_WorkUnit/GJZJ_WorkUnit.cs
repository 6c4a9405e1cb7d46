using ProjectSetting;

namespace Other_WorkUnit.GJZJ_WorkUnit
{
	/// <summary>
	/// The units of the 钢筋工程 group; each is licensed by the group's flag.
	/// </summary>
	public abstract class GJZJWorkUnit : OtherWorkUnit
	{
		public override FunctionTypeEnum FunctionType
		{
			get{return FunctionTypeEnum.Steel;}
		}
	}
	public class GJZJ_GJZJ : GJZJWorkUnit
	{
		public override string XmlTag
		{
			get{return "GJZJ_GJZJ";}
		}
	}
	public class GJZJ_GJGQDWDX : GJZJWorkUnit
	{
		public override string XmlTag
		{
			get{return "GJZJ_GJGQDWDX";}
		}
	}
	public class GJZJ_GJGLJ : GJZJWorkUnit
	{
		public override string XmlTag
		{
			get{return "GJZJ_GJGLJ";}
		}
	}
}
