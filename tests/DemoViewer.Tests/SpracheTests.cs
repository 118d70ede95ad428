/*
 * Runs the language and FCL demos, many of them in both their NET2 and N2C variants, and checks
 * the lines they print. Most go through Viewer.Starten. The memory demo runs in the background
 * until its output has gone on past the release. The last test starts the built DemoViewer.exe
 * under mono in a pseudo-terminal made by script, feeding its input and reading its output through
 * pipes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace DemoViewer.Tests
{
    public class SpracheTests
    {
        [Fact]
        public void NullableTypesRunsToTheEnd()
        {
            string Ausgabe = new Viewer("Nullable").Starten("NET2.SpracheCSharp.Datentypen.NullableTypes");
            Assert.Contains("e1 hat keinen Wert!", Ausgabe);
            Assert.Contains("s = (kein Inhalt)", Ausgabe);
            Assert.DoesNotContain("Ausnahme", Ausgabe);
        }

        [Fact]
        public void GenerischeKlassePairsAnyTypesAndListsTheMen()
        {
            string Ausgabe = new Viewer("Generisch").Starten("NET2.SpracheCSharp.GenerischeKlasse_demo.run");
            Assert.Contains("Spieler 2 = Rita Süßmuth(NET2.SpracheCSharp.Frau)", Ausgabe);
            Assert.Contains("(System.IO.FileInfo)", Ausgabe);
            Assert.Contains("Joschka Fischer" + Environment.NewLine + "Edmund Stoiber" + Environment.NewLine + "Gerhard Schröder", Ausgabe);
            Assert.DoesNotContain("Ausnahme", Ausgabe);
        }

        [Fact]
        public void SpeicherFresserFreesItsMemoryAndCollects()
        {
            // Stops once the output has gone on past "frei!" with two dots, for at most 20
            // seconds.
            string Ausgabe = new Viewer("SpeicherFresser").ImHintergrund(Viewer.Nummer("NET2.SpracheCSharp.SpeicherFresserClient.run") + "\n",
                s => s.Contains("frei!" + Environment.NewLine + ".."), 20);
            Assert.Contains("Ich allokiere jetzt 1 GB RAM..." + Environment.NewLine + "Ich gebe jetzt das RAM wieder frei!" + Environment.NewLine + "..", Ausgabe);
        }

        [Fact]
        public void DemosWithoutOutputRunWithoutException()
        {
            string Ausgabe = new Viewer("Still").Starten("NET2.SpracheCSharp.Datentypen.run", "NET2.SpracheCSharp.Datentypen.CLSKonformitaet",
                "N2C.Datentypen.run", "N2C.Datentypen.CLSKonformitaet", "NET2.FCL.CollectionDemo", "N2C.FCL.CollectionDemo");
            // The viewer prints one "--- Starte " heading per demo, so six headings mean all six
            // demos were started.
            Assert.Equal(6, Viewer.Anzahl(Ausgabe, "--- Starte "));
            Assert.DoesNotContain("Ausnahme", Ausgabe);
        }

        [Fact]
        public void N2CNullableTypesPrintsValueAndPlaceholders()
        {
            string Ausgabe = new Viewer("N2CNullable").Starten("N2C.Datentypen.NullableTypes");
            Assert.Contains("True" + Environment.NewLine + "100" + Environment.NewLine + "b = null" + Environment.NewLine + "s = (kein Inhalt)", Ausgabe);
        }

        [Fact]
        public void ConvertersRoundTripBase64()
        {
            string Ausgabe = new Viewer("Converter").Starten("NET2.FCL.Converter", "N2C.FCL.Converter");
            string Erwartet = "OK" + Environment.NewLine + "--- Base64-Codierung einer Bytefolge" + Environment.NewLine
                + "Bytefolge als String: FxgXIhcDCQ==" + Environment.NewLine + "Ursprüngliche Bytefolge:" + Environment.NewLine + "23;24;23;34;23;3;9;";
            // Both converter variants print the same block, ending with the decoded bytes.
            Assert.Equal(2, Viewer.Anzahl(Ausgabe, Erwartet));
        }

        [Fact]
        public void ObjectIDGivesEqualCustomersTheSameHash()
        {
            foreach (string Demo in new string[] { "NET2.FCL.SystemObjectDemo.ObjectID", "N2C.FCL.SystemObjectDemo.ObjectID" })
            {
                string[] Zeilen = new Viewer("ObjectID").Starten(Demo).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                string[] Hashes = Array.FindAll(Zeilen, z => z.StartsWith("Dieser Kunde als Ganzzahl:"));
                // Three customers print their hash: the last two are equal customers and share one
                // hash, which the first does not.
                Assert.Equal(3, Hashes.Length);
                Assert.Equal(Hashes[1], Hashes[2]);
                Assert.NotEqual(Hashes[0], Hashes[1]);
                // An exact line is required, not just a substring.
                Assert.Contains("Dieser Kunde als Zeichenkette:Kunde.ID=4711", Zeilen);
            }
        }

        [Fact]
        public void ConsoleDemoInATerminalShowsMonosRefusalAndListsAgain()
        {
            // script gives the DemoViewer a terminal, as tmux does
            ProcessStartInfo Start = new ProcessStartInfo("script", "-qfc \"mono '" + Path.Combine(Viewer.Programm, "DemoViewer.exe") + "'\" /dev/null");
            Start.UseShellExecute = false;
            Start.RedirectStandardInput = true;
            Start.RedirectStandardOutput = true;
            Start.StandardOutputEncoding = Encoding.UTF8;
            Start.EnvironmentVariables["TERM"] = "xterm";
            StringBuilder Ausgabe = new StringBuilder();
            using (Process p = Process.Start(Start))
            {
                // Reads the output on its own background thread, appending under a lock that
                // Warten also takes.
                new System.Threading.Thread(() =>
                {
                    char[] Puffer = new char[4096];
                    for (int n; (n = p.StandardOutput.Read(Puffer, 0, Puffer.Length)) > 0; )
                        lock (Ausgabe) Ausgabe.Append(Puffer, 0, n);
                }) { IsBackground = true }.Start();
                // Polls up to 300 times at 100 ms intervals, 30 seconds in all, and returns
                // whether Bis was met.
                Func<Func<string, bool>, bool> Warten = Bis =>
                {
                    for (int i = 0; i < 300; i++, System.Threading.Thread.Sleep(100))
                        lock (Ausgabe) if (Bis(Ausgabe.ToString())) return true;
                    return false;
                };
                // The prompt must appear before any input is written.
                Assert.True(Warten(a => a.Contains("Nummer der Demo")), Ausgabe.ToString());
                p.StandardInput.Write(Viewer.Nummer("NET2.ConsoleDemo.ConsoleDemo.run") + "\n");
                p.StandardInput.Flush();
                const string Fehler = "Die Demo hat eine Ausnahme ausgelöst: System.NotSupportedException";
                // The exception must be reported, and the demo list must come after it.
                Assert.True(Warten(a => a.Contains(Fehler) && a.Substring(a.IndexOf(Fehler)).Contains("verfügbare Demos")), Ausgabe.ToString());
                // An empty line ends the viewer, and closing input lets the process exit within 30
                // seconds.
                p.StandardInput.Write("\n");
                p.StandardInput.Close();
                Assert.True(p.WaitForExit(30000));
            }
        }
    }
}
