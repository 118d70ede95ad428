/*
 * Gets the factory for "System.Data.SqlClient" and creates the connection, commands and adapter
 * through provider-neutral base types. Only the invariant name and the connection string are tied
 * to SQL Server. On one open connection, it first streams one table through a reader, then fills a
 * DataSet from another table and prints its column and row counts.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data;
using NET2;
using de.ZentaVia.DemoViewer;


namespace NET2
{
    [DemoAttribute()]
    public class FactoryDemo
    {
        public void run()
        {
            Demo.PrintHeader("DEMO Provider Factory");
            DbProviderFactory P = DbProviderFactories.GetFactory("System.Data.SqlClient");

            DbConnection conn = P.CreateConnection();
            conn.ConnectionString = @"Data Source=server2.example\sqlexpress;AttachDbFilename=E:\N2C\WorldWideWings\Datenbanken\WorldWideWings.mdf;Initial Catalog=WorldWideWings;Integrated Security=True";
            conn.Open();

            DbCommand cmd = P.CreateCommand();
            cmd.CommandText = "Select * from FL_Fluege1";
            cmd.Connection = conn;

            DbDataReader reader = cmd.ExecuteReader();
            Demo.PrintReader(reader);
            // The reader must be closed before cmd2 uses the same connection; without MARS, a
            // connection allows only one open reader.
            reader.Close();


            DbCommand cmd2 = P.CreateCommand();
            cmd2.CommandText = "Select * from FL_Fluege_Backup1";
            cmd2.Connection = conn;
            DbDataAdapter adap = P.CreateDataAdapter();
            adap.SelectCommand = cmd2;

            DataSet ds = new DataSet();
            // Fill leaves an already open connection open; it is closed at the end.
            adap.Fill(ds);
            DataTable dt = ds.Tables[0];

            Console.WriteLine("Anzahl Spalten: " + dt.Columns.Count);
            Console.WriteLine("Anzahl Zeilen: " + dt.Rows.Count);

            conn.Close();
        }
    }
}
