/*
 * Declares the 混凝土 group of work units. An abstract base fixes FunctionType to HNT, and each
 * concrete class adds only the XmlTag string it is saved under. A new unit of this group therefore
 * needs just a subclass that returns its own tag, and that tag should differ from every other tag.
 */
using ProjectSetting;

namespace Other_WorkUnit.HNT_WorkUnit
{
	/// <summary>
	/// The units of the 混凝土 group; each is licensed by the group's flag.
	/// </summary>
	public abstract class HNTWorkUnit : OtherWorkUnit
	{
		/// <summary>
		/// FunctionType is set here once for all ten subclasses, so none of them overrides it.
		/// </summary>
		public override FunctionTypeEnum FunctionType
		{
			get{return FunctionTypeEnum.HNT;}
		}
	}
	public class HNT_ZYSLFKZ : HNTWorkUnit
	{
		/// <summary>
		/// Every tag equals its class name. MyObject.Save2Xml writes this tag as the Tag attribute
		/// of the unit's Child element.
		/// </summary>
		public override string XmlTag
		{
			get{return "HNT_ZYSLFKZ";}
		}
	}
	public class HNT_JZQLFKZ : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_JZQLFKZ";}
		}
	}
	public class HNT_LFKZCS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_LFKZCS";}
		}
	}
	public class HNT_WDKZJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_WDKZJS";}
		}
	}
	public class HNT_JZHLFKZ : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_JZHLFKZ";}
		}
	}
	public class HNT_SSFJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_SSFJS";}
		}
	}
	public class HNT_JGWYZJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_JGWYZJS";}
		}
	}
	public class HNT_TLLJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_TLLJS";}
		}
	}
	public class HNT_XJSGJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_XJSGJS";}
		}
	}
	public class HNT_PHBJS : HNTWorkUnit
	{
		public override string XmlTag
		{
			get{return "HNT_PHBJS";}
		}
	}
}
