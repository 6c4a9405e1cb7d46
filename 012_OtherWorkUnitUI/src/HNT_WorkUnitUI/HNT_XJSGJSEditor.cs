namespace Other_WorkUnitUI.HNT_WorkUnitUI
{
	/// <summary>
	/// Editor of HNT_XJSGJS: the base editor's grid over the unit's parameter definitions.
	/// </summary>
	public class HNT_XJSGJSEditor : UIBase.WorkUnitEditor
	{
	}
}
