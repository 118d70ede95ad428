/*
 * Runs the same flight query asynchronously against SQL Server in three ways: a completion
 * callback, polling IsCompleted, and blocking on the wait handle. Each run method opens its own
 * connection from the CONNSTRING field and starts BeginExecuteReader with
 * CommandBehavior.CloseConnection, so closing the reader also closes that connection. All three
 * end with EndExecuteReader on the command that began the operation. Each then hands the reader to
 * PrintReader, which writes every column of every row to the console.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: ADO.NET
//---------------------------------------------
namespace NET2.ADONET
{
    [DemoAttribute]
    public class AsyncCommand
    {
        string CONNSTRING = DemoConfig.CONNSTRING;

        public void Fill()
        {
            de.ZalmeZo.DAL.Flug_DataManager man = new de.ZalmeZo.DAL.Flug_DataManager();
            man.Init();

        }

        //Methode 1: Callback

        public void run_Callback()
        {
            Console.WriteLine("Asynchrone Ausführung - Callback-Modell");
            SqlConnection connection = new SqlConnection(CONNSTRING);
            connection.Open();

            SqlCommand command = connection.CreateCommand();
            command.CommandText = "Select * from Fl_Fluege";

            AsyncCallback callback = new AsyncCallback(CallbackHandler);

            // The command itself is passed as the state object so the static CallbackHandler,
            // which has no other reference to it, can recover it from AsyncState and call
            // EndExecuteReader.
            command.BeginExecuteReader(callback, command, CommandBehavior.CloseConnection);

            // The callback runs on another thread while this loop keeps printing, so its output
            // interleaves with the counter, and the method may return before the callback has
            // fired.
            for (int i = 0; i <= 10000; i++)
            {
                Console.WriteLine(i);
                Application.DoEvents();
            }

        }

        static private void CallbackHandler(IAsyncResult result)
        {
            Console.WriteLine("Callback von asynchronem Reader-Aufruf...");
            SqlCommand command;
            command = (SqlCommand)result.AsyncState;
            // EndExecuteReader must be called on the same command that began the operation; any
            // error from the query surfaces here, inside the callback.
            SqlDataReader reader = command.EndExecuteReader(result);
            Console.WriteLine("Hat der Befehl Zeilen geliefert? " + reader.HasRows);
            PrintReader(reader);
            reader.Close();
        }

        //Methode 2: Polling

        public void run_Polling()
        {
            Console.WriteLine("Asynchrone Ausführung - Polling");
            SqlConnection connection = new SqlConnection(CONNSTRING);
            connection.Open();

            SqlCommand command = connection.CreateCommand();

            command.CommandText = "Select *from FL_Fluege";

            IAsyncResult result = command.BeginExecuteReader(CommandBehavior.CloseConnection);

            Console.WriteLine("Befehl abgesendet, jetzt warte ich...");
            while (result.IsCompleted == false)
            {
                Console.WriteLine("Polling...");
            }
            SqlDataReader reader = command.EndExecuteReader(result);
            Console.WriteLine("Daten (Polling):");
            PrintReader(reader);
            reader.Close();
        }

        //Methode 3: Warten auf Handle

        public void run_Warten()
        {
            Console.WriteLine("Asynchrone Ausführung - Wartemodell");
            SqlConnection connection = new SqlConnection(CONNSTRING);
            connection.Open();

            SqlCommand command = connection.CreateCommand();
            command.CommandText = "Select * from FL_Fluege";

            IAsyncResult result = command.BeginExecuteReader(CommandBehavior.CloseConnection);

            Console.WriteLine("Befehl abgesendet, jetzt warte ich...");
            WaitHandle warteHandle = result.AsyncWaitHandle;
            // WaitOne blocks this thread until the query completes, so no loop is needed before
            // EndExecuteReader.
            warteHandle.WaitOne();

            SqlDataReader reader = command.EndExecuteReader(result);
            Console.WriteLine("Daten (Wartemodell):");
            PrintReader(reader);
            reader.Close();

        }


        //Helfer: Reader in Tabelle auf Bildschirm drucken
        static public void PrintReader(IDataReader reader)
        {
            // Prints one line per column for each row, so a row with 5 columns yields 5 lines; an
            // empty result prints nothing.
            while (reader.Read())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    Console.WriteLine("Spalte: " + reader.GetName(i) + "\t = " + reader.GetValue(i));
                
            }
        }



    }
}
