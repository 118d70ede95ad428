/*
 * Exercises a WCF Data Services client against a flight service on local port 87. Each method
 * builds its own ZalmeZo6STE context, so no tracked change ever passes from one method to another.
 * Flug entities are queried either by a hand-written OData URL or by LINQ that the client turns
 * into such a URL. Some methods queue inserts, updates or deletes that SaveChanges then sends to
 * the server. Run calls five of the methods in a fixed order, and the WDS_ methods are not called
 * from it.
 */
using de.ZalmeZo.ConsoleClient.DatenDienst;
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;

namespace IxteLin
{
    class DataServiceClientDemo
    {
        /// <summary>
        /// Key shared by DSClient_Anfuegen and DSClient_Lesen_Loeschen, which is how the delete
        /// step finds the flight that the insert step created.
        /// </summary>
        const int NEUEFLUGNR = 99990;

        public static void Run()
        {
            Console.WriteLine("START!");
            DSClient_Lesen_URI();
            DSClient_Lesen_LINQ();
            DSClient_Lesen_Aendern();
            // The insert runs before the delete, so a run in which both succeed leaves flight
            // NEUEFLUGNR absent again; swapping them would report it not found and leave the new
            // flight behind.
            DSClient_Anfuegen();
            DSClient_Lesen_Loeschen();

            Console.WriteLine("ENDE!");
            Console.ReadLine();
        }


