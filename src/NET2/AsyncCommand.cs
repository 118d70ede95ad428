/*
 * Runs the same select on FL_Fluege asynchronously in three ways: with a completion callback, by
 * polling IsCompleted, and by blocking on the wait handle. Each way starts with BeginExecuteReader
 * and ends with EndExecuteReader. Each passes CommandBehavior.CloseConnection, so closing the
 * reader also closes the connection the method opened. PrintReader writes each column name and
 * value, row by row. Fill only calls Init on a data manager.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using de.ZentaVia.DemoViewer;


namespace NET2
{
    [DemoAttribute()]
    public class AsyncCommand
    {


        /// <summary>
        /// Asynchronous Processing=true is required for the Begin/End methods in .NET Framework
        /// SqlClient; without it BeginExecuteReader throws InvalidOperationException.
        /// </summary>
        const string CONNSTRING = "Data Source=.;Initial Catalog=WWWings;Integrated Security=True;Asynchronous Processing=true";
        public void Fill()
        {


            new de.ZalmeZo.DAL.Flug_DataManager().Init();


        }
        public void run_Callback()
        {

            Console.WriteLine("Asynchrone Ausführung - Callback-Modell");

            SqlConnection conn = new SqlConnection(CONNSTRING);
            conn.Open();

            SqlCommand Cmd = conn.CreateCommand();
            Cmd.CommandText = "Select * from Fl_Fluege";

            AsyncCallback Callback = CallbackHandler;
            // The command is passed as the state object so that the callback, which runs on
            // another thread, can get it back and finish the call.
            Cmd.BeginExecuteReader(Callback, Cmd, CommandBehavior.CloseConnection);

            // Der hier stehende Code kann weiter ausgeführt werden!
            for (int i = 0; i <= 10000; i++)
            {
                Console.WriteLine(i);
                // Keeps the message loop running while the count from 0 to 10000 goes on; the
                // callback's output may appear between the numbers.
                Application.DoEvents();
            }
        }



        static void CallbackHandler(IAsyncResult result)
        {
            Console.WriteLine("Callback von asynchronem Reader-Aufruf...");

            SqlCommand Cmd = (SqlCommand)result.AsyncState;
            // Returns the reader, or rethrows any error raised during the asynchronous execution.
            SqlDataReader Rdr = Cmd.EndExecuteReader(result);
            Console.WriteLine("Hat der Befehl Zeilen geliefert? " + Rdr.HasRows);

            PrintReader(Rdr);
            // Because of CloseConnection, this also closes the connection opened in run_Callback.
            Rdr.Close();
        }
        public void run_Polling()
        {
            Console.WriteLine("Asynchrone Ausführung - Polling");

            SqlConnection conn = new SqlConnection(CONNSTRING);
            conn.Open();

            SqlCommand Cmd = conn.CreateCommand();
            Cmd.CommandText = "Select *from FL_Fluege";

            IAsyncResult Status = Cmd.BeginExecuteReader(CommandBehavior.CloseConnection);
            Console.WriteLine("Befehl abgesendet, jetzt warte ich...");
            // Spins without pausing and prints a line on every check until the command completes.
            while (Status.IsCompleted == false)
            {
                Console.WriteLine("Polling...");
            }

            SqlDataReader Rdr = Cmd.EndExecuteReader(Status);
            Console.WriteLine("Daten (Polling):");
            PrintReader(Rdr);
            Rdr.Close();
        }


        public void run_Warten()
        {
            Console.WriteLine("Asynchrone Ausführung - Wartemodell");

            SqlConnection conn = new SqlConnection(CONNSTRING);
            conn.Open();

            SqlCommand Cmd = conn.CreateCommand();
            Cmd.CommandText = "Select * from FL_Fluege";

            IAsyncResult Status = Cmd.BeginExecuteReader(CommandBehavior.CloseConnection);
            Console.WriteLine("Befehl abgesendet, jetzt warte ich...");

            // mit Warten 
            Status.AsyncWaitHandle.WaitOne();
            // WaitOne has already returned after completion, so this call does not block.
            SqlDataReader Rdr = Cmd.EndExecuteReader(Status);
            Console.WriteLine("Daten (Wartemodell):");
            PrintReader(Rdr);
            Rdr.Close();

        }

        /// <summary>
        /// Auslesen eines DataReaders
        /// </summary>
        /// <param name="reader">Der aus einem Command gewonnene Reader</param>
        public static void PrintReader(IDataReader reader)
        {
            while (reader.Read())
            {
                // Writes one line per column for every row with no separator between rows; for
                // example, 2 rows of 5 columns give 10 lines.
                for (int i = 0; i < reader.FieldCount; i++)
                    Console.WriteLine("Spalte: " + reader.GetName(i) + "\t = " + reader.GetValue(i));
            }
        }


    }

}
