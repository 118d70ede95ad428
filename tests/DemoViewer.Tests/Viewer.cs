using System;
using System.Collections.Generic;
using System.IO;
using de.ZentaVia.DemoViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DemoViewer.Tests
{
    /// <summary>
    /// Starts the DemoViewer the way a user does, with the given lines typed at its prompt,
    /// in a working folder of the test's own (bin/Debug, with _daten beside it and two levels up).
    /// </summary>
    public class Viewer
    {
        public static readonly string Programm = AppDomain.CurrentDomain.BaseDirectory;
        public string Arbeitsordner;

        public Viewer(string Name)
        {
            string Wurzel = Path.Combine(Path.Combine(Path.GetTempPath(), "DemoViewer.Tests"), Name);
            if (Directory.Exists(Wurzel)) Directory.Delete(Wurzel, true);
            Arbeitsordner = Path.Combine(Wurzel, Path.Combine("bin", "Debug"));
            Kopieren(Path.Combine(Programm, "_daten"), Path.Combine(Wurzel, "_daten"));
            Kopieren(Path.Combine(Programm, "_daten"), Path.Combine(Arbeitsordner, "_daten"));
            // the event logs of this test: Mono's file-based log, with the Application log as on Windows
            Directory.CreateDirectory(Path.Combine(Path.Combine(Wurzel, "eventlog"), "Application"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Wurzel, "eventlog"));
            Environment.CurrentDirectory = Arbeitsordner;
        }

        static void Kopieren(string Von, string Nach)
        {
            Directory.CreateDirectory(Nach);
            if (!Directory.Exists(Von)) return;
            foreach (string d in Directory.GetFiles(Von))
                File.Copy(d, Path.Combine(Nach, Path.GetFileName(d)));
            foreach (string o in Directory.GetDirectories(Von))
                Kopieren(o, Path.Combine(Nach, Path.GetFileName(o)));
        }

        /// <summary>Deletes the demo database, so that the next connection makes a fresh one.</summary>
        public static void FrischeDatenbank()
        {
            foreach (string f in Directory.GetFiles(Programm, "WorldWideWings.db*"))
                File.Delete(f);
        }

        /// <summary>Runs SQL on the demo database directly, as another program would; returns the first value.</summary>
        public static long Datenbank(string Sql)
        {
            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Programm, "WorldWideWings.db")))
            {
                c.Open();
                new Mono.Data.Sqlite.SqliteCommand("PRAGMA busy_timeout = 10000", c).ExecuteNonQuery();
                using (Mono.Data.Sqlite.SqliteCommand Befehl = new Mono.Data.Sqlite.SqliteCommand(Sql, c))
                    return Convert.ToInt64(Befehl.ExecuteScalar());
            }
        }

        /// <summary>Clicks away the message boxes that a demo shows.</summary>
        public static void Wegklicken()
        {
            System.Collections.Generic.List<System.Windows.Forms.Form> Offen = new System.Collections.Generic.List<System.Windows.Forms.Form>();
            try
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms) Offen.Add(f);
            }
            catch (InvalidOperationException) { }   // the list changed while the demo's thread opened one
            foreach (System.Windows.Forms.Form f in Offen)
                if (f != null && f.IsHandleCreated) f.BeginInvoke(new System.Windows.Forms.MethodInvoker(f.Close));
        }

        /// <summary>Counts how often Text stands in Ausgabe.</summary>
        public static int Anzahl(string Ausgabe, string Text)
        {
            return Ausgabe.Split(new string[] { Text }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>The number that the viewer's list gives the entry.</summary>
        public static int Nummer(string Name)
        {
            List<Program.Eintrag> Liste = Program.Eintraege();
            for (int i = 0; i < Liste.Count; i++)
                if (Liste[i].Name == Name) return i + 1;
            throw new ArgumentException("Kein Eintrag " + Name);
        }

        /// <summary>Picks the named entries one after the other, then ends with an empty line.</summary>
        public string Starten(params string[] Namen)
        {
            string Eingabe = "";
            foreach (string n in Namen) Eingabe += Nummer(n) + "\n";
            return Tippen(Eingabe + "\n");
        }

        /// <summary>
        /// For demos that run on until they are stopped: types the input on a thread of its own,
        /// waits until the output shows what Bis asks for (at most Sekunden), then stops the thread.
        /// </summary>
        public string ImHintergrund(string Eingabe, Func<string, bool> Bis, int Sekunden)
        {
            return ImHintergrund(new StringReader(Eingabe), Bis, Sekunden);
        }

        /// <summary>A keyboard for demos that wait at ReadLine: each line comes when the test types it.</summary>
        public class Tastatur : TextReader
        {
            readonly System.Collections.Concurrent.BlockingCollection<string> Zeilen = new System.Collections.Concurrent.BlockingCollection<string>();
            public void Tippen(string Zeile) { Zeilen.Add(Zeile); }
            public override string ReadLine() { return Zeilen.Take(); }
        }

        public string ImHintergrund(TextReader Eingabe, Func<string, bool> Bis, int Sekunden)
        {
            TextReader altIn = Console.In;
            TextWriter altOut = Console.Out;
            StringWriter Ausgabe = new StringWriter();
            TextWriter Synchron = TextWriter.Synchronized(Ausgabe);
            Console.SetIn(Eingabe);
            Console.SetOut(Synchron);
            System.Threading.Thread t = new System.Threading.Thread(delegate() { try { Program.Main(new string[0]); } catch (System.Threading.ThreadAbortException) { } });
            t.IsBackground = true;
            t.Start();
            DateTime Ende = DateTime.Now.AddSeconds(Sekunden);
            while (DateTime.Now < Ende && t.IsAlive && !Bis(Stand(Synchron, Ausgabe)))
                System.Threading.Thread.Sleep(100);
            t.Abort();
            t.Join(5000);
            Console.SetIn(altIn);
            Console.SetOut(altOut);
            return Stand(Synchron, Ausgabe);
        }

        static string Stand(TextWriter Synchron, StringWriter Ausgabe)
        {
            lock (Synchron) return Ausgabe.ToString();
        }

        public string Tippen(string Eingabe)
        {
            TextReader altIn = Console.In;
            TextWriter altOut = Console.Out;
            StringWriter Ausgabe = new StringWriter();
            Console.SetIn(new StringReader(Eingabe));
            Console.SetOut(TextWriter.Synchronized(Ausgabe));
            try
            {
                Program.Main(new string[0]);
            }
            finally
            {
                Console.SetIn(altIn);
                Console.SetOut(altOut);
            }
            return Ausgabe.ToString();
        }
    }
}
