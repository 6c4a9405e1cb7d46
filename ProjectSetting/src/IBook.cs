namespace ProjectSetting
{
	/// <summary>
	/// What a report asks of a calculated object: the value of each of its fields.
	/// </summary>
	public interface IBook
	{
		bool GetReportFieldInfo(string tag,ReportResult rptResult);
	}
}
