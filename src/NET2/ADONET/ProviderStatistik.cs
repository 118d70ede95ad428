/*
 * Measures the traffic of one SQL Server connection. Statistics are switched on before Open, then
 * two queries run and their rows are read but not printed. RetrieveStatistics finally returns the
 * accumulated counters as name/value pairs for printing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Verbindungsstatistik
//---------------------------------------------
namespace NET2.ADONET
{
    [DemoAttribute]
	public class ProviderStatistik
	{
		public void run()
		{
			Demo.PrintHeader("ProviderStatistik");

			string connstring = DemoConfig.CONNSTRING;  

			//Verbinden mit SQL Server Provider
			SqlConnection myConnection = new SqlConnection(connstring);

			//Statistik aktivieren
			myConnection.StatisticsEnabled = true;

			myConnection.Open();

			//Kommando erzeugen...
			SqlCommand myCommand = myConnection.CreateCommand();
			myCommand.CommandText = "Select * from FL_Fluege";

			//Ausführen
			SqlDataReader myReader = myCommand.ExecuteReader();

			// Reading every row makes the received bytes and row counts reflect the full result
			// sets.
			Demo.ReadWithoutPrinting(myReader);

			// The first reader has to be closed before the second command runs on the same
			// connection.
			myReader.Close();

			//Kommando erzeugen...
			SqlCommand myCommand2 = myConnection.CreateCommand();
			myCommand2.CommandText = "Select * from AllePassagiere";

			//Ausführen
			SqlDataReader myReader2 = myCommand2.ExecuteReader();

			Demo.ReadWithoutPrinting(myReader2);

			myReader2.Close();

			//Statistik holen
			IDictionary dict = myConnection.RetrieveStatistics();

			foreach (DictionaryEntry entry in dict)
			{
				Demo.Print(entry.Key + " = " + entry.Value);
			}
			myConnection.Close();
		}
	}
}
