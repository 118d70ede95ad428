/*
 * Runs two INSERTs into GF_GebuchteFluege inside one SqlTransaction on a single connection and
 * reports the row count before and after, so the output shows whether both inserts landed or
 * neither did. The same SqlCommand object serves the counts and the inserts by swapping its
 * CommandText.
 */
using System;
using de.ZentaVia.DemoViewer;
using System.Data.SqlClient;

namespace NET2.ADONET
{
    [Demo]
    class Command
    {
        public void ADONET_Transaction_Demo()
        {
            Demo.PrintHeader("Command-Transaction-Demo");

            string cstr = DemoConfig.CONNSTRING;
            SqlConnection conn = new SqlConnection(cstr);
            conn.Open();

            SqlCommand sqlCommand = conn.CreateCommand();

            sqlCommand.CommandText = "Select count(*) from GF_GebuchteFluege";
            Demo.Print("Anzahl Datensätze vorher: " + sqlCommand.ExecuteScalar().ToString());

            // Declared outside try so the catch can tell whether BeginTransaction ever succeeded.
            SqlTransaction trans = null;

            try
            {
                trans = conn.BeginTransaction();

                sqlCommand.CommandText = "INSERT INTO GF_GebuchteFluege ([GF_PS_ID], [GF_FL_FlugNr], [GF_Preis], [GF_Klasse]) VALUES (1, 100, 500, 'F')";
                // A command on a connection with an open local transaction must carry that
                // transaction, otherwise SqlClient refuses to execute it.
                sqlCommand.Transaction = trans;
                Demo.Print("INSERT INTO GF_GebuchteFluege ([GF_PS_ID], [GF_FL_FlugNr], [GF_Preis], [GF_Klasse]) VALUES (1, 100, 500, 'F')");
                Demo.Print("Betroffene Zeilen: " + sqlCommand.ExecuteNonQuery());

                sqlCommand.CommandText = "INSERT INTO GF_GebuchteFluege ([GF_PS_ID], [GF_FL_FlugNr], [GF_Preis], [GF_Klasse]) VALUES (1, 201, 500, 'F')";
                sqlCommand.Transaction = trans;
                Demo.Print("INSERT INTO GF_GebuchteFluege ([GF_PS_ID], [GF_FL_FlugNr], [GF_Preis], [GF_Klasse]) VALUES (1, 201, 500, 'F')");
                Demo.Print("Betroffene Zeilen: " + sqlCommand.ExecuteNonQuery());

                trans.Commit();
                Demo.Print("Transaktion erfolgreich ausgeführt!");
            }
            catch (Exception ex)
            {
                // If the second insert fails after the first succeeded, the rollback also removes
                // the first row, so the before and after counts match.
                if (trans != null) trans.Rollback();
                Demo.Print("Transaktion fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                // Runs in finally so the closing count is printed after a commit and after a
                // rollback alike.
                sqlCommand.CommandText = "Select count(*) from GF_GebuchteFluege";
                Demo.Print("Anzahl Datensätze nachher: " + sqlCommand.ExecuteScalar().ToString());
                conn.Close();
            }
        }
    }
}
