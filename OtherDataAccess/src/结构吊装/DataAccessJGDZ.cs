using System;
using System.Data;
using ProjectSetting;

namespace OtherDataAccess.结构吊装
{
	/// <summary>
	/// 结构吊装的数据: the tables of JGDZDB.xml in the base directory (steel sections, stability
	/// factors, material strengths, basic wind pressures).
	/// </summary>
	public class DataAccessJGDZ : IDBQuery
	{
		private DataSet _ds = GetDataSet();

		public static DataSet GetDataSet()
		{
			DataSet ds = new DataSet();
			ds.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "JGDZDB.xml");
			return ds;
		}
		public DataRow[] FindFromDB(string tableName,string filter,string sort)
		{
			return _ds.Tables[tableName].Select(filter,sort);
		}
	}
}
