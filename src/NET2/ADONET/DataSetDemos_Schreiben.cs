using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Runtime.CompilerServices;
using de.ZentaVia.DemoViewer;



namespace NET2.ADONET
{
    [DemoAttribute()]
    class DataSetDemos_Schreiben
    {
        public void run()
        {
            Demo.PrintHeader("DataSet: Daten ändern");

            // Verbindung:
            // Connection string:
            string connectionStr = DemoConfig.CONNSTRING;
            SqlConnection conn = new SqlConnection(connectionStr);
            conn.Open();

            // Select-Anweisung
            string sql = "Select * from FL_Fluege";
            SqlCommand command = new SqlCommand(sql, conn);

            // Ausfuehrung: Abfrage starten
            SqlDataAdapter da = new SqlDataAdapter(command);
            DataSet ds = new DataSet();
            // Fill loads rows in the Unchanged state; after that the DataSet works without the
            // connection.
            da.Fill(ds);  // Datensaetze hinzufuegen
            conn.Close();  // Verbindung zur Datenbank schließen


            // Tabelle aus dem DS holen
            DataTable dsTbl = ds.Tables[0];
            
            // Daten löschen:
            foreach (DataRow dr in dsTbl.Rows)
            {
                if (dr["FL_AbflugOrt"].ToString() == "Essen/Mülheim")
                {
                    Demo.Print("Lösche: " + dr["FL_FlugNr"]);
                    // Delete only marks the row as Deleted; it stays in Rows until AcceptChanges,
                    // so this loop can go on.
                    dr.Delete();
                }
            }
 
            
                 foreach (DataRow dr in dsTbl.Rows)
            {
                // Reading fields of a deleted row throws, hence the state check.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The assignment marks the row Modified, so Update sends an UPDATE for it.
                    dr["FL_AnzahlStarts"] = Convert.ToInt32(dr["FL_AnzahlStarts"]) + 1;
                    Demo.Print ("Counter erhöht für: " + dr["FL_FlugNr"]);
                }
            }
            
           
            // Daten hinzufuegen:
            DataRow neueZeile = dsTbl.NewRow();
            neueZeile["FL_FlugNr"] = "123";
            neueZeile["FL_AnzahlStarts"] = 0;
            neueZeile["FL_EingerichtetAm"] = DateTime.Now;
            neueZeile["FL_Abflugort"] = "Essen/Mülheim";
            neueZeile["FL_Zielort"] = "Eichstätt";
            // The new row counts as Added and becomes an INSERT when Update runs.
            dsTbl.Rows.Add(neueZeile);

            // Ausgabe der Änderungen:
            if (ds.HasChanges(DataRowState.Added))
                Demo.Print
                    ("Anzahl der hinzugefügten Datensätze: " +
                    dsTbl.GetChanges(DataRowState.Added).Rows.Count);

            if (ds.HasChanges(DataRowState.Modified))
                Demo.Print
                    ("Anzahl der geänderten Datensätze: " +
                    dsTbl.GetChanges(DataRowState.Modified).Rows.Count);


            if (ds.HasChanges(DataRowState.Deleted))
                Demo.Print
                    ("Anzahl der gelöschten Datensätze: " +
                    dsTbl.GetChanges(DataRowState.Deleted).Rows.Count);

            // A: Generierungspattern
            // Automatische Generierung der SQL-Befehle:

            // Damit die Datenänderungen in die Datenbank geschrieben werden können, müssen
            // die DML-Anweisungen (insert, delete und update) vorhanden sein. Der CommandBuilder
            // erzeugt diese Anweisungen dynamisch, indem er aus dem Selektionsbefehl (Select-Kommando)
            // des DataAdapters die benötigten DML-Kommandos erzeugt. 
            SqlCommandBuilder b = new SqlCommandBuilder(da);
            // The CommandBuilder needs a primary key in the select result, otherwise
            // GetUpdateCommand and GetDeleteCommand throw.
            Demo.Print("Erzeugte SQL DML-Befehle:");
            Demo.Print("UPDATE: "+ b.GetUpdateCommand().CommandText);
            Demo.Print("DELETE: "+b.GetDeleteCommand().CommandText);
            Demo.Print("INSERT: "+b.GetInsertCommand().CommandText);

            // B: Aktualisierungspattern
            da.Update(ds.Tables[0]);
            // Update opens and closes the closed connection itself and applies changes row by row
            // according to RowState.
            Demo.Print("Daten wurden aktualisiert!");

            
            
        }
    }

}
