/*
 * Fills a DataSet from FL_Fluege and then switches its RemotingFormat to Binary. This affects only
 * how the DataSet is serialized later; no serialization happens here.
 */
using System.Linq;
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;
using System.Data;

namespace NET2
{
    public class DataSetBinaer
    {
        public static void run()
        {
            Demo.PrintHeader("Binäre Serialisieren eines DataSets");
            SqlConnection conn = new SqlConnection("Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=DRAREREXWeb;Data Source=server2.example");
            conn.Open();

            SqlCommand Cmd = new SqlCommand("Select *from FL_Fluege", conn);
            SqlDataAdapter Da = new SqlDataAdapter(Cmd);

            DataSet Ds = new DataSet();
            // DataSet mit Daten füllen
            Da.Fill(Ds);
            // Binary makes serializers write the DataSet in binary form instead of XML; it must be
            // set before serializing.
            Ds.RemotingFormat = SerializationFormat.Binary;
            conn.Close();
        }


    }
}
