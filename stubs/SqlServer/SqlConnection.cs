// Stand-in for SQL Server and the SqlClient connection that reaches it (there is no SQL Server on
// this machine): every connection string opens the one demo database, WorldWideWings.db beside the
// program, made on first use from _daten/WorldWideWings.sql, through SQLite (Mono.Data.Sqlite).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : DbConnection
    {
        static readonly object Sperre = new object();
        internal readonly SqliteConnection Verbindung = new SqliteConnection();
        string verbindungsZeichenfolge = "";
        internal readonly Hashtable Statistik = new Hashtable();
        DateTime geoeffnetAm;

        public SqlConnection()
        {
            // Only these eight counters are kept. SqlClient's statistics also hold counters such
            // as BytesSent, BuffersReceived and SumResultSets, which are absent here.
            foreach (string Name in new string[] { "ConnectionTime", "ExecutionTime", "ServerRoundtrips", "SelectCount", "SelectRows", "IduCount", "IduRows", "Transactions" })
                Statistik[Name] = 0L;
        }

        public SqlConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        /// <summary>The demo database: WorldWideWings.db beside the program.</summary>
        public static string Datei
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorldWideWings.db"); }
        }

        public override string ConnectionString
        {
            get { return verbindungsZeichenfolge; }
            set { verbindungsZeichenfolge = value ?? ""; }
        }

        public override string Database { get { return "WorldWideWings"; } }
        /// <summary>
        /// Gives the machine name whatever the connection string says; SqlClient returns the server
        /// named in the connection string.
        /// </summary>
        public override string DataSource { get { return Environment.MachineName; } }
        /// <summary>
        /// This is SQLite's version string, not a SQL Server version.
        /// </summary>
        public override string ServerVersion { get { return Verbindung.ServerVersion; } }
        public override ConnectionState State { get { return Verbindung.State; } }
        public bool StatisticsEnabled { get; set; }
        protected override DbProviderFactory DbProviderFactory { get { return SqlClientFactory.Instance; } }

        /// <summary>
        /// The name is ignored and Database stays WorldWideWings; SqlClient switches the open
        /// connection to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { }

        public override void Open()
        {
            lock (Sperre)
                if (!File.Exists(Datei)) Anlegen();
            Verbindung.ConnectionString = "Data Source=" + Datei;
            Verbindung.Open();
            geoeffnetAm = DateTime.Now;
            Ausfuehren("PRAGMA busy_timeout = 10000", null);
            // "dbo." names reach the same file
            Ausfuehren("ATTACH DATABASE @Datei AS dbo", Datei);
        }

        void Ausfuehren(string Sql, string Pfad)
        {
            using (SqliteCommand Befehl = new SqliteCommand(Sql, Verbindung))
            {
                if (Pfad != null) Befehl.Parameters.AddWithValue("@Datei", Pfad);
                Befehl.ExecuteNonQuery();
            }
        }

        static void Anlegen()
        {
            string Neu = Datei + ".neu";
            File.Delete(Neu);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Neu))
            {
                c.Open();
                using (SqliteCommand Befehl = new SqliteCommand("PRAGMA journal_mode = WAL", c))
                    Befehl.ExecuteNonQuery();
                string Skript = File.ReadAllText(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_daten"), "WorldWideWings.sql"));
                using (SqliteCommand Befehl = new SqliteCommand(Skript, c))
                    Befehl.ExecuteNonQuery();
            }
            File.Move(Neu, Datei);
        }

        public override void Close()
        {
            if (Verbindung.State != ConnectionState.Closed)
                Zaehlen("ConnectionTime", (long)(DateTime.Now - geoeffnetAm).TotalMilliseconds);
            Verbindung.Close();
        }

        public new SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(this, Verbindung.BeginTransaction(true));
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is ignored; SqlClient starts the transaction at the level it is
            // given.
            return BeginTransaction();
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public override DataTable GetSchema()
        {
            return GetSchema(DbMetaDataCollectionNames.MetaDataCollections);
        }

        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, new string[0]);
        }

        /// <summary>SQLite's collections, plus "Restrictions", which it lacks.</summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (string.Compare(collectionName, DbMetaDataCollectionNames.Restrictions, true) == 0)
                return Einschraenkungen();
            DataTable Tabelle = Verbindung.GetSchema(collectionName, restrictionValues);
            if (string.Compare(collectionName, DbMetaDataCollectionNames.MetaDataCollections, true) == 0)
                Tabelle.Rows.Add(DbMetaDataCollectionNames.Restrictions, 0, 0);
            return Tabelle;
        }

        static DataTable Einschraenkungen()
        {
            DataTable Tabelle = new DataTable(DbMetaDataCollectionNames.Restrictions);
            Tabelle.Columns.Add("CollectionName", typeof(string));
            Tabelle.Columns.Add("RestrictionName", typeof(string));
            Tabelle.Columns.Add("RestrictionDefault", typeof(string));
            Tabelle.Columns.Add("RestrictionNumber", typeof(int));
            Tabelle.Rows.Add("Catalogs", "Catalog", "catalog_name", 1);
            foreach (string[] Sammlung in new string[][] {
                new string[] { "Tables", "Table", "TableType" }, new string[] { "Columns", "Table", "Column" },
                new string[] { "Views", "View" }, new string[] { "Indexes", "Table", "Index" },
                new string[] { "IndexColumns", "Table", "ConstraintName", "Column" }, new string[] { "ForeignKeys", "Table", "ForeignKeyName" } })
            {
                Tabelle.Rows.Add(Sammlung[0], "Catalog", "table_catalog", 1);
                Tabelle.Rows.Add(Sammlung[0], "Owner", "table_schema", 2);
                for (int i = 1; i < Sammlung.Length; i++)
                    Tabelle.Rows.Add(Sammlung[0], Sammlung[i], Sammlung[i].ToLower() + "_name", i + 2);
            }
            return Tabelle;
        }

        internal void Zaehlen(string Name, long Anzahl)
        {
            if (StatisticsEnabled) Statistik[Name] = (long)Statistik[Name] + Anzahl;
        }

        /// <summary>What this connection has done while StatisticsEnabled was on.</summary>
        public IDictionary RetrieveStatistics()
        {
            Hashtable Stand = (Hashtable)Statistik.Clone();
            if (StatisticsEnabled && State == ConnectionState.Open)
                Stand["ConnectionTime"] = (long)Stand["ConnectionTime"] + (long)(DateTime.Now - geoeffnetAm).TotalMilliseconds;
            return Stand;
        }
    }

    public sealed class SqlTransaction : DbTransaction
    {
        SqlConnection verbindung;
        readonly SqliteTransaction transaktion;

        internal SqlTransaction(SqlConnection Verbindung, SqliteTransaction Transaktion)
        {
            verbindung = Verbindung;
            transaktion = Transaktion;
            Verbindung.Zaehlen("Transactions", 1);
        }

        public new SqlConnection Connection { get { return verbindung; } }
        protected override DbConnection DbConnection { get { return verbindung; } }
        public override IsolationLevel IsolationLevel { get { return transaktion.IsolationLevel; } }

        public override void Commit()
        {
            transaktion.Commit();
            verbindung = null;
        }

        public override void Rollback()
        {
            transaktion.Rollback();
            verbindung = null;
        }
    }
}
