using System;
using N2C.FCL;
using de.ZentaVia.DemoViewer;
 
using en = System.Environment;
using File = System.IO.File;
using Path = System.IO.Path;


namespace N2C.FCL
{
	[DemoAttribute]
	public class Ereignisprotokolle
	{
		public void Ereignisprotokoll_Auflisten()
		{
            string Server = "server1.example";
			Demo.Print("Liste der EventLogs auf dem Computer " + Server);
			// Reading logs of a remote machine needs rights on that machine; without them this
			// call throws.
			System.Diagnostics.EventLog[] Logs = System.Diagnostics.EventLog.GetEventLogs(Server);
			foreach (System.Diagnostics.EventLog L in Logs)
				Demo.Print(L.Log);
		}

		public void EreignisprotokollEintrag_Schreiben()
		{
			string LogName = "N2C-B5";
			string SourceName = "N2C-StartStop5";
			string Server = "server1.example";

			// Event-Quelle anlegen
			if (!System.Diagnostics.EventLog.SourceExists(SourceName, Server))
			{
				// The source is bound to LogName; a source can belong to one log only, so reusing
				// SourceName with another log name fails.
				System.Diagnostics.EventSourceCreationData Eq = new System.Diagnostics.EventSourceCreationData(SourceName, LogName);
				Eq.MachineName = Server;
				Eq.LogName = LogName;

				System.Diagnostics.EventLog.CreateEventSource(Eq);
				Demo.Print("Quelle angelegt!");
			}
			
			// Neuen Log-Eintrag 
			using (System.Diagnostics.EventLog Log = new System.Diagnostics.EventLog(LogName, Server, SourceName))
				Log.WriteEntry("Anwendung gestartet", System.Diagnostics.EventLogEntryType.Information, 1234);
			Demo.Print("Eintrag geschrieben!");
		}

		public void EreignisprotokollEintraege_Lesen()
		{
			// Event-Log-Einträge auflisten
            string LogName = "Application";		// nicht "Applikation" auf deutschen Rechnern
			// Only the last max entries are printed; with fewer than max entries all are shown.
			long max = 10; 
			long counter = 0;
			// Server-SPeziifkation entfällt, weil man standardmäßig den lokalen Rechner liest

            // um einen anderen Server zu verwenden: new System.Diagnostics.EventLog(LogName, Server);
			
			System.Diagnostics.EventLog Log = new System.Diagnostics.EventLog(LogName);
			Demo.Print("Letzte " + max.ToString() + " Einträge von " + Log.Entries.Count + " Einträgen aus dem Protokoll " + Log.Log + " auf dem Computer " + Log.MachineName);
			
			foreach (System.Diagnostics.EventLogEntry LogEintrag in Log.Entries)
			{
				counter++;
				// Example: 250 entries and max 10 print entries 241 to 250, counter being 1-based.
				if (counter > Log.Entries.Count - max)
				{
					// nur die letzten Einträge anzeigen
					Demo.Print(LogEintrag.EntryType + ":" + LogEintrag.InstanceId + ":" + LogEintrag.Category + ":" + LogEintrag.Message + ":" + LogEintrag.Source + ":" + LogEintrag.TimeGenerated + ":" + LogEintrag.TimeWritten + ":" + LogEintrag.UserName + ":");
				}

			}
			Log.Close();
		}

		public void Ereignisprotokoll_Loeschen()
		{
			// Log löschen: das eigene Protokoll der Demo, nicht das Anwendungsprotokoll
			string LogName = "N2C-B5";
			string Server = "server1.example";
			// Deletes the whole log with all entries and sources, not just its entries.
			System.Diagnostics.EventLog.Delete(LogName, Server);
			Demo.Print("Log gelöscht!");
		}

		public void EventLog_Watcher()
		{
			System.Diagnostics.EventLog watcher = new System.Diagnostics.EventLog();
			watcher.Log = "Application";
			// EntryWritten events are only raised for the local computer.
			watcher.MachineName = ".";

			// hier EventHandler binden
			watcher.EntryWritten += new System.Diagnostics.EntryWrittenEventHandler(EventLog_NeuerEintrag);
			// EventLog aktiv setzen
			watcher.EnableRaisingEvents = true;

			// nun kann man hier etwas tun...
			System.Threading.Thread.Sleep(5000);
            EreignisprotokollEintrag_Schreiben();
            // The watcher stays active while this modal box is open and is closed when it is clicked away.
            System.Windows.Forms.MessageBox.Show("Klicken Sie hier, um die Überwachung zu beenden!", "Überwachung");
            watcher.Close();

		}

		private void EventLog_NeuerEintrag(object source, System.Diagnostics.EntryWrittenEventArgs e)
		{
			System.Diagnostics.EventLogEntry Log = e.Entry;
			Demo.Print(Log.EntryType.ToString() + ":" + Log.InstanceId.ToString() + ":" + Log.Category + ":" + Log.Message + ":" + Log.Source + ":" + Log.TimeGenerated.ToShortTimeString() + ":" + Log.TimeWritten.ToShortTimeString() + ":" + Log.UserName);
		}
	}



	[DemoAttribute()]
	public class Converter
	{
		public Converter()
		{
			string Wert;
			string Anz = "1872";
			// Both results fit in long; the comparison holds since both parse the same decimal
			// text.
			long Test1 = Convert.ToInt32(Anz);
			long Test2 = int.Parse(Anz);

			if (Test1 == Test2)
			{
				Demo.Print("OK");
			}

			// Binärdaten verpacken -> Base64
			Demo.Print("--- Base64-Codierung einer Bytefolge");

			byte[] b = new byte[7] {23, 24, 23, 34, 23, 3, 9};
			Wert = Convert.ToBase64String(b);

			Demo.Print("Bytefolge als String: " + Wert);

			// Decoding the Base64 string yields exactly the original seven bytes.
			b = Convert.FromBase64String(Wert);
			Demo.Print("Ursprüngliche Bytefolge:");
			foreach (byte a in b)
			{
				Console.Write(a + ";");
			}
			Demo.Print("");
		}
	}
}
