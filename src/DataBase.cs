/*
 * Wraps one OLE DB connection to an Access database file and gives query and update helpers on it.
 * The constructor opens the connection at once through Connect, so a missing file or a failed open
 * surfaces as an ApplicationException from new. GetTable, GetRecordCount, ExecuteCommand and
 * ExecuteScalar each build a short-lived command on that shared connection. Each command is
 * enlisted in Trn whenever Trn holds a transaction. A transaction must be begun on Cn by the
 * caller, stored in Trn, and committed and cleared by the caller. Each helper rethrows failures as
 * an ApplicationException whose message ends with the class name and method, such as
 * "(DataBase.GetTable)".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;

namespace DrawingManager
{
    #region - BaseClass - 

    /// <summary>
    /// Holds one open connection and an optional transaction. Dispose disposes the transaction
    /// first and then closes the connection, so call it once all work on the instance is done.
    /// </summary>
    public class DataBase : IDisposable
    {
		private string m_Name = "DataBase";
		private string m_DbFile = string.Empty;
		/// <summary>
		/// Opened in the constructor and shared by every helper below.
		/// </summary>
		private OleDbConnection m_Cn = null;
		/// <summary>
		/// Null unless a caller assigns one. While it is set, each command is given it, which OLE
		/// DB requires for commands on a connection with a pending transaction.
		/// </summary>
		private OleDbTransaction m_Trn = null;

        public DataBase(string dbFile)
		{
			m_DbFile = dbFile;
			Connect();
		}

		public void Dispose()
		{
			if(m_Trn != null) m_Trn.Dispose();
			if(m_Cn != null) m_Cn.Close();
		}
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// OleDbConnection(代入）
        /// </summary>
		public OleDbConnection Cn
		{
			get{return m_Cn;}
			set{m_Cn = value;}
		}
        /// <summary>
        /// OleDbTransaction(代入）
        /// </summary>
        public OleDbTransaction Trn
		{
			get{return m_Trn;}
			set{m_Trn = value;}
		}
        /// <summary>
        /// MDBに接続する
        /// </summary>
        public void Connect()
		{
			string step = string.Empty;
            try
            {
				if(!File.Exists(m_DbFile))
				{
					// The message carries the path after a line break and becomes the exception
					// text.
					step = "ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙが見つかりません。\n" + m_DbFile;
                    throw new FileNotFoundException(step);
				}
				// OleDbConnection作成
                string s = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + m_DbFile;
                m_Cn = new OleDbConnection(s);
				m_Cn.Open();
			}
			catch(Exception exc)
			{
				// Also catches the FileNotFoundException thrown above, so every failure, a missing
				// file included, reaches the caller as an ApplicationException with
				// "(DataBase.Connect)" appended.
				throw new ApplicationException(exc.Message + "(" + Name + ".Connect)");
			}
        }
		/// <summary>
		/// TableからDataTableを取得する。失敗したら、例外。
		/// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetTable(string tableName,string filter,string order)
		{
			OleDbDataAdapter da = null;

			try
			{
				DataTable dt = new DataTable();
				da = new OleDbDataAdapter();
				string s;
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("SELECT * FROM " + tableName);
				// Only string.Empty skips a clause. Filter and order text go into the SQL as
				// written, e.g. GetTable("T", "ID=3", "") runs "SELECT * FROM T WHERE ID=3;".
				if(filter != string.Empty) sb.Append(" WHERE " + filter);
				if(order != string.Empty) sb.Append(" ORDER BY " + order);
				sb.Append(";");
				s = sb.ToString();
				da.SelectCommand = new OleDbCommand(s,this.m_Cn);
				if(m_Trn != null) da.SelectCommand.Transaction = m_Trn;
				da.Fill(dt);

				return dt;
			}
			catch(Exception exc)
			{
				throw new ApplicationException(exc.Message + "(" + Name + ".GetTable)");
			}
			finally
			{
				// The adapter is disposed whether Fill succeeds or throws; the filled DataTable
				// stays usable.
				if(da != null) da.Dispose();
			}
		}

        /// <summary>
        /// レコード数を取得する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int GetRecordCount(string tableName,string filter)
		{
			OleDbCommand cmd = null;

			try
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("SELECT COUNT(*) FROM " + tableName);
				if(filter != string.Empty) sb.Append(" WHERE " + filter);
				sb.Append(";");
                string commandString = sb.ToString();

				cmd = new OleDbCommand(commandString,m_Cn);

				if(m_Trn != null) cmd.Transaction = m_Trn;
				// COUNT(*) comes back boxed, and the cast unboxes it as an Int32.
				return (int)cmd.ExecuteScalar();
			}
			catch(Exception exc)
			{
				throw new ApplicationException(exc.Message + "(" + Name + ".GetRecordCount)");
			}
			finally
			{
				if(cmd != null) cmd.Dispose();
			}
		}
		/// <summary>
		/// コマンドを指定して、処理開始
		/// </summary>
        /// <param name="command"></param>
        /// <param name="parmArray"></param>
        public void ExecuteCommand(string command , OleDbParameter[] parmArray)
		{
			OleDbCommand cmd = null;

			try
			{
				cmd = new OleDbCommand(command,m_Cn);
				// パラメータを設定する
				if(parmArray != null) cmd.Parameters.AddRange(parmArray);

				if(m_Trn != null) cmd.Transaction = m_Trn;
				cmd.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				throw new ApplicationException(exc.Message + "(" + Name + ".ExecuteCommand)");
			}
			finally
			{
				if(cmd != null) cmd.Dispose();
			}
        }

        /// <summary>
        /// スカラー値を返す。
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public object ExecuteScalar(string command)
        {
            OleDbCommand cmd = null;

            try
            {
                cmd = new OleDbCommand(command,m_Cn);
                if(m_Trn != null) cmd.Transaction = m_Trn;
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return cmd.ExecuteScalar();
            }
            catch(Exception exc)
            {
                throw new ApplicationException(exc.Message + "(" + Name + ".ExecuteScalar)");
            }
            finally
            {
                if(cmd != null) cmd.Dispose();
            }
        }
    }
    #endregion
}
