// Stand-in for Jet/OleDb (Mono has no OleDb): the Access database (.mdb) that a connection string
// names is served from the same demo database as the SQL Server stand-in.
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : SqlConnection
    {
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) : base(connectionString) { }
        protected override DbProviderFactory DbProviderFactory { get { return OleDbFactory.Instance; } }
    }

    public sealed class OleDbCommand : SqlCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) : base(cmdText, connection) { }

        public new OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Befehl.ExecuteReader(), Connection);
        }
    }

    public sealed class OleDbDataReader : SqlDataReader
    {
        internal OleDbDataReader(Mono.Data.Sqlite.SqliteDataReader Reader, SqlConnection Verbindung) : base(Reader, Verbindung) { }
    }

    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        public override DbConnection CreateConnection() { return new OleDbConnection(); }
        public override DbCommand CreateCommand() { return new OleDbCommand(); }
    }
}
