/*
 * Runs the file, compression, resource, mail and event-log demos, each in a Viewer's own temp
 * working folder. It then checks their output and what they left behind: files under _daten, the
 * messages a local SMTP listener received, or Mono's file-based event log. Demos that show message
 * boxes or wait for keys are driven through ImHintergrund. The predicate there closes boxes with
 * Wegklicken or types lines into a Tastatur as each step is reached, in a fixed order of steps.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace DemoViewer.Tests
{
    /// <summary>Files and folders, compression, resources, mail and event logs.</summary>
    public class FclTests
    {
        [Fact]
        public void FileContentsAreReadBackAsWritten()
        {
            StringBuilder Bytes = new StringBuilder();
            // Builds "1,0,0,0,2,0,0,0,…,255,0,0,0": for i = 1 no leading comma, then for i = 2
            // ",2,0,0,0", and so on.
            for (int i = 1; i <= 255; i++) Bytes.Append(i == 1 ? "" : ",").Append(i).Append(",0,0,0");
            foreach (string Klasse in new string[] { "NET2.FCL.Dateiinhalte", "FCL_Buch.System_IO.Samples_Dateiinhalte" })
            {
                // The read demos run after the write demos and read the files those wrote.
                string Ausgabe = new Viewer("Dateiinhalte").Starten(Klasse + ".Textdatei_Schreiben", Klasse + ".Textdatei_Lesen", Klasse + ".BinaerDatei_Schreiben", Klasse + ".BinaerDatei_Lesen");
                Assert.Contains(Environment.NewLine + "Datenblock: abcdefghijklmnopqrstuvwxyz" + Environment.NewLine + "Ende des Programms: ", Ausgabe);
                Assert.Contains(Environment.NewLine + Bytes + Environment.NewLine, Ausgabe);
                Assert.DoesNotContain("Ausnahme", Ausgabe);
            }
        }

        [Fact]
        public void FileSystemDemosWorkOnTheirFolders()
        {
            Viewer v = new Viewer("Dateisystem");
            // The working folder is Wurzel/bin/Debug, so two levels up leads to Wurzel/_daten, the
            // copy that the asserts below inspect.
            string Daten = Path.GetFullPath(Path.Combine(v.Arbeitsordner, Path.Combine("..", Path.Combine("..", "_daten"))));
            // Each entry number goes on its own line, and the final empty line ends the viewer;
            // the predicate closes any open box on every poll and never stops early.
            string Ausgabe = v.ImHintergrund(string.Join("\n", Array.ConvertAll(new string[] { "Laufwerke_Auflisten", "Sonderverzeichnisse", "Dateien_Erzeugen", "Datei_Liste",
                "Datei_Makedir1", "Datei_Makedir2", "Datei_Bewegen", "Datei_Jonglieren" }, m => Viewer.Nummer("NET2.FCL.Dateisystem." + m).ToString())) + "\n\n",
                a => { Viewer.Wegklicken(); return false; }, 60);
            Assert.DoesNotContain("Ausnahme", Ausgabe);
            // On this system the only drive listed is the root, /.
            Assert.Contains("Laufwerk: /" + Environment.NewLine, Ausgabe);
            Assert.Contains("Datei Datei10.txt erzeugt!", Ausgabe);
            // The text-file listing uses the _daten copy inside the working folder.
            Assert.Contains("Alle Text-Dateien in Ordner: " + Path.Combine(v.Arbeitsordner, "_daten"), Ausgabe);
            Assert.Contains(Environment.NewLine + "liesmich.txt;", Ausgabe);
            Assert.Contains("2. Halbjahr angelegt!", Ausgabe);
            Assert.Contains("Kopie verschoben" + Environment.NewLine + "Verzeichnis gelöscht", Ausgabe);
            // TrimEnd lets the final prompt be followed by whitespace.
            Assert.True(Ausgabe.TrimEnd().EndsWith("Nummer der Demo (leere Eingabe beendet):"), Ausgabe);
            // renamed once, with all that the demos before left in it
            Assert.False(Directory.Exists(Path.Combine(Daten, "dateisystem")));
            Assert.True(File.Exists(Path.Combine(Path.Combine(Daten, "dateisystem1"), "buch.doc")));
            Assert.True(File.Exists(Path.Combine(Path.Combine(Daten, "dateisystem1"), "Datei10.txt")));
            Assert.False(Directory.Exists(Path.Combine(Path.Combine(Path.Combine(Daten, "dateisystem1"), "hs"), "Dokumente")));
        }

        [Fact]
        public void SystemIODemoGzipsTestDoc()
        {
            Viewer v = new Viewer("GZip");
            string Ausgabe = v.Starten("NET2.FCL.SystemIODemo");
            Assert.Contains("Datei komprimiert!", Ausgabe);
            // Same Wurzel/_daten folder as in the file-system test, where the demo wrote test.gz
            // next to test.doc.
            string Daten = Path.Combine(Path.Combine(Path.Combine(v.Arbeitsordner, ".."), ".."), "_daten");
            MemoryStream Entpackt = new MemoryStream();
            // Unpacking test.gz and comparing bytes shows that the demo compressed test.doc
            // unchanged.
            using (GZipStream z = new GZipStream(File.OpenRead(Path.Combine(Daten, "test.gz")), CompressionMode.Decompress))
                z.CopyTo(Entpackt);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Daten, "test.doc")), Entpackt.ToArray());
        }

        [Fact]
        public void RessourceDemoPrintsTheWholeMailBodyInEachCulture()
        {
            string Ausgabe = new Viewer("Ressourcen").Starten("NET2.FCL.RessourceDemo.run", "NET2.FCL.RessourceDemo.GetMailBody");
            // The expected text mixes NewLine and bare "\n", so both sides are reduced to "\n"
            // before counting.
            string Text = "Sehr geehrte(r)," + Environment.NewLine + "Wie vereinbart, bekommen Sie hier eine Bestätigung für Ihre Bestellung. \n"
                + "Die wichtigsten Daten sind wahrscheinlich bereits in Ihrem Adressbuch eingetragen. \nWir danken Ihnen für das bei uns bestellte Buch." + Environment.NewLine
                + "..." + Environment.NewLine + "Sehr geehrte(r), vielen Dank für Ihre Bestellung." + Environment.NewLine + "Mit freundlichen Grüßen\nIhr Buchladen";
            // Across both demos the full body appears five times.
            Assert.Equal(5, Viewer.Anzahl(Ausgabe.Replace("\r\n", "\n"), Text.Replace("\r\n", "\n")));
            Assert.Contains("Aktuelle Sprache: de-AT" + Environment.NewLine + "Übergeordnete Sprache: de", Ausgabe);
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, "Aktuelle Sprache: en-GB" + Environment.NewLine + "Übergeordnete Sprache: en"));
        }

        [Fact]
        public void MailGoesToTheSmtpServerWithItsAttachment()
        {
            // the test's own SMTP server, on the port that its configuration names
            TcpListener Server = new TcpListener(IPAddress.Loopback, 2526);
            Server.Start();
            StringBuilder Empfangen = new StringBuilder();
            // Answers SMTP with the minimal replies: 220 greeting, 250 for EHLO, HELO, MAIL and
            // RCPT, 354 for DATA, 250 after the lone "." ending the data, and 221 on QUIT. Every
            // line received is recorded, and message lines get no reply.
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                using (TcpClient c = Server.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    w.WriteLine("220 localhost");
                    for (string z; (z = r.ReadLine()) != null; )
                    {
                        Empfangen.AppendLine(z);
                        if (z.StartsWith("DATA")) w.WriteLine("354 weiter");
                        else if (z == ".") w.WriteLine("250 angenommen");
                        else if (z.StartsWith("QUIT")) { w.WriteLine("221 tschüss"); break; }
                        else if (z.StartsWith("EHLO") || z.StartsWith("HELO") || z.StartsWith("MAIL") || z.StartsWith("RCPT")) w.WriteLine("250 ok");
                    }
                }
            });
            t.Start();
            string Ausgabe = new Viewer("Mail").Starten("NET2.FCL.NetMail.MailSenden_Demo");
            // Waits at most 10 seconds for the server thread to finish the conversation.
            t.Join(10000);
            // Stopping the listener frees the port, so the second viewer below finds no server.
            Server.Stop();
            Assert.Contains("Nachricht gesendet!", Ausgabe);
            Assert.Contains("Subject: Betreff", Empfangen.ToString());
            // The attachment's name shows up in the MIME part the server received.
            Assert.Contains("filename=flugdaten.xml", Empfangen.ToString());

            // with no server there, the SMTP error is shown and the viewer goes on
            Ausgabe = new Viewer("MailOhneServer").Starten("NET2.FCL.NetMail.MailSenden_Demo");
            Assert.Contains("Die Demo hat eine Ausnahme ausgelöst: System.Net.Mail.SmtpException", Ausgabe);
        }

        [Fact]
        public void EventLogsAreListedWrittenReadAndDeleted()
        {
            foreach (string Klasse in new string[] { "NET2.FCL.Ereignisprotokolle", "N2C.FCL.Ereignisprotokolle" })
            {
                // A new Viewer points MONO_EVENTLOG_TYPE at a fresh log folder, so each class
                // starts with an empty Application log.
                Viewer v = new Viewer("Ereignisprotokolle");
                // Written after the Viewer is built, so it goes into that viewer's log; it is the
                // one entry the read demo counts.
                System.Diagnostics.EventLog.WriteEntry("DemoViewer.Tests", "Vorher geschrieben", System.Diagnostics.EventLogEntryType.Warning, 7);
                string Ausgabe = v.Starten(Klasse + ".EreignisprotokollEintrag_Schreiben", Klasse + ".Ereignisprotokoll_Auflisten",
                    Klasse + ".EreignisprotokollEintraege_Lesen", Klasse + ".Ereignisprotokoll_Loeschen");
                Assert.Contains("Quelle angelegt!" + Environment.NewLine + "Eintrag geschrieben!", Ausgabe);
                Assert.Contains(Environment.NewLine + "Application" + Environment.NewLine, Ausgabe);
                Assert.Contains(Environment.NewLine + "N2C-B5" + Environment.NewLine, Ausgabe);
                Assert.Contains("Letzte 10 Einträge von 1 Einträgen aus dem Protokoll Application", Ausgabe);
                Assert.Contains("Warning:7:(0):Vorher geschrieben:DemoViewer.Tests:", Ausgabe);
                // NET2 clears the entries of Application; N2C deletes its own log N2C-B5, and Application keeps its entry
                bool Net2 = Klasse.StartsWith("NET2.");
                Assert.Contains(Net2 ? "Einträge gelöscht!" : "Log gelöscht!", Ausgabe);
                // The entry written before the demo is the one that can remain in Application.
                Assert.Equal(Net2 ? 0 : 1, new System.Diagnostics.EventLog("Application").Entries.Count);
                Assert.Equal(Net2, System.Diagnostics.EventLog.Exists("N2C-B5"));
            }
        }

        [Fact]
        public void EventLogWatcherPrintsWhatIsWrittenToApplicationUntilTheBoxIsClosed()
        {
            foreach (string Klasse in new string[] { "NET2.FCL.Ereignisprotokolle", "N2C.FCL.Ereignisprotokolle" })
            {
                // The demo's number comes first; the empty line that ends the viewer is typed only
                // in step 3.
                Viewer.Tastatur Tastatur = new Viewer.Tastatur();
                Tastatur.Tippen(Viewer.Nummer(Klasse + ".EventLog_Watcher").ToString());
                int Schritt = 0;
                // MaxValue keeps the step-3 time check false until the last entry has been
                // written.
                DateTime Geschrieben = DateTime.MaxValue;
                string Ausgabe = new Viewer("Watcher").ImHintergrund(Tastatur, a =>
                {
                    // Once the demo has written its own entry, the watcher is running, and an
                    // Error entry with id 99 is written for it to print.
                    if (Schritt == 0 && a.Contains("Eintrag geschrieben!"))
                    {
                        System.Diagnostics.EventLog.WriteEntry("DemoViewer.Tests", "Während der Überwachung", System.Diagnostics.EventLogEntryType.Error, 99);
                        Schritt = 1;
                    }
                    else if (Schritt == 1 && a.Contains("Während der Überwachung"))
                        Schritt = 2;
                    else if (Schritt == 2 && Viewer.Anzahl(a, "Nummer der Demo (leere Eingabe beendet): ") < 2)
                        Viewer.Wegklicken();    // again, until the box has come up and is closed
                    else if (Schritt == 2)
                    {
                        // the box is closed and the viewer lists again: what is written now is no longer watched
                        System.Diagnostics.EventLog.WriteEntry("DemoViewer.Tests", "Nach dem Ende", System.Diagnostics.EventLogEntryType.Error, 98);
                        Geschrieben = DateTime.Now;
                        Schritt = 3;
                    }
                    else if (Schritt == 3 && DateTime.Now > Geschrieben.AddSeconds(3))
                    {
                        Tastatur.Tippen("");
                        Schritt = 4;
                    }
                    return false;
                }, 60);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Step 4 means every stage ran within the 60 seconds.
                Assert.Equal(4, Schritt);
                Assert.Contains(Environment.NewLine + "Error:99:(0):Während der Überwachung:DemoViewer.Tests:", Ausgabe);
                // The entry written after the box closed must not be printed.
                Assert.DoesNotContain("Nach dem Ende", Ausgabe);
                Assert.DoesNotContain("Ausnahme", Ausgabe);
                Assert.EndsWith("Nummer der Demo (leere Eingabe beendet): ", Ausgabe);
            }
        }
    }
}