        /// <summary>
        /// Sends a hand-written OData URL whose $filter, with spaces encoded as %20, selects
        /// flights from Rom to Berlin; Execute sends the request at once and returns the
        /// materialized Flug entities.
        /// </summary>
        private static void DSClient_Lesen_URI()
        {
            // Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // Daten abfragen - Achtung, der Service MUSS laufen:

            IEnumerable<Flug> ergebnis =
                ctx.Execute<Flug>(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/Flug?$filter=Abflugort%20eq%20'Rom'%20and%20Zielort%20eq%20'Berlin'"));


            foreach (Flug f in ergebnis)
            {
                Console.WriteLine(f.FlugNr + " fliegt von " +
                    f.Abflugort + " nach " + f.Zielort +
                    " und hat " + f.FreiePlaetze + "!");
            }

        }


        /// <summary>
        /// Same kind of filter as above, but written as LINQ: the Where on ctx.Flug is translated
        /// into a $filter on the request URL rather than being run locally.
        /// </summary>
        private static void DSClient_Lesen_LINQ()
        {
            // Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));



            // Daten abholen

            DataServiceQuery<Flug> q = ctx.Flug;

            IEnumerable<Flug> ergebnis =
                q.Where(f => f.Abflugort == "Rom");

            // ToList sends the query and counts the results; the foreach below enumerates ergebnis
            // again, which sends the same query a second time.
            Console.WriteLine(ergebnis.ToList().Count());


            foreach (Flug f in ergebnis)
            {
                Console.WriteLine(f.FlugNr + " fliegt von " +
                    f.Abflugort + " nach " + f.Zielort +
                    " und hat " + f.FreiePlaetze + "!");
            }

        }


        public static void DSClient_Lesen_Aendern()
        {
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(new Uri("http://localhost.:87/ZalmeZoDataService.svc/"));

            // Daten abholen
            DataServiceQuery<Flug> q = ctx.Flug;
            // Skip(2).Take(3) become $skip=2 and $top=3 after the $orderby, so with seven matching
            // flights sorted by date descending the third to fifth are returned; with two or fewer
            // nothing comes back and SaveChanges has nothing to send.
            IEnumerable<Flug> ergebnis =

                q.Where(f => f.Abflugort.StartsWith("London") &&
                        f.Zielort == "Moskau" &&
                        f.FreiePlaetze > 0)
                        .OrderByDescending(f => f.Datum)
                        .Skip(2).Take(3);



            foreach (Flug f in ergebnis)
            {
                Console.WriteLine(f.FlugNr + " fliegt am " + f.Datum.ToShortDateString() + " von " + 
                    f.Abflugort + " nach " + f.Zielort +
                    " und hat " + f.FreiePlaetze + " freie Plätze!");
                // The assignment alone changes only the local object, because this context is not
                // told of property changes on its own.
                f.FreiePlaetze = 0;
                ctx.UpdateObject(f); // Änderung nachverfolgen und Flug als zu aktualisierendes Objekt markieren
            }

            Console.WriteLine("Speichern aller Änderungen...");
            // Sends one update for each flight marked in the loop.
            ctx.SaveChanges();
        }


        /// <summary>
        /// FirstOrDefault yields null when the server returns no row, which leads to the else
        /// branch with nothing queued.
        /// </summary>
        public static void DSClient_Lesen_Loeschen()
        {
            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // 2. Daten abfragen - Achtung, der Service muss laufen:

            Flug f =
                ctx.Flug.Where(x => x.FlugNr == NEUEFLUGNR).FirstOrDefault();

            if (f != null)
            {
                Console.WriteLine("Flug wird gelöscht!");
                // DeleteObject only marks the tracked entity as deleted; nothing reaches the
                // server before SaveChanges.
                ctx.DeleteObject(f);
            }
            else
                Console.WriteLine("Flug nicht gefunden!");

            // Daten aktualisieren
            ctx.SaveChanges(); //macht Delete am Server
        }


        /// <summary>
        /// Builds a flight with key NEUEFLUGNR, a date 100 days from now and all 250 seats free,
        /// inserts it, then queries the server again to check that the row exists.
        /// </summary>
        public static void DSClient_Anfuegen()
        {
            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // 3. Neuen Flug erstellen

            Flug f = new Flug();
            f.FlugNr = NEUEFLUGNR;
            f.Abflugort = "Peking";
            f.Zielort = "Sydney";
            f.Plaetze = 250;
            f.Datum = DateTime.Now.AddDays(100);
            f.FreiePlaetze = 250;

            // The first argument names the entity set the insert is posted to; AddObject only
            // queues the insert until SaveChanges.
            ctx.AddObject("Flug", f);
            Console.WriteLine("Flug wird ergänzt...");

            // Daten aktualisieren
            ctx.SaveChanges(); //macht Insert am Server

            // 4. Sicherheitshalber die Sache zur Kontrolle wiederholen:

            Flug f2 = ctx.Flug.Where(x => x.FlugNr == NEUEFLUGNR).SingleOrDefault();

            // SingleOrDefault yields null when no row matches and throws when more than one flight
            // has that number.
            if (f2 == null)
            {
                Console.WriteLine("Flug nicht gefunden: " + NEUEFLUGNR);
            }
            else
            {
                Console.WriteLine("Flug gefunden: " + f2.FlugNr);
            }

        }


        /// <summary>
        /// A DataServiceCollection bound to the context queues changes to its items, as well as
        /// additions to and removals from it, without explicit UpdateObject, AddObject or
        /// DeleteObject calls.
        /// </summary>
        public static void WDS_DataServiceCollection()
        {
            Console.WriteLine("WCF Data Services - DataServiceCollection");

            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // 2. Daten abfragen - Achtung, der Service muss laufen:

            DataServiceQuery<Flug> q = ctx.Flug;

            IEnumerable<Flug> ergebnis =
                q.Where(f => f.Abflugort == "Rom");

            //connected DataServiceCollection:
            DataServiceCollection<Flug> fl =
                new DataServiceCollection<Flug>(ergebnis);


            // Enumerating ergebnis here sends the query again rather than reading the items
            // already loaded into fl.
            foreach (Flug f in ergebnis)
            {
                Console.WriteLine(f.FlugNr + ": " + f.FreiePlaetze);
                f.FreiePlaetze--;
                //Ändert und markiert als für die Änderungen am Server
            }

            //lokales LINQ:

            if (fl.Where(f => f.FlugNr == 2).FirstOrDefault() != null)
                fl.Remove(fl.Where(f => f.FlugNr == 2).FirstOrDefault());


           // Removing flight 2 from fl queues a delete and adding f3 queues an insert with the
           // same number 2; both go to the server in the single SaveChanges below.
           Flug f3 = new Flug();

            f3.FlugNr = 2;
            f3.Abflugort = "Rom";
            f3.Zielort = "Essen/Mülheim";
            f3.Datum = DateTime.Now;
            f3.FreiePlaetze = 100;
            f3.Plaetze = 100;

            fl.Add(f3);

            //Änderungen am Server ausführen:
            ctx.SaveChanges();
        }

        /// <summary>
        /// Calls the service operation GetOrte by its URL and reads the reply as a sequence of
        /// strings, printed one per line.
        /// </summary>
        public static void WDS_EigenerServiceOperation()
        {
            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // 2. Daten abfragen - Achtung, der Service muss laufen:
            // Hier: eigene Service-Operation aufrufen!

            Uri target = new Uri("http://localhost:87/ZalmeZoDataService.svc/GetOrte");

            IEnumerable<string> ergebnis =
                ctx.Execute<string>(target);

            foreach (string ort in ergebnis)
                Console.WriteLine(ort);
        }


        /// <summary>
        /// Projects the Rom departures into new Flug objects that hold only the five selected
        /// properties; Plaetze is not selected, so it keeps its default value on these objects.
        /// </summary>
        public static void WDS_Projektion()
        {
            Console.WriteLine("WCF Data Services - Projektion mit Speichern");

            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            // 2. Daten abfragen - Achtung, der Service muss laufen:

            DataServiceQuery<Flug> q = ctx.Flug;

            IQueryable<Flug> ergebnis =
                q.Where(f => f.Abflugort == "Rom")
                 .Select(f => new Flug
                 {
                     FlugNr = f.FlugNr,
                     Abflugort = f.Abflugort,
                     Zielort = f.Zielort,
                     FreiePlaetze = f.FreiePlaetze,
                     Datum = f.Datum
                 });

            // Prints the query object itself, which for a DataServiceQuery is the request URI,
            // including the $filter and $select it was translated to.
            Console.WriteLine(ergebnis);

            foreach (Flug f in ergebnis)
            {
                Console.WriteLine(f.FlugNr + ": " + f.FreiePlaetze);
                // Each projected flight gets one seat fewer and is marked as modified for the
                // SaveChanges below.
                f.FreiePlaetze--;
                ctx.UpdateObject(f);
            }

            //Änderungen am Server ausführen:
            ctx.SaveChanges();
        }


        public static void WDS_Count()
        {
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));

