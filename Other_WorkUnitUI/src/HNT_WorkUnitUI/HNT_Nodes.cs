/*
 * Gives each 混凝土 work unit its own tree node type. Every constructor only passes its unit to
 * UIBase.WorkUnitNode, so the typed parameter is all that ties a node class to its unit class.
 */
using System;
using Other_WorkUnit.HNT_WorkUnit;

namespace Other_WorkUnitUI.HNT_WorkUnitUI
{
	// Tree nodes of the 混凝土 units: image 1, or 2 when selected (the WorkUnitNode defaults).
	public class HNT_ZYSLFKZNode : UIBase.WorkUnitNode
	{
		/// <summary>
		/// The constructor accepts only an HNT_ZYSLFKZ, so the compiler rejects a unit of another
		/// kind. No node in this group overrides EditorType, so all of them keep the WorkUnitNode
		/// editor.
		/// </summary>
		public HNT_ZYSLFKZNode(HNT_ZYSLFKZ obj)
			:base(obj)
		{
		}
	}
	public class HNT_JZQLFKZNode : UIBase.WorkUnitNode
	{
		public HNT_JZQLFKZNode(HNT_JZQLFKZ obj)
			:base(obj)
		{
		}
	}
	public class HNT_LFKZCSNode : UIBase.WorkUnitNode
	{
		public HNT_LFKZCSNode(HNT_LFKZCS obj)
			:base(obj)
		{
		}
	}
	public class HNT_WDKZJSNode : UIBase.WorkUnitNode
	{
		public HNT_WDKZJSNode(HNT_WDKZJS obj)
			:base(obj)
		{
		}
	}
	public class HNT_JZHLFKZNode : UIBase.WorkUnitNode
	{
		public HNT_JZHLFKZNode(HNT_JZHLFKZ obj)
			:base(obj)
		{
		}
	}
	public class HNT_SSFJSNode : UIBase.WorkUnitNode
	{
		public HNT_SSFJSNode(HNT_SSFJS obj)
			:base(obj)
		{
		}
	}
	public class HNT_JGWYZJSNode : UIBase.WorkUnitNode
	{
		public HNT_JGWYZJSNode(HNT_JGWYZJS obj)
			:base(obj)
		{
		}
	}
	public class HNT_TLLJSNode : UIBase.WorkUnitNode
	{
		public HNT_TLLJSNode(HNT_TLLJS obj)
			:base(obj)
		{
		}
	}
	public class HNT_PHBJSNode : UIBase.WorkUnitNode
	{
		public HNT_PHBJSNode(HNT_PHBJS obj)
			:base(obj)
		{
		}
	}
}
