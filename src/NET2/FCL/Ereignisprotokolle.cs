// Namespaces einbinden:

// 1.) Ereignisprotokolle 
// HINWEIS: Die Ereignisprotokolle können nicht global angezeigt werden:
// Verwendet werden dazu Klassen, die im Framework deklariert sind:
// Diese Typen im Namespace System.Diagnostics werden verwendet:
// + EventLog-Klasse 

using de.ZentaVia.DemoViewer;      // DRAREREX demos
using System.Diagnostics;           // EventLog-Klasse
using System.Windows.Forms;
using System.Threading;

namespace NET2.FCL
{
    [DemoAttribute()]
    public class Ereignisprotokolle
    {
        // Gibt es bereits eine Ereignisquelle oder muß diese festgelegt werden?
        public void Ereignisprotokoll_Auflisten()
        {
            // GetEventLogs takes a machine name; listing another computer needs network access and
            // rights on that machine.
            string remoteEreignisanzeige = "E";

            Demo.Print("Liste der EventLogs auf dem Computer " + remoteEreignisanzeige);

            EventLog[] RemoteEventLog;
            RemoteEventLog = EventLog.GetEventLogs(remoteEreignisanzeige);
            foreach (EventLog r in RemoteEventLog)
                Demo.Print(r.Log);
        }

        // Quelle für Eintrag schreiben vorhanden, wenn nicht anlegen:
        public void EreignisprotokollEintrag_Schreiben()
        {
            // A source belongs to exactly one log. SourceExists is checked first because
            // CreateEventSource throws if the source is already registered.
            const string meinQuellprotokoll = "N2C-B5";
            const string meineEreignisQuelle = "N2C-StartStop5";
            const string REMOTE_ComputerName = "eventhost.example";

            if (!EventLog.SourceExists(meineEreignisQuelle,REMOTE_ComputerName))
            {
                // Eine Quelle kann nur angelegt werden für eine vordefinierete Log-Quelle
                // Eine Quelle kann nur einer Quelle zugeordnet werden!
                // Legt man eine neue Log-Quelle an ohne eine CustomLog-Datei anzugeben, so wird diese immer
                // der Application-Quelle ankopelt!
                EventSourceCreationData ds = new EventSourceCreationData(meineEreignisQuelle, meinQuellprotokoll);
                // The source is created on the remote machine, not on the local one.
                ds.MachineName=REMOTE_ComputerName;     // Zielmaschine für Log-Quelle
                ds.LogName = meinQuellprotokoll;        // Name des Log-Quelle
                EventLog.CreateEventSource(ds);          // Eintrag erzeugen
                Demo.Print("Quelle angelegt!");
            }

            // Eintrag schreiben, auf der Maschine, auf der die Quelle angelegt wurde
            using (EventLog el = new EventLog(meinQuellprotokoll, REMOTE_ComputerName, meineEreignisQuelle))
                el.WriteEntry("Anwendung gestartet",
                    EventLogEntryType.Information, 1234);
            Demo.Print("Eintrag geschrieben!");
        }


        public void EreignisprotokollEintraege_Lesen()
        {
            // Akzess auf die Quelle
            string quelle = "Application";

            // Anzahl der anzuzeigenden Einträge
            long AnzahlErwünschterEinträge = 10;
            // Counts entries in enumeration order so that only the last AnzahlErwünschterEinträge
            // pass the test below.
            long Zaehler = 0;

            // EventLog aus der Quelle holen
            EventLog el = new EventLog(quelle);

            // Gesamteinträge in Quelle..
            Demo.Print("Letzte " + AnzahlErwünschterEinträge.ToString() + " Einträge" +
                " von " + el.Entries.Count +
                " Einträgen aus dem Protokoll " + el.Log +
                " auf dem Computer " + el.MachineName);

            // Anzeigen der Einträge:
            // ... alle ...
            foreach (EventLogEntry e in el.Entries)
            {
                // Example: with 250 entries, entries 241 to 250 are printed; with fewer than 10,
                // all of them are printed.
                Zaehler++;
                // Liste der letzten 10/N Einträge
                if (Zaehler > el.Entries.Count - AnzahlErwünschterEinträge)
                {
                    Demo.Print(
                        e.EntryType + ":" +
                        e.InstanceId + ":" + 
                        e.Category + ":" + 
                        e.Message + ":" +
                        e.Source + ":" + 
                        e.TimeGenerated + ":" +   
                        e.TimeWritten + ":" +     
                        e.UserName + ":" );
                }
            }
            el.Close();

        }


        // Einträge im Ereignisprotokoll löschen
        public void Ereignisprotokoll_Loeschen()
        {
            string quelle = "Application";
            string REMOTE_ComputerName="eventhost.example";

            // Clear removes the entries; the Application log itself stays.
            using (EventLog el = new EventLog(quelle, REMOTE_ComputerName))
                el.Clear();
            Demo.Print("Einträge gelöscht!");
        }

        // Verwenden eines EventLog-Objektes zum Überwachen der Protokoll-Events
        public void EventLog_Watcher()
        {
            // Log and MachineName are set before EnableRaisingEvents, so events come from this
            // log; EntryWritten events are only raised for the local computer.
            EventLog elw = new EventLog();
            elw.Log = "Application";
            elw.MachineName = ".";

            // Eventhandler für neuen Eintrag registrieren Methodenzeiger:
            elw.EntryWritten += new EntryWrittenEventHandler(EventLog_NeuerEintrag);

            // Flag: Events erzeugen:
            elw.EnableRaisingEvents = true;


            // Warten 5 Sekunden
            Thread.Sleep(5000);

            // Eintrag schreiben - Event wird ausgelöst...
            EreignisprotokollEintrag_Schreiben();

            // Warten auf Eintrag in Anwendungsprotokoll
            MessageBox.Show(
                    "Klicken Sie hier, um die Überwachung zu beenden!",
                    "Überwachung");
            elw.Close();
        }


        // Methode, die vom Framework aufgerufen wird,
        // wenn das Event eintritt:
        private void EventLog_NeuerEintrag(object source,
                    System.Diagnostics.EntryWrittenEventArgs e)
        {
            // Runs on a thread-pool thread, not on the thread that started the watcher.
            EventLogEntry entry = e.Entry;
            Demo.Print(entry.EntryType + ":" +
                entry.InstanceId + ":" +
                entry.Category + ":" +
                entry.Message + ":" +
                entry.Source + ":" +
                entry.TimeGenerated.ToShortTimeString() + ":" +
                entry.TimeWritten.ToShortTimeString() + ":" +
                entry.UserName);

        }
    }
}
