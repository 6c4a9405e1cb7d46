/*
 * Gives each 结构吊装 work unit its own tree node type, each with a constructor typed to its unit.
 * Three of the nodes also override EditorType to name the editor class for their unit. The rest
 * keep the editor type that WorkUnitNode supplies.
 */
using System;
using Other_WorkUnit.JGDZ_WordUnit;

namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
	// Tree nodes of the 结构吊装 units: image 1, or 2 when selected (the WorkUnitNode defaults).
	public class JGDZ_DSJSNode : UIBase.WorkUnitNode
	{
		/// <summary>
		/// The constructor accepts only a JGDZ_DSJS and passes it unchanged to WorkUnitNode.
		/// </summary>
		public JGDZ_DSJSNode(JGDZ_DSJS obj)
			:base(obj)
		{
		}
	}
	public class JGDZ_DZGJJSNode : UIBase.WorkUnitNode
	{
		public JGDZ_DZGJJSNode(JGDZ_DZGJJS obj)
			:base(obj)
		{
		}
	}
	public class JGDZ_HCYHCZJSNode : UIBase.WorkUnitNode
	{
		public JGDZ_HCYHCZJSNode(JGDZ_HCYHCZJS obj)
			:base(obj)
		{
		}
	}
	public class JGDZ_JYJJSNode : UIBase.WorkUnitNode
	{
		public JGDZ_JYJJSNode(JGDZ_JYJJS obj)
			:base(obj)
		{
		}
	}
	public class JGDZ_MDNode : UIBase.WorkUnitNode
	{
		public JGDZ_MDNode(JGDZ_MD obj)
			:base(obj)
		{
		}
	}
	public class JGDZ_JJLDXLPTNode : UIBase.WorkUnitNode
	{
		public JGDZ_JJLDXLPTNode(JGDZ_JJLDXLPT obj)
			:base(obj)
		{
		}
		/// <summary>
		/// Returns the editor's Type, not an instance, in place of the WorkUnitNode default. The
		/// two nodes below follow the same pattern with their own editor classes.
		/// </summary>
		public override Type EditorType
		{
			get{return typeof(JGDZ_JJLDXLPTEditor);}
		}
	}
	public class JGDZ_GGSJJNode : UIBase.WorkUnitNode
	{
		public JGDZ_GGSJJNode(JGDZ_GGSJJ obj)
			:base(obj)
		{
		}
		public override Type EditorType
		{
			get{return typeof(JGDZ_GGSJJEditor);}
		}
	}
	public class JGDZ_JJFHPNode : UIBase.WorkUnitNode
	{
		public JGDZ_JJFHPNode(JGDZ_JJFHP obj)
			:base(obj)
		{
		}
		public override Type EditorType
		{
			get{return typeof(JGDZ_JJFHPEditor);}
		}
	}
}
