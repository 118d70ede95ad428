/*
 * Console demos for the flight plan service. RunEigeneChannelFactory builds a channel entirely in
 * code and reads one flight. Run uses the configured EF client to lower one flight's free seats,
 * save the change and read it back. It then deletes flight 10 and saves a list cut to ten flights
 * plus a newly built flight. The value Kontrolle ties the delete step to the insert step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using de.ZalmeZo.Vertraege;
using de.ZalmeZo.GO;
using de.ZalmeZo.WCF;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;

namespace de.ZalmeZo.ConsoleClient
{
    public class WCFClientDemos35EF
    {
        public static void RunEigeneChannelFactory()
        {
            BasicHttpBinding binding = new BasicHttpBinding();

            EndpointAddress address = new EndpointAddress("http://localhost:88/Webservices/Flugplanservice.svc");
            ChannelFactory<de.ZalmeZo.WCF.IFlugplanService> factory = new ChannelFactory<de.ZalmeZo.WCF.IFlugplanService>(binding, address);
            // The channel comes from the factory with no configuration file; the binding and the
            // address given above are all it uses.
            de.ZalmeZo.WCF.IFlugplanService result = factory.CreateChannel();

            Flug f = result.HoleFlug(101);
            Console.WriteLine("Flug: " + f.FlugNr + " von " + f.AbflugOrt + " nach " + f.ZielOrt + " hat " + f.FreiePlaetze + " freie Plätze!");
            factory.Close();
        }

        public static void Run()
        {
            Thread.Sleep(2000);

            // The name selects an endpoint entry in the application configuration, which supplies
            // the binding and the address.
            FlugplanServiceEFClient client = new FlugplanServiceEFClient("FlugplanserviceEF_TCP");

            de.ZentaVia.Util.Headline("---- Test 1: Einzelobjekt ändern");

            de.ZalmeZo.GO.Flug f = client.GetFlug(180);
            Console.WriteLine("Flug: " + f.FlugNr + " von " + f.Abflugort + " nach " + f.Zielort + " hat " + f.FreiePlaetze + " freie Plätze!");

            // The pilot can be null, so its name is printed only when one is set.
            if(f.Pilot!=null)Console.WriteLine("Pilot: " + f.Pilot.Mitarbeiter.Person.Name);
            Console.WriteLine("Gebuchte Passagiere");
            foreach(var x in f.Passagier)
            {
                Console.WriteLine("Passagier: "+x.PersonID+" Name: "+x.Person.Name);
            }

            // FreiePlaetze is a nullable short, and subtracting 1 gives an int?, so the result is
            // cast back. For example, 120 becomes 119, and null stays null.
            f.FreiePlaetze = (short?)(f.FreiePlaetze - 1);
            Console.WriteLine("Freie Plätze nun: " + f.FreiePlaetze);
            Console.WriteLine("Speichern...");


            client.SaveFlug(f);

            // Reads flight 180 again to check the saved seat count.
            f = client.GetFlug(180);
            Console.WriteLine("Kontrolle: " + f.FreiePlaetze);

            de.ZentaVia.Util.Headline("---- Test 2: Flug löschen");

            // Used as the ID of the flight to delete, as the number of flights kept in test 3, and
            // as the new flight's FlugNr.
            int Kontrolle = 10;
            // If flight 10 cannot be fetched or deleted, the message is printed and the demo moves
            // on to test 3.
            try
            {
                var Gef = client.GetFlug(Kontrolle);
                client.DeleteFlug(Gef);
            }
            catch (Exception x)
            {
                Console.WriteLine("Flug löschen: " + x.Message);
            }

            de.ZentaVia.Util.Headline("---- Test 3: Objekt an List anfügen");

            List<de.ZalmeZo.GO.Flug> liste = client.GetFluege();
            de.ZalmeZo.GO.Flug y = new de.ZalmeZo.GO.Flug();
            y.Abflugort = "Montreal";
            y.Zielort = "Stuttgart";
            y.FreiePlaetze = 250;
            y.Plaetze = 250;
            y.Memo = "per Code angelegt " + DateTime.Now;
            y.NichtRaucherFlug = true;
            y.FlugNr = Kontrolle;
            y.Datum = DateTime.Now;

            // Keeps at most the first ten flights, so SaveFluege receives no more than eleven,
            // with the new flight last.
            liste = liste.Take(Kontrolle).ToList();
            liste.Add(y);

            Console.WriteLine(client.SaveFluege(liste));
            client.Close();
        }
    }
}
