/*
 * Console drivers for the flight-booking WCF proxies. The first driver opens three proxies from
 * named endpoint configurations and clears passenger 97's bookings. It prints the passenger and
 * flight 101, books once by IDs and once by objects, prints again and then closes the proxies. The
 * second driver calls one flight-plan proxy whose address and send timeout are set in code.
 */
using System;
using System.IO;
using System.Reflection;

using System.Windows.Forms;

namespace de.ZalmeZo.ConsoleClient
{
    public class WCFClient
    {
        public static void TestDienst_Testen()
        {
        }

        public static void Test_mit_Zusammen_Generierten_Proxys()
        {
            // Each string names an endpoint configuration in the client config file; if a name is
            // not found there, the constructor throws.
            WCF.FlugplanServiceClient proxiFlugplan = new WCF.FlugplanServiceClient("Flugplanservice_TCP");
            WCF.BuchungsServiceClient proxiBuchung = new WCF.BuchungsServiceClient("Buchungsservice_TCP");
            WCF.PassagierverwaltungServiceClient proxiPassagier = new WCF.PassagierverwaltungServiceClient("PassagierverwaltungService_TCP");

            // Deletes passenger 97's existing bookings before the start state is printed, so both
            // booking counts below are read from the same starting point.
            proxiBuchung.AlleBuchungenLoeschenFuerPassagier(97);

            Console.WriteLine("--- Ausgangssituation:");

            WCF.Passagier passagier = proxiPassagier.HolePassagier(97);
            Console.WriteLine("Passagier heißt: " + passagier._Vorname + " " + passagier._Nachname + " und hat " + proxiBuchung.HoleBuchungenFuerPassagier(passagier.PID).Length + " Buchungen!");

            WCF.Flug flug = proxiFlugplan.HoleFlug(101);
            Console.WriteLine(flug.flugNr + " fliegt von " + flug.abflugOrt + " nach " + flug.zielOrt + " Anzahl freier Plätze: " + flug.freiePlaetze);

            Console.WriteLine("--- Zwei Buchungen:");

            long buchungsCode = proxiBuchung.BuchungErstellenMitIDs(97, 101);
            Console.WriteLine("Buchung erfolgt mit Buchungscode: " + buchungsCode);

            WCF.Flug flug1 = proxiFlugplan.HoleFlug(102);
            WCF.Buchung buchung1 = proxiBuchung.BuchungErstellenMitObjekten(flug1, passagier);
            Console.WriteLine("Buchung erfolgt mit Buchungscode: " + buchung1.buchungscode);

            Console.WriteLine("--- Endsituation:");

            // Flight 101 is fetched again because the earlier Flug is a deserialized copy and does
            // not pick up the server's new free-seat count. The booking count likewise comes from
            // a fresh call.
            flug = proxiFlugplan.HoleFlug(101);
            Console.WriteLine(flug.flugNr + " fliegt von " + flug.abflugOrt + " nach " + flug.zielOrt + " Anzahl freier Plätze: " + flug.freiePlaetze);
            Console.WriteLine("Passagier heißt: " + passagier._Vorname + " " + passagier._Nachname + " und hat " + proxiBuchung.HoleBuchungenFuerPassagier(passagier.PID).Length + " Buchungen!");
            proxiFlugplan.Close();
            proxiBuchung.Close();
            proxiPassagier.Close();

            Console.ReadLine();
        }

        public static void Test_des_Einfachen_WCFServers()
        {


            // Gebunden an den Einfachen Server
            Console.WriteLine(new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString()).Directory.FullName);


            de.ZalmeZo.WCFServer.FlugplanServiceClient proxyCLient = new de.ZalmeZo.WCFServer.FlugplanServiceClient();
            // The address replaces the one from the default endpoint configuration. It must be set
            // before the first call opens the channel.
            proxyCLient.Endpoint.Address = new System.ServiceModel.EndpointAddress("net.tcp://server01.example:1234/FlugplanService");


            // With a one-second send timeout, HoleFlug throws a TimeoutException if the server
            // does not answer within that second.
            proxyCLient.Endpoint.Binding.SendTimeout = new TimeSpan(0, 0, 1);

            // The state reads Created before the first call, since that call opens the channel
            // implicitly. After it, the state reads Opened.
            Console.WriteLine(proxyCLient.State);
            de.ZalmeZo.WCFServer.Flug flug = proxyCLient.HoleFlug(101);
            Console.WriteLine(proxyCLient.State);
            Console.WriteLine(flug.flugNr + " fliegt von " + flug.abflugOrt + " nach " + flug.zielOrt);
            Console.WriteLine(proxyCLient.State);
            proxyCLient.Close();
        }
    }


}
