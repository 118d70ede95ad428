/*
 * Fills the table FL_Fluege with a block of random test flights and reports changes to the flights
 * of one place through SQL Server query notifications. Init deletes and re-inserts that block in
 * one transaction, reusing a single insert command. Flug_DataManager2 registers a SqlDependency on
 * a query for the place, raises its event when the server reports a change and then registers
 * anew.
 */
using System;
using System.Data.SqlClient;
using de.ZentaVia.DemoViewer;

namespace de.ZalmeZo.DAL
{
    /// <summary>
    /// Datenzugriff auf die Flüge der Datenbank WorldWideWings
    /// </summary>
    public class Flug_DataManager
    {
        /// <summary>Erste Flugnummer der erzeugten Flüge</summary>
        public const int ErsteFlugNr = 1000;
        /// <summary>Anzahl der erzeugten Flüge</summary>
        public const int Anzahl = 1000;

        static readonly string[] Orte = { "Berlin", "Frankfurt", "Hamburg", "Köln/Bonn", "München", "Essen/Mülheim", "Rom", "Paris", "London", "Wien", "Zürich", "Madrid" };

        /// <summary>
        /// Füllt die Tabelle FL_Fluege mit erzeugten Flügen (die Flüge eines früheren Aufrufs werden ersetzt).
        /// </summary>
        public void Init()
        {
            Random Zufall = new Random();
            SqlConnection conn = new SqlConnection(DemoConfig.CONNSTRING);
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();

            // Deletes only the numbers from ErsteFlugNr up to but not including ErsteFlugNr +
            // Anzahl, that is 1000 to 1999. The loop below inserts exactly this range, and other
            // rows stay.
            SqlCommand Loeschen = new SqlCommand("DELETE FROM FL_Fluege WHERE FL_FlugNr >= @Von AND FL_FlugNr < @Bis", conn);
            Loeschen.Parameters.AddWithValue("@Von", ErsteFlugNr);
            Loeschen.Parameters.AddWithValue("@Bis", ErsteFlugNr + Anzahl);
            // A command on a connection with an open local transaction must be given that
            // transaction, or SqlClient refuses to execute it; the same holds for Einfuegen.
            Loeschen.Transaction = trans;
            Loeschen.ExecuteNonQuery();

            SqlCommand Einfuegen = new SqlCommand("INSERT INTO FL_Fluege (FL_FlugNr, FL_Abflugort, FL_Zielort, FL_Plaetze, FL_FreiePlaetze, FL_AnzahlStarts, FL_EingerichtetAm) VALUES (@FlugNr, @Abflugort, @Zielort, @Plaetze, @FreiePlaetze, @AnzahlStarts, @EingerichtetAm)", conn);
            Einfuegen.Transaction = trans;
            for (int i = 0; i < Anzahl; i++)
            {
                int Abflug = Zufall.Next(Orte.Length);
                int Plaetze = 100 + Zufall.Next(200);
                // The one command is reused, so its parameters are cleared each round; otherwise
                // the same names would be added again.
                Einfuegen.Parameters.Clear();
                Einfuegen.Parameters.AddWithValue("@FlugNr", ErsteFlugNr + i);
                Einfuegen.Parameters.AddWithValue("@Abflugort", Orte[Abflug]);
                // Adds an offset of 1 to 11 modulo 12, so the destination is never the departure:
                // with Abflug 11 and Next giving 0 it wraps to index 0, Berlin.
                Einfuegen.Parameters.AddWithValue("@Zielort", Orte[(Abflug + 1 + Zufall.Next(Orte.Length - 1)) % Orte.Length]);
                Einfuegen.Parameters.AddWithValue("@Plaetze", Plaetze);
                // Seats lie in 100..299 and free seats in 0..Plaetze inclusive, so free seats
                // never exceed the seats.
                Einfuegen.Parameters.AddWithValue("@FreiePlaetze", Zufall.Next(Plaetze + 1));
                Einfuegen.Parameters.AddWithValue("@AnzahlStarts", Zufall.Next(100));
                // Flight 1000 is dated today, flight 1999 999 days back.
                Einfuegen.Parameters.AddWithValue("@EingerichtetAm", DateTime.Today.AddDays(-i));
                Einfuegen.ExecuteNonQuery();
            }

            trans.Commit();
            conn.Close();
        }
    }

    /// <summary>
    /// Meldet Änderungen an den Flügen eines Ortes (Query Notifications)
    /// </summary>
    public class Flug_DataManager2
    {
        public delegate void FluegeWurdenAktualisiertHandler();
        public event FluegeWurdenAktualisiertHandler FluegeWurdenAktualisiert;

        string Ort;

        /// <summary>
        /// Überwacht die Flüge von und nach Ort und löst bei jeder Änderung FluegeWurdenAktualisiert aus.
        /// </summary>
        public void AktualisierungenMelden(string Ort)
        {
            this.Ort = Ort;
            SqlConnection conn = new SqlConnection(DemoConfig.CONNSTRING);
            conn.Open();
            // Query notifications accept only such queries: an explicit column list and the table
            // named with its schema, dbo.FL_Fluege.
            SqlCommand cmd = new SqlCommand("Select FL_FlugNr, FL_Abflugort, FL_Zielort, FL_Plaetze, FL_FreiePlaetze from dbo.FL_Fluege where FL_Abflugort = @Ort or FL_Zielort = @Ort", conn);
            cmd.Parameters.AddWithValue("@Ort", Ort);
            SqlDependency dep = new SqlDependency(cmd);
            dep.OnChange += new OnChangeEventHandler(dep_OnChange);
            // Executing the command registers the subscription; the rows are not needed, so the
            // reader is closed unread.
            cmd.ExecuteReader().Close();
            conn.Close();
        }

        void dep_OnChange(object sender, SqlNotificationEventArgs e)
        {
            if (FluegeWurdenAktualisiert != null) FluegeWurdenAktualisiert();
            // Eine Benachrichtigung kommt nur einmal: erneut überwachen
            AktualisierungenMelden(Ort);
        }
    }
}
