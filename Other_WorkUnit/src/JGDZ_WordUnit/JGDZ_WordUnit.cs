/*
 * Declares the 结构吊装 group of work units. An abstract base fixes FunctionType to JGDZ, and each
 * concrete class adds only the XmlTag string it is saved under. Adding a unit means adding one
 * subclass with a tag that no other class uses.
 */
using ProjectSetting;

namespace Other_WorkUnit.JGDZ_WordUnit
{
	/// <summary>
	/// The units of the 结构吊装 group; each is licensed by the group's flag.
	/// </summary>
	public abstract class JGDZWorkUnit : OtherWorkUnit
	{
		/// <summary>
		/// FunctionType is set here once for all eight subclasses, so none of them overrides it.
		/// </summary>
		public override FunctionTypeEnum FunctionType
		{
			get{return FunctionTypeEnum.JGDZ;}
		}
	}
	public class JGDZ_DSJS : JGDZWorkUnit
	{
		/// <summary>
		/// Every tag equals its class name. MyObject.Save2Xml writes this tag into the saved Child
		/// element.
		/// </summary>
		public override string XmlTag
		{
			get{return "JGDZ_DSJS";}
		}
	}
	public class JGDZ_DZGJJS : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_DZGJJS";}
		}
	}
	public class JGDZ_HCYHCZJS : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_HCYHCZJS";}
		}
	}
	public class JGDZ_JYJJS : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_JYJJS";}
		}
	}
	public class JGDZ_MD : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_MD";}
		}
	}
	public class JGDZ_JJLDXLPT : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_JJLDXLPT";}
		}
	}
	public class JGDZ_GGSJJ : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_GGSJJ";}
		}
	}
	public class JGDZ_JJFHP : JGDZWorkUnit
	{
		public override string XmlTag
		{
			get{return "JGDZ_JJFHP";}
		}
	}
}
