/*
 * Console demos that call WCF service proxies for flight plans, bookings and passengers. The first
 * demo opens three clients from named TCP endpoint configurations and clears passenger 2727's
 * bookings. It then prints that passenger and flight 101, books two flights and prints both again
 * before closing the clients. The second demo points a separate flight plan client at a fixed
 * net.tcp address and prints the channel state around one call.
 */
using System;
using System.Linq;
using de.ZalmeZo;
using de.ZalmeZo.WCF;
using System.IO;
using System.Reflection;
using System.ServiceModel;

namespace de.ZalmeZo.ConsoleClient {
    public class WCFClientDemos2030 {

        #region DemosWCF
        public static void Test_mit_Zusammen_Generierten_Proxys() {

            // Each string selects a named client endpoint element from the application
            // configuration.
            FlugplanServiceClient fsc = new FlugplanServiceClient("FlugplanService_TCP");
            BuchungsServiceClient bsc = new BuchungsServiceClient("BuchungsService_TCP");
            PassagierverwaltungServiceClient psc = new PassagierverwaltungServiceClient("PassagierverwaltungService_TCP");

            // clean up from previous test run
            bsc.AlleBuchungenLoeschenFuerPassagier(2727);

            Console.WriteLine("--- Ausgangssituation:");

            var p1 = psc.HolePassagier(2727);
            Console.WriteLine("Passagier heißt: " + p1.Vorname + " " + p1.Nachname + " und hat " + bsc.HoleBuchungenFuerPassagier(p1.PID).Count + " Buchungen!");

            var f1 = fsc.HoleFlug(101);
            Console.WriteLine(f1.FlugNr + " fliegt von " + f1.AbflugOrt + " nach " + f1.ZielOrt + " Anzahl freier Plätze: " + f1.FreiePlaetze);
           
            Console.WriteLine("--- Zwei Buchungen:");

            // Test BuchungsService mit zwei IDs
            var c1 = bsc.BuchungErstellenMitIDs(2727, 101);
            Console.WriteLine("Buchung erfolgt mit Buchungscode: " + c1);

            // Test BuchungsService mit zwei Objekten
            var f2 = fsc.HoleFlug(102);
            // The booking receives the whole flight and passenger objects fetched earlier, not
            // just their IDs.
            var b1 = bsc.BuchungErstellenMitObjekten(f2, p1);
            Console.WriteLine("Buchung erfolgt mit Buchungscode: " + b1.Buchungscode);
            
            Console.WriteLine("--- Endsituation:");

            // Flight 101 is fetched again because f1 is a local deserialized copy that still holds
            // the seat count from before the booking.
            var f3 = fsc.HoleFlug(101);
            Console.WriteLine(f3.FlugNr + " fliegt von " + f3.AbflugOrt + " nach " + f3.ZielOrt + " Anzahl freier Plätze: " + f3.FreiePlaetze);
            Console.WriteLine("Passagier heißt: " + p1.Vorname + " " + p1.Nachname + " und hat " + bsc.HoleBuchungenFuerPassagier(p1.PID).Count + " Buchungen!");
            fsc.Close();
            bsc.Close();
            psc.Close();

            // Waits for Enter so the console window stays open.
            Console.ReadLine();
        }
        #endregion DemosWCF

        #region Demos für (schematische) Client-/Serveraspekte

        public static void Test_des_Einfachen_WCFServers() {

            Console.WriteLine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName);
            var fpsc = new  WCFServer.FlugplanServiceClient();
            // Das folgende Remote-System muss laufen, das ist natürlich vom Test abhängig
            fpsc.Endpoint.Address = new EndpointAddress("net.tcp://flightserver.example:1234/FlugplanService");
            // This is changed before the first call while the client is still in the Created
            // state.
            fpsc.Endpoint.Binding.SendTimeout = new TimeSpan(0, 0, 1); // 1 Sekunde
            // Printing the state before and after the call shows the channel being opened
            // implicitly by HoleFlug.
            Console.WriteLine(fpsc.State);
            var f = fpsc.HoleFlug(101);
            Console.WriteLine(fpsc.State);
            Console.WriteLine(f.flugNr + " fliegt von " + f.abflugOrt + " nach " + f.zielOrt);
            Console.WriteLine(fpsc.State);
            fpsc.Close(); // muss wegen der Fehlerhandling explizit geschehen, siehe Hinweise auf http://blogs.msdn.com/b/endpoincymevosupport/archive/2007/12/19/disposing-of-wcf-clients.aspx

        }

        #endregion

    }

}
