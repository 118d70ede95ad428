/*
 * Runs two queries on one connection with provider statistics switched on, then prints the
 * collected counters as key = value lines.
 */
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;
using System.Collections;

namespace NET2
{
    [Demo]
    public class ProviderStatistik
    {
        public void run()
        {
            Demo.PrintHeader("ProviderStatistik");

            SqlConnection c = new SqlConnection("Data Source=.;Initial Catalog=WWWings;Integrated Security=True;");
            // Statistics are switched on before Open and before both queries, so both result sets
            // are included in the counts.
            c.StatisticsEnabled = true;

            c.Open();

            // Demo: Statistik für einen Datareader
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandText = "Select * from FL_Fluege";
            SqlDataReader r = cmd.ExecuteReader();
            Demo.ReadWithoutPrinting(r);
            r.Close();

            // zweiter Datareader
            SqlCommand cmd2 = c.CreateCommand();
            cmd2.CommandText = "Select * from AllePassagiere";
            SqlDataReader r2 = cmd2.ExecuteReader();
            Demo.ReadWithoutPrinting(r2);
            r2.Close();

            //Hier ist bereits ein Rückgabe möglich, da noch kein weiterer DataReader geöffnet wurde
            IDictionary statistik = c.RetrieveStatistics();
            // Each entry pairs a counter name with its value at the moment RetrieveStatistics was
            // called.
            foreach (DictionaryEntry entr in statistik)
            {
                Demo.Print(entr.Key + " = " + entr.Value);
            }
            c.Close();
            
        }
    }
}
