/*
 * Makes one call to each of three serialization demo operations, getting customers back as a
 * stack, a dictionary and an array, and then closes the client.
 */
using System.Collections.Generic;
using de.ZalmeZo.ConsoleClient.SerialisierungsDemoService;

namespace de.ZalmeZo.ConsoleClient.WCFClientDemos
{
    public class SerialisierungsDemoServiceDemos
    {
        public static void Run()
        {
            SerialisierungsDemoServiceClient ws = new SerialisierungsDemoServiceClient();
            Stack<Kunde> k = ws.GetKundenStack();
            Dictionary<int, Kunde> a = ws.GetAnsprechpartner();
            Kunde[] l = ws.GetKundenList();
            ws.Close();
        }
    }
}