            DataServiceQuery<Flug> q = ctx.Flug;

            // Count on the query is sent to the server as a count request, so only the number
            // comes back, not the flights.
            int anzahl =
                q.Where(f => f.Abflugort == "Rom").Count();

            Console.WriteLine(anzahl);
        }


        /// <summary>
        /// Reads all flights page by page when the server limits how many entities one response
        /// holds.
        /// </summary>
        public static void WDS_ServerSidePaging()
        {
            Console.WriteLine("Data Service Client - Server Side Paging");

            // 1. Client, der den Service "kennt":
            ZalmeZo6STE ctx =
                new ZalmeZo6STE(
                    new Uri("http://localhost:87/ZalmeZoDataService.svc/"));
            // The continuation stays null on the first pass, so that page is taken from the
            // initial Execute.
            DataServiceQueryContinuation<Flug> dsqc = null;
            QueryOperationResponse<Flug> qor = null;
            int i = 0;


            qor = ctx.Flug.Execute() as QueryOperationResponse<Flug>;
            //solange Seiten vorhanden sind, jeweils Datenseite abholen und darin enthaltene Datensätze anzeigen
            do
            {
                // i numbers the pages from 0; the loop ends when GetContinuation returns null,
                // that is, when the last response carried no link to a further page.
                Console.WriteLine("----------- Datenseite {0}:", i++);
                if (dsqc != null)
                {
                    // From the second pass on, the continuation taken from the previous page
                    // fetches the next one.
                    qor = ctx.Execute<Flug>(dsqc) as QueryOperationResponse<Flug>;
                }
                foreach (Flug c in qor)
                {
                    Console.WriteLine("FlugNr: {0}", c.FlugNr);
                }
            } while ((dsqc = qor.GetContinuation()) != null);
        }
    }
}
