/*
 * For each flight departing from Frankfurt, prints the passenger IDs booked on that flight and
 * then deletes those bookings. The booking query and the delete run on the same connection while
 * the outer flight reader is still open and reading. That works only because the connection string
 * sets MultipleActiveResultSets=True. Without it, the first nested ExecuteReader would fail
 * because another reader is already active on the connection.
 */
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;

namespace NET2
{
    [Demo]
    public class MARS
    {
        public void ADONET_Mars_Demo()
        {
            Demo.PrintHeader("Flüge sornieren: Buchungen für bestimmte Flüge löschen (MARS, nur SQL Server 2005!)");

            SqlConnection c = new SqlConnection("Data Source=dbhost.example\\sqlexpress;AttachDbFilename=E:\\N2C\\WorldWideWings\\Datenbanken\\WorldWideWings.mdf;Initial Catalog=WorldWideWings;Integrated Security=True;MultipleActiveResultSets=True");
            c.Open();

            SqlCommand cmd = c.CreateCommand();
            cmd.CommandText = "Select * from FL_Fluege where Fl_Abflugort = 'Frankfurt'";

            SqlDataReader r = cmd.ExecuteReader();

            while (r.Read())
            {
                Demo.Print("Buchungen für Flug: " + r["FL_FlugNr"]);

                string sql = "Select GF_PS_ID from GF_GebuchteFluege where GF_FL_FlugNr = @FlugNr";

                SqlCommand cmd2 = c.CreateCommand();
                cmd2.CommandText = sql;
                // The flight number from the outer reader's current row is passed as a parameter
                // instead of being concatenated into the SQL text.
                cmd2.Parameters.AddWithValue("@FlugNr", r["FL_FlugNr"]);
                SqlDataReader r2 = cmd2.ExecuteReader();
                Demo.PrintReader(r2);
                // The booking reader is closed before the delete for the same flight runs.
                r2.Close();

                Demo.Print("Lösche diese Buchungen...");
                string sqlDelete = "Delete from GF_GebuchteFluege where GF_FL_FlugNr = @FlugNr";

                SqlCommand cmdDel = c.CreateCommand();
                cmdDel.CommandText = sqlDelete;
                cmdDel.Parameters.AddWithValue("@FlugNr", r["FL_FlugNr"]);
                // ExecuteNonQuery returns the number of deleted rows, which is 0 for a flight
                // without bookings.
                int anz = cmdDel.ExecuteNonQuery();
                Demo.Print("Befehl ausgeführt: " + anz + " Buchungen gelöscht!");
            }
            r.Close();

            c.Close();
        }
    }
}
