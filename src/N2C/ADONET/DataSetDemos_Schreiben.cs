/*
 * Loads all rows of FL_Fluege into a DataSet, closes the connection and then edits the rows
 * offline. Rows with a given departure place are marked deleted, every other row gets its start
 * counter raised by one, and one new row is appended. It prints how many rows are in each change
 * state. SqlCommandBuilder then derives the INSERT, UPDATE and DELETE statements from the
 * adapter's select command, and one Update call writes every pending change back. The edits must
 * happen between Fill and Update.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using NET2;
using de.ZentaVia.DemoViewer;


namespace N2C.ADONET
{
    [DemoAttribute()]
    class DataSetDemos_Schreiben
    {
        public void DataSet_Schreiben()
        {
            Demo.PrintHeader("DataSet: Daten ändern");




            // Demonstation der Änderungsnachverfolgung
            // Verbindug
            SqlConnection conn = new SqlConnection(@"Data Source=server2.example\sqlexpress;AttachDbFilename=E:\N2C\WorldWideWings\Datenbanken\WorldWideWings.mdf;Initial Catalog=WorldWideWings;Integrated Security=True");

            conn.Open();

            // Befehl
            SqlCommand cmd = new SqlCommand("Select * from FL_Fluege", conn);

            // Adapter
            SqlDataAdapter da = new SqlDataAdapter(cmd);


            // DataSet
            DataSet ds = new DataSet();
            da.Fill(ds);

            // From here on only the in-memory copy changes; the adapter reopens the connection by
            // itself when Update runs.
            conn.Close(); // ab hier nur avrbeit am DataSet!

            DataTable dt = ds.Tables[0];

            // Änderungsnachverfolgung
            foreach (DataRow row in dt.Rows)   // Rows der Tabelle!
            {
                if (row["FL_AbflugOrt"].ToString() == "Essen/Mülheim")
                {
                    Demo.Print("Lösche: " + row["FL_FlugNr"]);
                    // For a row that came from Fill, Delete only sets RowState to Deleted. The row
                    // stays in dt.Rows, so the following loop still sees it.
                    row.Delete(); // nur markieren, aber nicht tatsächlich löschen!
                }
            }

            foreach (DataRow row in dt.Rows)
            {
                // Reading a column of a Deleted row throws, so the state must be checked before
                // the field is accessed.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Writing a column turns an Unchanged row into Modified; for example, 5 starts
                    // become 6.
                    row["FL_AnzahlStarts"] = Convert.ToInt32(row["FL_AnzahlStarts"]) + 1;
                    Demo.Print("Counter erhöht für: " + row["FL_FlugNr"]);
                }
            }


            // neue Zeile hinzufügen (lokal)
            DataRow newRow = dt.NewRow();
            newRow["FL_FlugNr"] = "123";
            newRow["FL_AnzahlStarts"] = 0;
            newRow["FL_EingerichtetAm"] = DateTime.Now;
            newRow["FL_Abflugort"] = "Essen/Mülheim";
            newRow["FL_Zielort"] = "Eichstätt";

            // A row from NewRow is detached and is not counted until it is added here with state
            // Added.
            dt.Rows.Add(newRow); // DataSet ist nun geändert

            // Alle Änderungen anzeigen
            if (ds.HasChanges(DataRowState.Added)) Demo.Print("Anzahl der hinzugefügten Datensätze: " + dt.GetChanges(DataRowState.Added).Rows.Count);
            // GetChanges returns a copy holding only rows in that state, and it returns null if
            // there are none. That is why each count is guarded by HasChanges.
            if (ds.HasChanges(DataRowState.Modified)) Demo.Print("Anzahl der geänderten Datensätze: " + dt.GetChanges(DataRowState.Modified).Rows.Count);
            if (ds.HasChanges(DataRowState.Deleted)) Demo.Print("Anzahl der gelöschten Datensätze: " + dt.GetChanges(DataRowState.Deleted).Rows.Count);



            // Synchronisation
            SqlCommandBuilder Cb = new SqlCommandBuilder(da);
            // Befehle anzeigen
            Demo.Print("Erzeugte SQL DML-Befehle:");
            // The builder needs key columns in the selected table to build the UPDATE and DELETE
            // statements; without them these calls throw.
            Demo.Print("UPDATE: " + Cb.GetUpdateCommand().CommandText);
            Demo.Print("DELETE: " + Cb.GetDeleteCommand().CommandText);
            Demo.Print("INSERT: " + Cb.GetInsertCommand().CommandText);

            // Aktualisierung
            da.Update(ds.Tables[0]);


            Demo.Print("Daten wurden aktualisiert!");
        }
    }
}
