// Stand-in for the Access database engine (Microsoft.ACE.OLEDB), which this machine cannot have:
// commands, parameters and the adapter, handed on to Mono.Data.Sqlite. Parameters fill the "?"
// placeholders in order, as OLE DB does; their names are not used.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand m_Cmd;
        private readonly OleDbParameterCollection m_Parameters = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            // Access's @@Identity is the id of the last row inserted on this connection.
            string sql = Regex.Replace(commandText, @"@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            m_Cmd = new SqliteCommand(sql, connection.Inner);
        }

        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters { get { return m_Parameters; } }

        public int ExecuteNonQuery() { return Prepare().ExecuteNonQuery(); }

        /// <summary>Integers come back as Int32, as Access's Long does.</summary>
        public object ExecuteScalar()
        {
            object value = Prepare().ExecuteScalar();
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        public void Dispose() { m_Cmd.Dispose(); }

        internal SqliteCommand Prepare()
        {
            m_Cmd.Transaction = Transaction == null ? null : Transaction.Inner;
            m_Cmd.Parameters.Clear();
            foreach (OleDbParameter p in m_Parameters.Items) m_Cmd.Parameters.Add(p.ToSqlite());
            return m_Cmd;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public void AddRange(OleDbParameter[] values) { Items.AddRange(values); }
    }

    public sealed class OleDbParameter
    {
        private readonly object m_Value;
        private DbType? m_DbType;

        public OleDbParameter(string name, object value)
        {
            m_Value = value;
        }

        public DbType DbType
        {
            get { return m_DbType ?? DbType.Object; }
            set { m_DbType = value; }
        }

        /// <summary>A DbType.Date value keeps its date alone, as OLE DB's DBDate does.</summary>
        internal SqliteParameter ToSqlite()
        {
            SqliteParameter p = new SqliteParameter();
            if (m_DbType == DbType.Date)
            {
                p.DbType = DbType.DateTime;
                p.Value = m_Value is DateTime ? (object)((DateTime)m_Value).Date : m_Value;
            }
            else
            {
                if (m_DbType.HasValue) p.DbType = m_DbType.Value;
                p.Value = m_Value;
            }
            return p;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Integer columns are typed Int32 (Access's Long), dates DateTime, text String.</summary>
        public int Fill(DataTable dataTable)
        {
            using (SqliteDataReader reader = SelectCommand.Prepare().ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    dataTable.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
                }
                int n = 0;
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    dataTable.Rows.Add(values);
                    n++;
                }
                dataTable.AcceptChanges();
                return n;
            }
        }

        public void Dispose() { }
    }
}
