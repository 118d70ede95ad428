using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Multiple Active Record Sets
//---------------------------------------------
namespace NET2.ADONET
{
    [DemoAttribute]
	public class MARS
	{
		public void run()
		{
			Demo.PrintHeader("Flüge stornieren: Buchungen für bestimmte Flüge löschen (MARS, nur SQL Server 2005!)");

			//Connect
			string connstring = DemoConfig.CONNSTRING;
			SqlConnection myConn = new SqlConnection(connstring);
			myConn.Open();

			//Erst mal alle Flüge nach Frankfurt holen
			SqlCommand cmd = myConn.CreateCommand();
			cmd.CommandText = "Select * from FL_Fluege where Fl_Abflugort = 'Frankfurt'";

			//Flüge in den Reader holen
			SqlDataReader r1 = cmd.ExecuteReader();

			//Schleife über die Flüge
			//WICHTIG: WENN MARS FEHLT, dann diese Schleife abbrechen!
			while (r1.Read())
			{
				Demo.Print("Buchungen für Flug: " + r1["FL_FlugNr"]);

				//Alle gebuchten Passagiere für diesen Flug in Reader holen
				string SelectStatement = "Select GF_PS_ID from GF_GebuchteFluege where GF_FL_FlugNr = @FlugNr";

				SqlCommand cmdBuchungen = myConn.CreateCommand();

				cmdBuchungen.CommandText = SelectStatement;
				// The flight number is passed as a parameter rather than concatenated into the SQL
				// text.
				cmdBuchungen.Parameters.AddWithValue("@FlugNr", r1["FL_FlugNr"]);
				SqlDataReader rBuchungen = cmdBuchungen.ExecuteReader();

				//Alle gebuchten PS-Daten in Tabelle drucken:
				Demo.PrintReader(rBuchungen);

				rBuchungen.Close();

				//Nun diese Buchungen löschen...
				Demo.Print("Lösche diese Buchungen...");
				string DeleteStatement = "Delete from GF_GebuchteFluege where GF_FL_FlugNr = @FlugNr";

				SqlCommand cmdDel = myConn.CreateCommand();
				cmdDel.CommandText = DeleteStatement;
				cmdDel.Parameters.AddWithValue("@FlugNr", r1["FL_FlugNr"]);
				// The rows deleted are in GF_GebuchteFluege, not in the table r1 is reading, so
				// the open reader is not affected by the deletes.
				int rc = cmdDel.ExecuteNonQuery();

				Demo.Print("Befehl ausgeführt: " + rc + " Buchungen gelöscht!");
			}

			r1.Close();
			myConn.Close();
		}
	}
}
