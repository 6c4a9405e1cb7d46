namespace Other_WorkUnitUI.HNT_WorkUnitUI
{
	/// <summary>
	/// Editor of HNT_XJSGJS: the base editor's buttons over its unit, which defines no parameters yet.
	/// </summary>
	public class HNT_XJSGJSEditor : UIBase.WorkUnitEditor
	{
	}
}
