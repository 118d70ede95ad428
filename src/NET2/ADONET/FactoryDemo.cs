using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.Common;

using de.ZentaVia.DemoViewer;



namespace NET2.ADONET
{
    [DemoAttribute()] 
    public class FactoryDemo
    {
        public void run()
        {
            Demo.PrintHeader("DEMO Provider Factory"); // Factory Method / Factory pattern -- Kanonisches Pattern

            // Datenbankunabhängiges Programmieren möglich.


             string connectionStr = DemoConfig.CONNSTRING;
  
            // 1. Provider auswählen
            DbProviderFactory df = DbProviderFactories.GetFactory("System.Data.SqlClient");

            // 2. Verbindungsobjektanlegen (kein Assembly Zugriff)
            DbConnection conn = df.CreateConnection();
            
            // 3. Verbindung herstellen
            // Verbindungsstring festlegen:
            conn.ConnectionString = connectionStr;
            // The connection string has to use the syntax of the provider chosen by name above.
            conn.Open();

            DbCommand command = df.CreateCommand();
            command.CommandText = "Select * from FL_Fluege";
            command.Connection = conn;
            DbDataReader reader = command.ExecuteReader()  ;
            Demo.PrintReader(reader);

            // The reader is closed before the connection is used again; without MARS, SqlClient
            // allows only one open reader per connection.
            reader.Close();


            // 5. Adapter anlegen
            DbCommand Command = df.CreateCommand();
            Command.CommandText = "Select * from FL_Fluege";
            Command.Connection = conn;

            // Fill uses the connection that is already open and leaves it open.
            DbDataAdapter da = df.CreateDataAdapter();
            da.SelectCommand = Command;
            DataSet ds = new DataSet();
            
            // 6. Daten lesen
            da.Fill(ds);   // Das im SelectCommand definierte Kommando wird zum Füllen verwendet.
            // Fill names the first result set "Table"; index 0 needs the query to return at least
            // one result set.
            DataTable table = ds.Tables[0]; // Hier: Nur eine Tablle im DS...

            // 7. Ausgabe der Daten
            Console.WriteLine("Anzahl Spalten: " + table.Columns.Count);
            Console.WriteLine("Anzahl Zeilen: " + table.Rows.Count);


            conn.Close();




        }

    }

}
