using System;
using System.Data;

namespace ZENTARAWaterAndElecDataAccess
{
	/// <summary>
	/// The electrical catalogue and the project water table: one DataSet shared by the whole
	/// program, read from WaterAndElecData.xml in the base directory and written back by SaveXml.
	/// </summary>
	public static class WaterAndElecAccess
	{
		public const string DataFileName = "WaterAndElecData.xml";

		/// <summary>
		/// Table|column[:type]|... ; a column without a type holds text.
		/// </summary>
		private static readonly string[] _tables =
		{
			"AutoSwitch|ID:Int32|Type|IA:Double|TKIA:Double",
			"ElecLead|ID:Int32|Type|DxCl|JyCl|MFZ:Double|GGZ:Double|SLZ:Double",
			"FusionDevice|ID:Int32|Type|Current:Double",
			"LeakagePro|ID:Int32|Type|IA:Double",
			"SwordSwitch|ID:Int32|Type|IA:Double",
			"Transformer|ID:Int32|Type|Voltage:Double|capability:Double",
			"ProjectUseWater|Id:Int32|Mtype|Name|Unit|Number|P_id:Int32"
		};

		private static DataSet _dataSet = null;

		public static string DataFile
		{
			get
			{
				string path = AppDomain.CurrentDomain.BaseDirectory;
				if(!path.EndsWith("\\") && !path.EndsWith("/"))
					path += "\\";
				return path + DataFileName;
			}
		}

		public static DataSet GetWaterAndElecDataSet()
		{
			if(_dataSet == null)
			{
				DataSet ds = new DataSet("WaterAndElecDataSet");
				foreach(string def in _tables)
				{
					string[] parts = def.Split('|');
					DataTable dt = ds.Tables.Add(parts[0]);
					for(int i = 1; i < parts.Length; i++)
					{
						string[] col = parts[i].Split(':');
						dt.Columns.Add(col[0], col.Length > 1 ? Type.GetType("System." + col[1]) : typeof(string));
					}
				}
				if(System.IO.File.Exists(DataFile))
					ds.ReadXml(DataFile, XmlReadMode.IgnoreSchema);
				ds.AcceptChanges();
				_dataSet = ds;
			}
			return _dataSet;
		}

		public static void SaveXml()
		{
			GetWaterAndElecDataSet().WriteXml(DataFile);
		}

	}
}

namespace ZENTARAWaterAndElecDataAccess.ProjectUseWaterDataSetTableAdapters
{
	/// <summary>
	/// Adapter of the ProjectUseWater table; the table itself is read and saved through
	/// WaterAndElecAccess.
	/// </summary>
	public class ProjectUseWaterTableAdapter
	{
	}
}
