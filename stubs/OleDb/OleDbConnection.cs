// Stand-in for the Access database engine (Microsoft.ACE.OLEDB), which this machine cannot have:
// Mono's System.Data.OleDb throws NotImplementedException. Only the members that the program
// calls, each handed on to Mono.Data.Sqlite, so a database file is an SQLite file.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(UCaseFunction));
        }

        /// <summary>Takes an OLE DB connection string; only its Data Source is used.</summary>
        public OleDbConnection(string connectionString)
        {
            string file = string.Empty;
            foreach (string part in connectionString.Split(';'))
            {
                int n = part.IndexOf('=');
                if (n > 0 && part.Substring(0, n).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(n + 1).Trim();
            }
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
        }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Inner.BeginTransaction()); }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() { Inner.Commit(); }

        public void Rollback() { Inner.Rollback(); }

        public void Dispose() { Inner.Dispose(); }
    }

    /// <summary>Access's UCASE: upper case as .NET's ToUpper gives it.</summary>
    [SqliteFunction(Name = "UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class UCaseFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string s = args[0] as string;
            return s == null ? args[0] : s.ToUpper();
        }
    }
}
