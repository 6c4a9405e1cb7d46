/*
 * Defines a typed DataSet with one table, KeyValuePair, of string Key and Value rows keyed by Key;
 * MyObject keeps its field values in it. The table's overrides make every row it builds a
 * KeyValuePairRow, so the casts in FindByKey, AddKeyValuePairRow and foreach loops succeed.
 */
namespace ProjectSetting
{
	using System;
	using System.Collections;
	using System.Data;

	/// <summary>
	/// Typed DataSet of an object's field values (Key, Value).
	/// </summary>
	public class KeyValuePairDataSet : DataSet
	{
		private KeyValuePairDataTable _table = new KeyValuePairDataTable();

		public KeyValuePairDataSet()
		{
			this.DataSetName = "KeyValuePairDataSet";
			this.Tables.Add(_table);
		}
		public KeyValuePairDataTable KeyValuePair
		{
			get{return _table;}
		}

		public class KeyValuePairDataTable : DataTable, IEnumerable
		{
			public KeyValuePairDataTable() : base("KeyValuePair")
			{
				DataColumn key = this.Columns.Add("Key",typeof(string));
				this.Columns.Add("Value",typeof(string));
				// The primary key lets Rows.Find look up rows by key, and it makes Rows.Add throw
				// ConstraintException on a duplicate Key.
				this.PrimaryKey = new DataColumn[]{key};
			}
			public KeyValuePairRow AddKeyValuePairRow(string key,string value)
			{
				// NewRow builds rows through NewRowFromBuilder, so this cast always holds.
				KeyValuePairRow row = (KeyValuePairRow)this.NewRow();
				row.Key = key;
				row.Value = value;
				this.Rows.Add(row);
				return row;
			}
			public KeyValuePairRow FindByKey(string key)
			{
				// Returns null when no row has this key.
				return (KeyValuePairRow)this.Rows.Find(key);
			}
			public IEnumerator GetEnumerator()
			{
				// Lets foreach walk the rows directly; each item is a KeyValuePairRow.
				return this.Rows.GetEnumerator();
			}
			protected override Type GetRowType()
			{
				return typeof(KeyValuePairRow);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new KeyValuePairRow(builder);
			}
			protected override DataTable CreateInstance()
			{
				// Clone and Copy create the new table through CreateInstance, so the copy keeps
				// this typed table.
				return new KeyValuePairDataTable();
			}
		}

		public class KeyValuePairRow : DataRow
		{
			internal KeyValuePairRow(DataRowBuilder builder) : base(builder)
			{
			}
			public string Key
			{
				get{return (string)this["Key"];}
				set{this["Key"] = value;}
			}
			public string Value
			{
				// DBNull is mapped to null and back, so a stored null stays distinct from an empty
				// string.
				get{return this.IsNull("Value") ? null : (string)this["Value"];}
				set{this["Value"] = (object)value ?? DBNull.Value;}
			}
		}
	}
}
