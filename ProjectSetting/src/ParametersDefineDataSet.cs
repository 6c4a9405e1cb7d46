/*
 * Defines a typed DataSet with one ParametersDefine table keyed by FieldName, holding an alias,
 * default text and optional numeric bounds per field. The overrides make every row a
 * ParametersDefineRow, so lookups and enumeration can cast rows. Null columns are handled in the
 * accessors: AliasName falls back to FieldName and DefaultValue to null, while the bounds must be
 * tested with IsMaxValueNull and IsMinValueNull before they are read.
 */
namespace ProjectSetting
{
	using System;
	using System.Collections;
	using System.Data;

	/// <summary>
	/// Typed DataSet of a work unit's parameter definitions: field name, alias, default value and
	/// the optional bounds that SetField checks.
	/// </summary>
	public class ParametersDefineDataSet : DataSet
	{
		private ParametersDefineDataTable _table = new ParametersDefineDataTable();

		public ParametersDefineDataSet()
		{
			this.DataSetName = "ParametersDefineDataSet";
			this.Tables.Add(_table);
		}
		public ParametersDefineDataTable ParametersDefine
		{
			get{return _table;}
		}

		public class ParametersDefineDataTable : DataTable, IEnumerable
		{
			public ParametersDefineDataTable() : base("ParametersDefine")
			{
				DataColumn field = this.Columns.Add("FieldName",typeof(string));
				this.Columns.Add("AliasName",typeof(string));
				this.Columns.Add("DefaultValue",typeof(string));
				// The bounds are double columns that may stay DBNull, meaning that side has no
				// bound.
				this.Columns.Add("MaxValue",typeof(double));
				this.Columns.Add("MinValue",typeof(double));
				// FieldName is the primary key, so it must be unique; adding a duplicate throws
				// ConstraintException.
				this.PrimaryKey = new DataColumn[]{field};
			}
			public ParametersDefineRow FindByFieldName(string fieldName)
			{
				// Returns null when no row has this field name.
				return (ParametersDefineRow)this.Rows.Find(fieldName);
			}
			public IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}
			protected override Type GetRowType()
			{
				return typeof(ParametersDefineRow);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ParametersDefineRow(builder);
			}
			protected override DataTable CreateInstance()
			{
				// Clone and Copy create the new table through this override, so the copy stays a
				// ParametersDefineDataTable.
				return new ParametersDefineDataTable();
			}
		}

		public class ParametersDefineRow : DataRow
		{
			internal ParametersDefineRow(DataRowBuilder builder) : base(builder)
			{
			}
			public string FieldName
			{
				get{return (string)this["FieldName"];}
				set{this["FieldName"] = value;}
			}
			public string AliasName
			{
				// Only DBNull falls back to FieldName; an empty alias string is returned as it is.
				get{return this.IsNull("AliasName") ? FieldName : (string)this["AliasName"];}
				set{this["AliasName"] = value;}
			}
			public string DefaultValue
			{
				get{return this.IsNull("DefaultValue") ? null : (string)this["DefaultValue"];}
				// A null default is stored as DBNull and read back as null.
				set{this["DefaultValue"] = (object)value ?? DBNull.Value;}
			}
			public double MaxValue
			{
				// Reading a DBNull bound throws InvalidCastException, so callers test
				// IsMaxValueNull first.
				get{return (double)this["MaxValue"];}
				set{this["MaxValue"] = value;}
			}
			public double MinValue
			{
				// The same rule applies here: call IsMinValueNull before reading this value.
				get{return (double)this["MinValue"];}
				set{this["MinValue"] = value;}
			}
			public bool IsMaxValueNull()
			{
				return this.IsNull("MaxValue");
			}
			public bool IsMinValueNull()
			{
				return this.IsNull("MinValue");
			}
		}
	}
}
