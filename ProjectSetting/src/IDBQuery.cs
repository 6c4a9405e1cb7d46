namespace ProjectSetting
{
	using System.Data;

	/// <summary>
	/// The table look-ups a work unit's calculator makes.
	/// </summary>
	public interface IDBQuery
	{
		DataRow[] FindFromDB(string tableName,string filter,string sort);
	}
}
