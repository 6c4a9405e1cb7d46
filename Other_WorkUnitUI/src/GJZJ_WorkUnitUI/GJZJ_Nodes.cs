using System;
using Other_WorkUnit.GJZJ_WorkUnit;

namespace Other_WorkUnitUI.GJZJ_WorkUnitUI
{
	// Tree nodes of the 钢筋工程 units: image 1, or 2 when selected (the WorkUnitNode defaults).
	public class GJZJ_GJZJNode : UIBase.WorkUnitNode
	{
		public GJZJ_GJZJNode(GJZJ_GJZJ obj)
			:base(obj)
		{
		}
	}
	public class GJZJ_GJGQDWDXNode : UIBase.WorkUnitNode
	{
		public GJZJ_GJGQDWDXNode(GJZJ_GJGQDWDX obj)
			:base(obj)
		{
		}
	}
	public class GJZJ_GJGLJNode : UIBase.WorkUnitNode
	{
		public GJZJ_GJGLJNode(GJZJ_GJGLJ obj)
			:base(obj)
		{
		}
	}
}
