// Stand-in for SqlClient's bulk copy and query notifications (there is no SQL Server on this
// machine): SqlBulkCopy inserts the reader's rows into the demo database; SqlDependency watches its
// command's result by running it again every second and reports the first difference once.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlBulkCopy : IDisposable
    {
        readonly SqlConnection ziel;
        readonly SqlBulkCopyColumnMappingCollection zuordnungen = new SqlBulkCopyColumnMappingCollection();

        public SqlBulkCopy(SqlConnection connection)
        {
            ziel = connection;
        }

        public string DestinationTableName { get; set; }
        /// <summary>
        /// Any value is accepted here, and zero or less just turns the event off; SqlClient throws
        /// ArgumentOutOfRangeException for a negative NotifyAfter.
        /// </summary>
        public int NotifyAfter { get; set; }
        public SqlBulkCopyColumnMappingCollection ColumnMappings { get { return zuordnungen; } }
        public event SqlRowsCopiedEventHandler SqlRowsCopied;

        public void WriteToServer(IDataReader reader)
        {
            // without mappings the columns go by position
            List<string> Quellen = new List<string>(), Ziele = new List<string>();
            if (zuordnungen.Count == 0)
            {
                using (SqlCommand Leer = new SqlCommand("SELECT * FROM " + DestinationTableName + " WHERE 0", ziel))
                using (SqlDataReader Spalten = Leer.ExecuteReader())
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Quellen.Add(reader.GetName(i));
                        Ziele.Add(Spalten.GetName(i));
                    }
            }
            foreach (SqlBulkCopyColumnMapping m in zuordnungen)
            {
                Quellen.Add(m.SourceColumn);
                Ziele.Add(m.DestinationColumn);
            }

            SqlCommand Einfuegen = ziel.CreateCommand();
            string[] Parameter = new string[Ziele.Count];
            for (int i = 0; i < Ziele.Count; i++)
            {
                Parameter[i] = "@p" + i;
                Einfuegen.Parameters.Add(new SqliteParameter(Parameter[i]));
            }
            Einfuegen.CommandText = "INSERT INTO " + DestinationTableName + " ([" + string.Join("], [", Ziele.ToArray()) + "]) VALUES (" + string.Join(", ", Parameter) + ")";

            SqlTransaction Transaktion = ziel.BeginTransaction();
            long Kopiert = 0;
            while (reader.Read())
            {
                for (int i = 0; i < Quellen.Count; i++)
                    Einfuegen.Parameters[i].Value = reader[Quellen[i]];
                Einfuegen.ExecuteNonQuery();
                Kopiert++;
                // The event's Abort flag is never read, so every row is still inserted; in
                // SqlClient, setting Abort stops the copy.
                if (NotifyAfter > 0 && Kopiert % NotifyAfter == 0 && SqlRowsCopied != null)
                    SqlRowsCopied(this, new SqlRowsCopiedEventArgs(Kopiert));
            }
            Transaktion.Commit();
        }

        public void Close() { }
        public void Dispose() { }
    }

    public sealed class SqlBulkCopyColumnMappingCollection : System.Collections.CollectionBase
    {
        public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
        {
            SqlBulkCopyColumnMapping m = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
            List.Add(m);
            return m;
        }
    }

    public sealed class SqlDependency
    {
        readonly string id = Guid.NewGuid().ToString();
        readonly SqlCommand befehl;
        bool gestartet;

        /// <summary>
        /// No SqlDependency.Start is needed before the command runs here; SqlClient throws
        /// InvalidOperationException when a command with a dependency runs without it.
        /// </summary>
        public SqlDependency(SqlCommand command)
        {
            befehl = command;
            command.Ausgefuehrt += Beobachten;
        }

        public string Id { get { return id; } }
        public event OnChangeEventHandler OnChange;

        /// <summary>Once the command has run: its result now, then again every second on a connection of its own.</summary>
        void Beobachten(object sender, EventArgs e)
        {
            if (gestartet) return;
            gestartet = true;
            SqlConnection Verbindung = new SqlConnection(befehl.Connection.ConnectionString);
            Verbindung.Open();
            SqlCommand Abfrage = new SqlCommand(befehl.CommandText, Verbindung);
            foreach (SqliteParameter p in befehl.Parameters)
                Abfrage.Parameters.AddWithValue(p.ParameterName, p.Value);
            int Zeilen;
            string Vorher = Ergebnis(Abfrage, out Zeilen);
            Thread t = new Thread(delegate()
            {
                try
                {
                    int ZeilenNachher;
                    string Nachher;
                    do
                    {
                        Thread.Sleep(1000);
                        Nachher = Ergebnis(Abfrage, out ZeilenNachher);
                    } while (Nachher == Vorher);
                    Verbindung.Close();
                    // The kind of change is guessed from row counts: 3 rows before and 4 after
                    // gives Insert, and equal counts with different values give Update. SqlClient
                    // takes the kind from the server's notification.
                    SqlNotificationInfo Info = ZeilenNachher > Zeilen ? SqlNotificationInfo.Insert : ZeilenNachher < Zeilen ? SqlNotificationInfo.Delete : SqlNotificationInfo.Update;
                    if (OnChange != null)
                        OnChange(this, new SqlNotificationEventArgs(SqlNotificationType.Change, Info, SqlNotificationSource.Data));
                }
                catch (Exception)
                {
                    // the database went away: nothing more to watch
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        static string Ergebnis(SqlCommand Abfrage, out int Zeilen)
        {
            StringBuilder Text = new StringBuilder();
            Zeilen = 0;
            using (SqlDataReader r = Abfrage.ExecuteReader())
                while (r.Read())
                {
                    Zeilen++;
                    for (int i = 0; i < r.FieldCount; i++)
                        Text.Append(r.GetValue(i)).Append('\t');
                    Text.Append('\n');
                }
            return Text.ToString();
        }
    }
}
