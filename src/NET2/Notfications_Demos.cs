/*
 * Watches two queries on FL_Fluege, one for departures from Berlin and one from Frankfurt, through
 * SqlDependency. Each pass binds a new dependency to each command, executes both commands and
 * prints the rows. It then polls the static DataChanged flag once a second. dep_OnChange sets that
 * flag on a notification thread, and the loop starts over with fresh subscriptions, because a
 * dependency fires only once. Subscribe notifications mean registration failed; they are printed
 * without setting the flag, so the wait continues.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Threading;
using de.ZentaVia.DemoViewer;

namespace NET2
{
    [DemoAttribute()]
    public class Notfications_Demos
    {
        static SqlDependency dep = null;
        static SqlDependency dep2 = null;
        /// <summary>
        /// Cleared at the start of each pass and set by dep_OnChange.
        /// </summary>
        static bool DataChanged = false;
        public void run()
        {
            Demo.PrintHeader("Überwachung der Flugliste [Query Notifications]");

            // Verbindung 1
            SqlConnection conn = new SqlConnection("Data Source=.;Initial Catalog=WWWings2;Integrated Security=True;");
            conn.Open();

            // Verbindung 2
            SqlConnection conn2 = new SqlConnection("Data Source=.;Initial Catalog=WWWings2;Integrated Security=True;");
            conn2.Open();

            // This loop has no exit; each pass renews both subscriptions.
            while (true) // permanente überwachung
            {
                DataChanged = false;
                // Notification queries need explicit column lists and two-part table names such as
                // dbo.FL_Fluege; otherwise the subscription is rejected.
                SqlCommand Cmd = new SqlCommand("Select FL_FlugNr, FL_Zielort, Fl_Plaetze from dbo.FL_Fluege where FL_Abflugort = 'Berlin'", conn);
                SqlCommand Cmd2 = new SqlCommand("Select FL_FlugNr, FL_Zielort, Fl_Plaetze from dbo.FL_Fluege where FL_Abflugort = 'Frankfurt'", conn2);

                // Abhängigkeit an den Befehl binden!
                // Es ist auch möglich auf ein Dataset zu registrieren (wenn es mit einer Select-Command gefüllt wurde)
                dep2 = new SqlDependency(Cmd2);
                // A dependency must be bound before its command executes; binding it afterwards
                // would register nothing.
                dep = new SqlDependency(Cmd);

                // Änderungsereignis binden
                dep.OnChange += new OnChangeEventHandler(dep_OnChange);
                dep2.OnChange += new OnChangeEventHandler(dep_OnChange);

                // Running the commands registers the notification subscriptions for dep and dep2.
                SqlDataReader rdr = Cmd.ExecuteReader();

                Demo.PrintReader(rdr);
                rdr.Close();
                SqlDataReader rdr2 = Cmd2.ExecuteReader();
                Demo.PrintReader(rdr2);
                rdr2.Close();


                // Warten (im Download ohne DoEvents!)
                while (DataChanged == false)
                {
                    // Checks the flag once per second and prints a dot per check.
                    Thread.Sleep(1000);
                    Console.Write(".");

                }
            }
        }

        static void dep_OnChange(object sender, SqlNotificationEventArgs e)
        {
            // Arrives when the server rejects a registration; Info gives the reason.
            if (e.Type == SqlNotificationType.Subscribe)
            {
                Console.WriteLine("Fehler: " + e.Info.ToString());
            }
            else
            {
                Console.BackgroundColor = ConsoleColor.Cyan;
                Console.WriteLine("\nDaten haben sich geändert!");
                Console.BackgroundColor = ConsoleColor.Black;

                Console.WriteLine("Typ: " + e.Type.ToString());
                Console.WriteLine("Quelle: " + e.Source.ToString());
                Console.WriteLine("Info: " + e.Info.ToString());
                // A change in either query ends the wait, so both queries are re-read and
                // re-subscribed.
                DataChanged = true;
            }
        }
    }
}
