/*
 * Copies every row of the FL_Fluege table into FLB_Fluege_Backup with SqlBulkCopy, in three
 * variants that differ only in source and copy options: SQL Server to SQL Server, an OLE DB Access
 * file to SQL Server, and SQL Server with swapped column mappings and progress events. Each method
 * opens a source and a target connection, streams a data reader from the source straight into
 * WriteToServer, and then closes the reader and both connections.
 */
using System;
using de.ZentaVia.DemoViewer;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.OleDb;

namespace NET2.ADONET
{
    [Demo]
    public class BulkImport
    {
        public void run_SQLtoSQL_Einfach()
        {
            Demo.PrintHeader("Bulk Copy - SQL Server->SQL Server - Einfach");

            // Source and target use the same connection string, so the copy stays within one
            // database and moves rows from one table into another over a second connection.
            string SQLQuellCStr = DemoConfig.CONNSTRING;
            string SQLZielCStr = DemoConfig.CONNSTRING;

            Demo.Print("Verbindung zur Quelle öffnen...");
            SqlConnection SQLQuellCon = new SqlConnection(SQLQuellCStr);
            SQLQuellCon.Open();

            Demo.Print("Verbindung im Ziel öffnen...");
            SqlConnection SQLZielCon = new SqlConnection(SQLZielCStr);
            SQLZielCon.Open();

            Demo.Print("Daten aus Quelle einlesen...");
            SqlCommand SQLQuellCmd = new SqlCommand("select * from FL_Fluege", SQLQuellCon);
            // WriteToServer pulls rows from this open reader one by one, so the source table is
            // never held in memory as a whole.
            SqlDataReader SQLReader = SQLQuellCmd.ExecuteReader();

            Demo.Print("Daten in Zieltabelle schreiben...");
            // Without ColumnMappings, columns are matched by position, so the backup table needs
            // the source's column order and compatible types.
            SqlBulkCopy bulkdCopy = new SqlBulkCopy(SQLZielCon);
            bulkdCopy.DestinationTableName = "FLB_Fluege_Backup";
            bulkdCopy.WriteToServer(SQLReader);

            SQLReader.Close();
            SQLQuellCon.Close();
            SQLZielCon.Close();
        }

        public void run_AccessToSQL()
        {
            Demo.PrintHeader("Bulk Copy - Access->SQL Server - Einfach");

            string SQLZielCStr = DemoConfig.CONNSTRING;

            Demo.Print("Verbindung zur Quelle öffnen...");
            OleDbConnection AccessQuellCon =
		new OleDbConnection("Provider='Microsoft.Jet.OLEDB.4.0';" + "Data Source='"
			+ @"E:\N2C\N2C_ersteAnwendungen\N2C_JS_WebAnwendung\App_Data\WorldWideWings.mdb" + "'");
            AccessQuellCon.Open();

            Demo.Print("Verbindung im Ziel öffnen...");
            SqlConnection SQLZielCon = new SqlConnection(SQLZielCStr);
            SQLZielCon.Open();

            Demo.Print("Daten aus Quelle einlesen...");
	    OleDbCommand AccessQuellCmd = new OleDbCommand("select * from FL_Fluege", AccessQuellCon);
            OleDbDataReader OledbReader = AccessQuellCmd.ExecuteReader();

            Demo.Print("Daten in Zieltabelle schreiben...");
            SqlBulkCopy bulkdCopy = new SqlBulkCopy(SQLZielCon);
            bulkdCopy.DestinationTableName = "FLB_Fluege_Backup";
            // WriteToServer accepts any IDataReader, which is why an OleDbDataReader can feed a
            // SQL Server target the same way the SqlDataReader does above.
            bulkdCopy.WriteToServer(OledbReader);

            OledbReader.Close();
            AccessQuellCon.Close();
            SQLZielCon.Close();
        }

        public void SQLToSQL_Advanced()
        {
            Demo.PrintHeader("Bulk Copy - SQL Server->SQL Server - Erweitert");

            string SQLQuellCStr = DemoConfig.CONNSTRING;
            string SQLZielCStr = DemoConfig.CONNSTRING;

            Demo.Print("Verbindung zur Quelle öffnen...");
            SqlConnection SQLQuellCon = new SqlConnection(SQLQuellCStr);
            SQLQuellCon.Open();

            Demo.Print("Verbindung im Ziel öffnen...");
            SqlConnection SQLZielCon = new SqlConnection(SQLZielCStr);
            SQLZielCon.Open();

            Demo.Print("Daten aus Quelle einlesen...");
            SqlCommand SQLQuellCmd = new SqlCommand("select * from FL_Fluege", SQLQuellCon);
            SqlDataReader SQLReader = SQLQuellCmd.ExecuteReader();

            Demo.Print("Daten in Zieltabelle schreiben...");
            SqlBulkCopy bulkdCopy = new SqlBulkCopy(SQLZielCon);
            bulkdCopy.DestinationTableName = "FLB_Fluege_Backup";
            // Once any mapping is added, only mapped columns are copied, so other columns are left
            // out. These two lines write the source departure into the target destination and the
            // reverse, which swaps the two places in each copied row.
            bulkdCopy.ColumnMappings.Add("FL_Abflugort", "FL_ZielOrt");
            bulkdCopy.ColumnMappings.Add("FL_ZielOrt", "FL_Abflugort");
            // SqlRowsCopied fires after every 200 rows with a running total. With 450 rows it
            // fires at 200 and 400, and the last 50 rows produce no event.
            bulkdCopy.NotifyAfter = 200;
            bulkdCopy.SqlRowsCopied += 
		new SqlRowsCopiedEventHandler(BulkCopy_SqlRowsCopied);
            bulkdCopy.WriteToServer(SQLReader);

            SQLReader.Close();
            SQLQuellCon.Close();
            SQLZielCon.Close();
        }

        /// <summary>
        /// Prints the cumulative count from the event arguments, not the size of the last batch.
        /// </summary>
        private static void BulkCopy_SqlRowsCopied(Object sender, SqlRowsCopiedEventArgs e)
        {
            Demo.Print("Zeile kopiert: " + e.RowsCopied);
        }
    }
}
