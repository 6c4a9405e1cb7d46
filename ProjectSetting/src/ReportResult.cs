namespace ProjectSetting
{
	using System.Drawing;

	/// <summary>
	/// One report field as a calc book shows it.
	/// </summary>
	public class ReportResult
	{
		public object result = null;
		public Font ft = null;
		public RtfColor foreColor = RtfColor.Auto;
		public RtfColor backColor = RtfColor.Auto;
		public Image img = null;
		public RtfType type = RtfType.Text;
		public object[] extion1 = null;
	}
}
