// Stand-in for SqlClient's data adapter, command builder, provider factory and server enumerator
// (there is no SQL Server on this machine); ADO.NET's DbDataAdapter and DbCommandBuilder do the work.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Sql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// This event is internal here, and there is no RowUpdated event; SqlClient's adapter
        /// exposes both RowUpdating and RowUpdated publicly.
        /// </summary>
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public SqlDataAdapter() { }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null) RowUpdating(this, value);
        }
    }

    /// <summary>Builds UPDATE, DELETE and INSERT from the adapter's SELECT, with [ ] quotes and @p parameters.</summary>
    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
        }

        public SqlCommandBuilder(SqlDataAdapter adapter) : this()
        {
            DataAdapter = adapter;
        }

        public new SqlCommand GetUpdateCommand() { return (SqlCommand)base.GetUpdateCommand(); }
        public new SqlCommand GetDeleteCommand() { return (SqlCommand)base.GetDeleteCommand(); }
        public new SqlCommand GetInsertCommand() { return (SqlCommand)base.GetInsertCommand(); }

        /// <summary>
        /// Parameters get no type or size from the schema row here; SqlClient's builder sets
        /// SqlDbType, size, precision and scale from it.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((SqlDataAdapter)adapter).RowUpdating -= Aktualisieren;
            else
                ((SqlDataAdapter)adapter).RowUpdating += Aktualisieren;
        }

        void Aktualisieren(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }

    /// <summary>
    /// Members not overridden, such as CreateParameter and CreateConnectionStringBuilder, fall back
    /// to DbProviderFactory and give null; SqlClientFactory supplies SqlParameter and
    /// SqlConnectionStringBuilder.
    /// </summary>
    public sealed class SqlClientFactory : DbProviderFactory
    {
        public static readonly SqlClientFactory Instance = new SqlClientFactory();

        public override DbConnection CreateConnection() { return new SqlConnection(); }
        public override DbCommand CreateCommand() { return new SqlCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlDataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new SqlCommandBuilder(); }
        public override bool CanCreateDataSourceEnumerator { get { return true; } }
        public override DbDataSourceEnumerator CreateDataSourceEnumerator() { return SqlDataSourceEnumerator.Instance; }
    }
}

namespace System.Data.Sql
{
    /// <summary>Lists the one stand-in server: this machine.</summary>
    public sealed class SqlDataSourceEnumerator : DbDataSourceEnumerator
    {
        public static readonly SqlDataSourceEnumerator Instance = new SqlDataSourceEnumerator();

        public override DataTable GetDataSources()
        {
            DataTable Server = new DataTable("SqlDataSources");
            foreach (string Spalte in new string[] { "ServerName", "InstanceName", "IsClustered", "Version" })
                Server.Columns.Add(Spalte, typeof(string));
            // The Version column holds SQLite's version, not a SQL Server one.
            Server.Rows.Add(Environment.MachineName, "", "No", Mono.Data.Sqlite.SqliteConnection.SQLiteVersion);
            return Server;
        }
    }
}

namespace System.Data.Common
{
    /// <summary>
    /// The program's own table of provider factories: Mono builds its SqlClient and OleDb rows in,
    /// and these name the stand-ins.
    /// </summary>
    public static class DbProviderFactories
    {
        public static DataTable GetFactoryClasses()
        {
            DataTable Tabelle = new DataTable("DbProviderFactories");
            foreach (string Spalte in new string[] { "Name", "Description", "InvariantName", "AssemblyQualifiedName" })
                Tabelle.Columns.Add(Spalte, typeof(string));
            Tabelle.Rows.Add("SqlClient Data Provider", ".Net Framework Data Provider for SqlServer", "System.Data.SqlClient", typeof(System.Data.SqlClient.SqlClientFactory).AssemblyQualifiedName);
            Tabelle.Rows.Add("OleDb Data Provider", ".Net Framework Data Provider for OleDb", "System.Data.OleDb", typeof(System.Data.OleDb.OleDbFactory).AssemblyQualifiedName);
            return Tabelle;
        }

        public static DbProviderFactory GetFactory(string providerInvariantName)
        {
            foreach (DataRow Zeile in GetFactoryClasses().Rows)
                if ((string)Zeile["InvariantName"] == providerInvariantName)
                    return GetFactory(Zeile);
            throw new ArgumentException("Der angeforderte .NET Framework-Datenanbieter wurde nicht gefunden: " + providerInvariantName);
        }

        public static DbProviderFactory GetFactory(DataRow providerRow)
        {
            Type Typ = Type.GetType((string)providerRow["AssemblyQualifiedName"], true);
            return (DbProviderFactory)Typ.GetField("Instance").GetValue(null);
        }
    }
}
