/*
 * Runs SQL text against an Access database through OLE DB, and also looks up named tables in the
 * dataset returned by WaterAndElecAccess.GetWaterAndElecDataSet. OpenConn creates one connection,
 * command and adapter the first time it is called, and every later call reuses them. Each SQL
 * method opens the connection, runs its command and closes the connection again. Exceptions are
 * logged through log4net and the method returns null instead of throwing. When no connection
 * string is given, a Jet 4.0 string for WaterElecDB.mdb in the application base directory is used.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using ZENTARAWaterAndElecDataAccess;
using log4net;


namespace GalvaNix
{
	public class DataBase
	{
		// Made on the first SQL query (OpenConn): the catalogue lookups never need them.
		OleDbConnection conn = null;

		OleDbCommand cmd = null;

		OleDbDataAdapter da = null;

		/// <summary>
		/// An empty value here makes OpenConn build the default database path.
		/// </summary>
		string connstring = string.Empty;
		public DataBase( string constr )
		{
			connstring = constr;
		}
		/// <summary>
		/// Leaves connstring empty, so OpenConn later falls back to WaterElecDB.mdb.
		/// </summary>
		public DataBase()
		{
		}

		/// <summary>
		/// 填充DataTable
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public DataTable FillDataTable( string tableName , string version )
		{
            // Reads from the shared dataset rather than the database, so the connection is never
            // opened here; the string indexer returns null for an unknown table name.
            DataSet ds = WaterAndElecAccess.GetWaterAndElecDataSet();
            if (ds != null)
                return ds.Tables[tableName];
            return null;

        }

		/// <summary>
		/// 填充DataTable
		/// </summary>
		/// <param name="sqlText"></param>
		/// <returns></returns>
		public DataTable FillDataTable( string sqlText )
		{
			try
			{
				// OpenConn swallows its own errors, so if it fails, cmd may still be null; the
				// next line then throws and the catch below returns null.
				OpenConn();
				cmd.CommandText = sqlText;
				cmd.CommandType = CommandType.Text;
				cmd.Connection  = conn;
				
				da.SelectCommand = cmd;
				DataTable dt = new DataTable();
				// Fill runs the query into a fresh table, so each call returns an independent
				// DataTable.
				da.Fill(dt);
				CloseConn();

				return dt;
			}
			catch(Exception ex)
			{
                // The logger is taken from the runtime type, so log entries carry the concrete
                // class name.
                ILog mLog = LogManager.GetLogger(this.GetType());
				mLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// 执行IDataReader
		/// </summary>
		/// <param name="sqlText"></param>
		/// <returns></returns>
		public object ExecuteReader( string sqlText )
		{
			try
			{
				OpenConn();
				cmd.CommandText = sqlText;
				cmd.CommandType = CommandType.Text;
				cmd.Connection  = conn;
				
				object ogj = null;
				OleDbDataReader reader = null;
				try
				{        
					reader = cmd.ExecuteReader();
					while( reader.Read() )
					{
					}
				}        
				catch(Exception ex)
				{
                    ILog mLog = LogManager.GetLogger(this.GetType());
                    mLog.Error(ex);
				}        
				finally
				{
					// The reader must be closed before the connection is closed or reused by
					// another command.
					if( reader != null )
						reader.Close();
				}    
				CloseConn();

				return ogj;
			}        
			catch(Exception ex)
			{
                ILog mLog = LogManager.GetLogger(this.GetType());
                mLog.Error(ex);
				return null;
			}
			finally
			{}
		}

		/// <summary>
		/// 执行SqlDataReader
		/// </summary>
		/// <param name="sqlText"></param>
		/// <returns>查询结果的第一行，第一列；如果查询到的结果为空，则返回空值</returns>
		public object ExecuteSchema( string sqlText )
		{
			try
			{
				OpenConn();
				cmd.CommandText = sqlText;
				cmd.CommandType = CommandType.Text;
				cmd.Connection  = conn;    

				object ogj = null;  
				OleDbDataReader reader = null;
				bool hasRow = false;

				try
				{
					// This first pass only tests whether the query yields any row; the reader is
					// closed before the query runs a second time.
					reader = cmd.ExecuteReader();        
					if( reader.HasRows )
						hasRow = true;
				}        
				catch(Exception ex)
				{
                    ILog mLog = LogManager.GetLogger(this.GetType());
                    mLog.Error(ex);
				}        
				finally
				{
					if( reader != null )
						reader.Close();
				}    

				if( hasRow )
				{
					// Re-runs the same command text and returns column one of row one. For
					// example, if the reader found no rows, or if opening it threw, hasRow stays
					// false and the result is null.
					ogj = cmd.ExecuteScalar();    
				}
				else
				{
					ogj = null;
				}

				// CloseConn only acts on an open connection, so the extra call in finally does no
				// harm.
				CloseConn();

				return ogj;
			}        
			catch(Exception ex)
			{
                ILog mLog = LogManager.GetLogger(this.GetType());
                mLog.Error(ex);
				return null;
			}
			finally
			{
				// Also when ExecuteScalar threw.
				CloseConn();
			}
		}

		public void OpenConn()
		{
			try
			{
				if( connstring == string.Empty )
				{
					string temppath = AppDomain.CurrentDomain.BaseDirectory;
					// This keeps the file name from being glued to the last folder name, for
					// example "C:\App" becomes "C:\App\WaterElecDB.mdb".
					if(!temppath.EndsWith("\\")){temppath+="\\";}
					temppath += "WaterElecDB.mdb";

					connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+temppath;
				}
				// The three objects are created once and then shared by every query method; cmd
				// gets its connection assigned per call.
				if( conn == null )
				{
					conn = new OleDbConnection(connstring);
					cmd = new OleDbCommand();
					da = new OleDbDataAdapter();
				}
				// A connection that is already open is reused as it is; only a closed one gets the
				// current string and is reopened.
				if( conn.State == ConnectionState.Closed)
				{
					conn.ConnectionString = connstring;
					conn.Open();
				}
			}
			catch(Exception ex)
			{
                // Errors are logged and swallowed, so the caller's next command fails on the
                // missing connection and is handled there.
                ILog mLog = LogManager.GetLogger(this.GetType());
                mLog.Error(ex);
			}

		}

		public void CloseConn()
		{
			// Closing only when made and open lets this run after a failed open without throwing.
			if( conn != null && conn.State == ConnectionState.Open )
			{
				conn.Close();
			}
		}
	}
}
