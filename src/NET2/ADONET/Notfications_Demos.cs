/*
 * Watches a query for FL_Fluege rows with destination Berlin through SQL Server query
 * notifications and prints an alert when they change. run loops without end: GetDep opens a
 * connection, builds the command and stores a new SqlDependency in the static dep field. run then
 * attaches dep_OnChange, executes the query and prints the rows, and polls every second until the
 * handler sets DataChanged. After that it subscribes again. run2 instead registers with
 * Flug_DataManager2 for Berlin and waits for Enter.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Runtime.CompilerServices;

// DRAREREX-Demoklassen
using de.ZentaVia.DemoViewer;
using System.Threading;  // DemoAttribute
using de.ZalmeZo.DAL;


// Query notifications

namespace NET2.ADONET
{
    [DemoAttribute()] 
    public class Notfications_Demos
    {
        Flug_DataManager2 FDM = new Flug_DataManager2();

        /// <summary>
        /// Event - Aktion
        /// </summary>
        public void run2()
        {
            Console.WriteLine("Überwachung der Flugliste [Query Notifications]");
            
            FDM.AktualisierungenMelden("Berlin");
            FDM.FluegeWurdenAktualisiert += new Flug_DataManager2.FluegeWurdenAktualisiertHandler(FDM_FluegeWurdenAktualisiert);
            Console.ReadLine();
        }

        void FDM_FluegeWurdenAktualisiert()
        {
            Console.WriteLine("UPDATE!");
        }

        // Enable service broker
        // TSQL: ALTER DATABASE WorldWideWings3 SET ENABLE_BROKER ;

        // Member-Variablen:
        static SqlDependency dep = null;
        static SqlDependency dep2 = null;
        static bool DataChanged = false;

        public void run()
        {
            Console.WriteLine("Überwachung der Flugliste [Query Notifications]");


            while (true)
            {
                // The flag is reset before each new subscription; otherwise the poll loop below
                // would end at once after the first change.
                DataChanged = false;

                SqlCommand cmd = GetDep(@"Data Source=.\sqlexpress;Initial Catalog=WorldWideWings3;Integrated Security=True;Pooling=False",
                 "Select FL_FlugNr,Fl_Abflugort, FL_Zielort, Fl_Plaetze, Fl_FreiePlaetze from dbo.FL_Fluege where FL_zielort = 'Berlin'");

                Console.WriteLine("SQLDependency definiert für " +
                    "Select FL_FlugNr,Fl_Abflugort, FL_Zielort, Fl_Plaetze, Fl_FreiePlaetze from dbo.FL_Fluege where FL_zielort = 'Berlin'");

                // The handler goes on the dependency that GetDep just stored in dep, and it is
                // attached before ExecuteReader runs the watched query.
                dep.OnChange += new OnChangeEventHandler(dep_OnChange);

                Console.WriteLine("Aktuelle Daten werden eingelesen...");

                SqlDataReader reader = cmd.ExecuteReader();
                Demo.PrintReader(reader);
                reader.Close();
                // The reader and the connection are closed before waiting, so each pass of the
                // outer loop opens a fresh connection in GetDep.
                cmd.Connection.Close();

                cmd = null;
                

                // Daten wurden geändert: wieder verbinden zur Übernahme

                while (!DataChanged)
                {
                    // dep_OnChange sets DataChanged; until then this loop prints one dot per
                    // second.
                    Thread.Sleep(1000); // Pollen
                    Console.Write(".");
                }
    
            }
        }


        /// <summary>
        /// Each call replaces the static dep, so only the dependency of the latest command can be
        /// reached through it. The caller gets an open connection and closes it through
        /// cmd.Connection.
        /// </summary>
        private static SqlCommand GetDep(string CONNSTRING, string SQL)
        {
            // 1. Verbindung öffnen:
            SqlConnection conn = new SqlConnection(CONNSTRING);
            conn.Open();

            // 2. Command-Objekt anlegen
            SqlCommand cmd = new SqlCommand(SQL, conn);

            // 3. Dependency anhängen:
            dep = new SqlDependency(cmd);
            Console.WriteLine("DEP-ID: " + dep.Id);

            // Command-Objekt zurückliefern:
            return cmd;
        }


       private static void dep_OnChange(object sender, SqlNotificationEventArgs e)
        {

            // A Subscribe notification means the server did not accept the subscription, so Info
            // is printed as the reason and DataChanged stays false.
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

                // Setting the flag ends the poll loop in run, which then reads the data again and
                // subscribes anew.
                DataChanged = true;

            }

        }
       


    }

}
