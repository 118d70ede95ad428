/*
 * Runs the ADO.NET demos through the viewer, most of them in two class variants, and checks both
 * the printed output and the demo database afterwards through Viewer.Datenbank. Tests that read or
 * write flight data start from Frisch, so each begins with the demo data that the first connection
 * creates. Demos that run on until stopped go through ImHintergrund. There the predicate both
 * drives the test, for example by issuing UPDATEs once a listing has printed, and decides when to
 * stop. An expected count of 2 usually means one match for each of the two demo variants.
 */
using System;
using Xunit;

namespace DemoViewer.Tests
{
    /// <summary>The ADO.NET demos, each from a fresh demo database.</summary>
    public class AdoNetTests
    {
        /// <summary>
        /// Deletes the database files before the viewer is built, so the first demo connection
        /// creates the data afresh; Name picks the temp folder that the Viewer constructor empties
        /// and uses as its working folder.
        /// </summary>
        static Viewer Frisch(string Name)
        {
            Viewer.FrischeDatenbank();
            return new Viewer(Name);
        }

        [Fact]
        public void FactoryDemosPrintFlightsAndCounts()
        {
            // Two variants of the factory demo run one after the other, so each line they both
            // print is expected exactly twice below.
            string Ausgabe = Frisch("Factory").Starten("NET2.FactoryDemo.run", "NET2.ADONET.FactoryDemo.run");
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "100\tFrankfurt\tBerlin\t250\t100\t10\t"));
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "Anzahl Spalten: 7"));
            Assert.Contains("Anzahl Zeilen: 0", Ausgabe);    // FL_Fluege_Backup1, nothing copied yet
            // Ten rows, the flights of a fresh database, as the statistics test also counts.
            Assert.Contains("Anzahl Zeilen: 10", Ausgabe);
        }

        [Fact]
        public void TransactionCommitsOnceThenRollsBack()
        {
            // The same demo runs twice on one database: the first run commits and raises the count
            // from 5 to 7, and the second run fails and rolls back, so it still sees 7 before and
            // after.
            string Ausgabe = Frisch("Transaktion").Starten("NET2.ADONET.Command.ADONET_Transaction_Demo", "NET2.ADONET.Command.ADONET_Transaction_Demo");
            // The heading printed by the second run splits the output, so the asserts below can
            // tell the two runs apart.
            int Zweiter = Ausgabe.LastIndexOf("Command-Transaction-Demo");
            Assert.Contains("Anzahl Datensätze vorher: 5", Ausgabe.Substring(0, Zweiter));
            // Joining with NewLine requires the success message and the new count to be on
            // adjacent lines.
            Assert.Contains("Transaktion erfolgreich ausgeführt!" + Environment.NewLine + "Anzahl Datensätze nachher: 7", Ausgabe.Substring(0, Zweiter));
            Assert.Contains("Transaktion fehlgeschlagen: ", Ausgabe.Substring(Zweiter));
            Assert.Contains("Anzahl Datensätze vorher: 7", Ausgabe.Substring(Zweiter));
            Assert.Contains("Anzahl Datensätze nachher: 7", Ausgabe.Substring(Zweiter));
        }

        [Fact]
        public void DataSetChangesAreWrittenBackAndFoundAgain()
        {
            string Ausgabe = Frisch("DataSet").Starten("NET2.ADONET.DataSetDemos_Schreiben.run", "N2C.ADONET.DataSetDemos_Schreiben.DataSet_Schreiben");
            // The first occurrence of the second demo's heading marks where its output begins;
            // Erster holds only the first demo.
            int Zweiter = Ausgabe.IndexOf("DataSet_Schreiben ---");
            string Erster = Ausgabe.Substring(0, Zweiter);
            Assert.Contains("Lösche: 300" + Environment.NewLine + "Lösche: 301", Erster);
            // One insert, eight updates and two deletes are counted in the DataSet before it is
            // written back.
            Assert.Contains("Anzahl der hinzugefügten Datensätze: 1" + Environment.NewLine + "Anzahl der geänderten Datensätze: 8" + Environment.NewLine + "Anzahl der gelöschten Datensätze: 2", Erster);
            // The command texts begin with the generated UPDATE, DELETE and INSERT statements with
            // @p parameters.
            Assert.Contains("UPDATE: UPDATE [FL_Fluege] SET [FL_FlugNr] = @p1", Erster);
            Assert.Contains("DELETE: DELETE FROM [FL_Fluege] WHERE (([FL_FlugNr] = @p1)", Erster);
            Assert.Contains("INSERT: INSERT INTO [FL_Fluege] ([FL_FlugNr], [FL_Abflugort], [FL_Zielort], [FL_Plaetze], [FL_FreiePlaetze], [FL_AnzahlStarts], [FL_EingerichtetAm]) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)", Erster);
            // the second run finds the flight that the first one added, and deletes it
            Assert.Contains("Lösche: 123" + Environment.NewLine + "Counter erhöht für: 100", Ausgabe.Substring(Zweiter));
            // Each of the two runs reports its write-back once.
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "Daten wurden aktualisiert!"));
            Assert.Equal(12L, Viewer.Datenbank("SELECT FL_AnzahlStarts FROM FL_Fluege WHERE FL_FlugNr = 100"));   // 10, increased by each run
            // After both runs exactly one row with flight number 123 exists.
            Assert.Equal(1L, Viewer.Datenbank("SELECT count(*) FROM FL_Fluege WHERE FL_FlugNr = 123"));
        }

        [Fact]
        public void MarsDeletesTheBookingsOfEachFrankfurtFlight()
        {
            // Two MARS demo variants run on one fresh database, so the second one finds the
            // bookings the first already deleted.
            string Ausgabe = Frisch("MARS").Starten("NET2.MARS.ADONET_Mars_Demo", "NET2.ADONET.MARS.run");
            // Flight 100's bookings are listed under a GF_PS_ID header as passengers 2 and 3.
            Assert.Contains("Buchungen für Flug: 100" + Environment.NewLine + "GF_PS_ID" + Environment.NewLine + "2" + Environment.NewLine + "3", Ausgabe);
            // Both bookings of flight 100 are gone before flight 101 is listed.
            Assert.Contains("Befehl ausgeführt: 2 Buchungen gelöscht!" + Environment.NewLine + "Buchungen für Flug: 101", Ausgabe);
            Assert.Equal(4, Viewer.Anzahl(Ausgabe, "Befehl ausgeführt: 0 Buchungen gelöscht!"));   // 102, then all three in the second demo
            // Two bookings remain in the table after both demos.
            Assert.Equal(2L, Viewer.Datenbank("SELECT count(*) FROM GF_GebuchteFluege"));
        }

        [Fact]
        public void AsyncCommandsReadTheFlightsThatFillMade()
        {
            // One viewer and one database serve both classes; the database is not reset between
            // the iterations.
            Viewer v = Frisch("Async");
            foreach (string Klasse in new string[] { "NET2.AsyncCommand", "NET2.ADONET.AsyncCommand" })
            {
                // Fill comes first so that the polling and waiting readers have the 1010 flights
                // to read.
                string Ausgabe = v.Starten(Klasse + ".Fill", Klasse + ".run_Polling", Klasse + ".run_Warten");
                // The count must be 1010 in both iterations, not grow with a second Fill.
                Assert.Equal(1010L, Viewer.Datenbank("SELECT count(*) FROM FL_Fluege"));
                Assert.Contains("Daten (Polling):", Ausgabe);
                Assert.Contains("Daten (Wartemodell):", Ausgabe);
                // Polling and waiting each print an FL_FlugNr column line per row: 2 × 1010 =
                // 2020.
                Assert.Equal(2 * 1010, Viewer.Anzahl(Ausgabe, "Spalte: FL_FlugNr"));
                // The callback variant finishes on another thread, so the wait goes on until the
                // last column of all 1010 rows has printed, for at most 60 seconds.
                Ausgabe = v.ImHintergrund(Viewer.Nummer(Klasse + ".run_Callback") + "\n", a => Viewer.Anzahl(a, "Spalte: FL_EingerichtetAm") == 1010, 60);
                Assert.Contains("Hat der Befehl Zeilen geliefert? True", Ausgabe);
                Assert.Equal(1010, Viewer.Anzahl(Ausgabe, "Spalte: FL_EingerichtetAm"));
            }
        }

        [Fact]
        public void ProvidersAndServersAreListed()
        {
            // Reads no flight data, so no fresh database is needed.
            string Ausgabe = new Viewer("Provider").Starten("NET2.ProviderEnum.GetAllProviders", "NET2.ProviderEnum.GetAllSQLServers", "NET2.ProviderEnum.GetAllSQLServers2",
                "NET2.ADONET.ProviderEnum.GetAllProviders", "NET2.ADONET.ProviderEnum.GetAllSQLServers", "NET2.ADONET.ProviderEnum.GetAllSQLServers2");
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "InvariantName:System.Data.SqlClient"));
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "InvariantName:System.Data.OleDb"));
            // Each of the four server-listing methods prints one line that begins with the local
            // machine name and a tab.
            Assert.Equal(4, Viewer.Anzahl(Ausgabe, Environment.NewLine + Environment.MachineName + "\t"));
            Assert.DoesNotContain("Ausnahme", Ausgabe);
        }

        [Fact]
        public void BulkCopyCopiesFromSqlAndAccessWithSwappedColumns()
        {
            // Fill first makes 1010 flights; the three bulk copies then each add them to
            // FLB_Fluege_Backup, giving 3 × 1010 = 3030 rows.
            string Ausgabe = Frisch("Bulk").Starten("NET2.ADONET.AsyncCommand.Fill", "NET2.ADONET.BulkImport.run_SQLtoSQL_Einfach",
                "NET2.ADONET.BulkImport.run_AccessToSQL", "NET2.ADONET.BulkImport.SQLToSQL_Advanced");
            Assert.DoesNotContain("Ausnahme", Ausgabe);
            // Progress is reported every 200 rows up to 1000, and never at 1200, which lies beyond
            // the 1010 rows.
            Assert.Contains("Zeile kopiert: 200" + Environment.NewLine + "Zeile kopiert: 400" + Environment.NewLine + "Zeile kopiert: 600"
                + Environment.NewLine + "Zeile kopiert: 800" + Environment.NewLine + "Zeile kopiert: 1000" + Environment.NewLine, Ausgabe);
            Assert.DoesNotContain("Zeile kopiert: 1200", Ausgabe);
            Assert.Equal(3030L, Viewer.Datenbank("SELECT count(*) FROM FLB_Fluege_Backup"));
            // Flight 100 from Frankfurt appears with its number and place in two of the three
            // copies.
            Assert.Equal(2L, Viewer.Datenbank("SELECT count(*) FROM FLB_Fluege_Backup WHERE FL_FlugNr = 100 AND FL_Abflugort = 'Frankfurt'"));
            // In one copy, 1010 rows have no flight number and no seat count.
            Assert.Equal(1010L, Viewer.Datenbank("SELECT count(*) FROM FLB_Fluege_Backup WHERE FL_FlugNr IS NULL AND FL_Plaetze IS NULL"));
            // In those rows departure and destination are swapped: every Frankfurt–Berlin flight
            // in the source shows up there as Berlin–Frankfurt.
            Assert.Equal(Viewer.Datenbank("SELECT count(*) FROM FL_Fluege WHERE FL_Abflugort = 'Frankfurt' AND FL_Zielort = 'Berlin'"),
                Viewer.Datenbank("SELECT count(*) FROM FLB_Fluege_Backup WHERE FL_FlugNr IS NULL AND FL_Abflugort = 'Berlin' AND FL_Zielort = 'Frankfurt'"));
        }

        [Fact]
        public void StatisticsCountTheTwoReads()
        {
            string Ausgabe = Frisch("Statistik").Starten("NET2.ProviderStatistik.run", "NET2.ADONET.ProviderStatistik.run");
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "SelectRows = 14"));    // 10 flights, 4 passengers
            // Each variant runs two selects and no inserts, updates or deletes.
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "SelectCount = 2"));
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "IduCount = 0"));
        }

        [Fact]
        public void SchemaCollectionsAreAllFilled()
        {
            // Only reads the schema collections, so it needs no fresh database.
            string Ausgabe = new Viewer("Schema").Starten("NET2.ADONET.SchemaAPI.run", "N2C_CS.ADONET.SchemaAPI.run");
            // No schema collection may print an empty table.
            Assert.DoesNotContain("(0 Zeilen)", Ausgabe);
            Assert.DoesNotContain("Ausnahme", Ausgabe);
            // Each of the two demos prints a Restrictions row with two zeros once.
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, Environment.NewLine + "Restrictions\t0\t0" + Environment.NewLine));
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, Environment.NewLine + "Columns\tTable\t"));
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "\tFL_Fluege\tFL_EingerichtetAm\t"));
            // FL_Fluege_Backup1 is listed as a view over FLB_Fluege_Backup.
            Assert.Contains("\tFL_Fluege_Backup1\tSELECT * FROM FLB_Fluege_Backup", Ausgabe);
            Assert.Contains(Environment.NewLine + "datetime\t", Ausgabe);
            Assert.Contains("\tSQLite\t", Ausgabe);
            Assert.Contains(Environment.NewLine + "SELECT\t", Ausgabe);
        }

        [Fact]
        public void NotificationsReportAChangeOfAWatchedFlight()
        {
            foreach (string Demo in new string[] { "NET2.Notfications_Demos.run", "NET2.ADONET.Notfications_Demos.run" })
            {
                // NET2 watches the flights from Berlin and from Frankfurt, and a change of flight 100 (from Frankfurt) is reported;
                // NET2.ADONET watches the flights to Berlin, 400 among them
                int Listen = Demo.StartsWith("NET2.ADONET") ? 1 : 2;
                // Ensures the UPDATE is issued only once, after the first listing(s).
                bool Geaendert = false;
                string Ausgabe = Frisch("Notification").ImHintergrund(Viewer.Nummer(Demo) + "\n", a =>
                {
                    // Each listing ends with " Zeilen)"; when as many listings as the demo watches
                    // have printed, one watched flight is changed.
                    if (!Geaendert && Viewer.Anzahl(a, " Zeilen)") == Listen)
                    {
                        // The seat change of 400 or 100 must fall within the listing the demo
                        // watches.
                        Viewer.Datenbank("UPDATE FL_Fluege SET FL_Plaetze = FL_Plaetze + 1 WHERE FL_FlugNr = " + (Listen == 1 ? 400 : 100));
                        Geaendert = true;
                    }
                    // Stops once the notification is reported and the listings have been printed a
                    // second time, after the change.
                    return a.Contains("Info: Update") && Viewer.Anzahl(a, " Zeilen)") == 2 * Listen;
                }, 60);
                // the demo's dots may come between the lines of the notification
                foreach (string Zeile in new string[] { "Daten haben sich geändert!", "Typ: Change", "Quelle: Data", "Info: Update" })
                    Assert.Contains(Zeile, Ausgabe);
                // Flight 400 had 120 seats and flight 100 had 250; the +1 update shows up as 121
                // and 251.
                Assert.Contains(Listen == 1 ? "400\tHamburg\tBerlin\t121\t" : "100\tBerlin\t251", Ausgabe);   // read again after the change
            }
        }

        [Fact]
        public void FlugDataManager2ReportsEachUpdateUntilEnter()
        {
            // Lines are handed over one at a time; the demo's ReadLine blocks until the test types
            // the next one.
            Viewer.Tastatur Tastatur = new Viewer.Tastatur();
            Tastatur.Tippen(Viewer.Nummer("NET2.ADONET.Notfications_Demos.run2").ToString());
            // Runden counts the polls of the predicate and Meldungen counts the UPDATE! reports
            // seen so far.
            int Runden = 0, Meldungen = 0;
            string Ausgabe = Frisch("Notification2").ImHintergrund(Tastatur, a =>
            {
                // When a new report appears it is counted; at the second report two empty lines
                // are typed for the prompts that follow.
                if (Viewer.Anzahl(a, "UPDATE!") > Meldungen && ++Meldungen == 2)
                {
                    Tastatur.Tippen("");
                    Tastatur.Tippen("");
                }
                else if (Meldungen < 2 && ++Runden % 20 == 0)
                    Viewer.Datenbank("UPDATE FL_Fluege SET FL_Plaetze = FL_Plaetze + 1 WHERE FL_FlugNr = 400");
                // Always false, so the wait ends only when the viewer's thread ends or 60 seconds
                // pass.
                return false;
            }, 60);
            Assert.True(Viewer.Anzahl(Ausgabe, "UPDATE!") >= 2, Ausgabe);
            // After the first report the viewer must list its demos again.
            Assert.Contains("verfügbare Demos", Ausgabe.Substring(Ausgabe.IndexOf("UPDATE!")));
            Assert.EndsWith("Nummer der Demo (leere Eingabe beendet): ", Ausgabe);
        }
    }
}
