/*
 * Opens a connection with the shared connection string and fills a DataSet from the FL_Fluege
 * table through a SqlDataAdapter. It then sets the DataSet's remoting format to binary and closes
 * the connection.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters.Binary;

using de.ZentaVia.DemoViewer;


namespace NET2.ADONET
{
    public class DataSetBinaer
    {
        public static void run()
        {
            Demo.PrintHeader("Binäre Serialisieren eines DataSets");

            // 1. Connection string:
            string connectionStr = DemoConfig.CONNSTRING;
            SqlConnection conn = new SqlConnection(connectionStr);
            conn.Open();

            // 2. Abfrage deklarieren
            string sql = "Select *from FL_Fluege";
            SqlCommand command = new SqlCommand(sql, conn);

            // 3. Ausfuehrung: Abfrage starten
            SqlDataAdapter da = new SqlDataAdapter(command);
            DataSet ds = new DataSet();
            // Fill runs the command on the connection that is already open and adds one table with
            // all its rows. Because the connection was opened here, Fill leaves it open, so the
            // Close below is still needed.
            da.Fill(ds); // Datensaetze hinzufuegen


            // Format definiert, welches verwendet werden soll
            ds.RemotingFormat = SerializationFormat.Binary;
            conn.Close();

            
        }
    }
}
