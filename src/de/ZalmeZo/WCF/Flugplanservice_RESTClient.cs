/*
 * Calls the flight plan REST service at local port 88 through a WCF client that implements
 * IFlugplanServiceREST by forwarding each call to its channel; RESTServiceClient.Run loads flight
 * 101, prints it and closes the client.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;

using de.ZalmeZo.Vertraege;

namespace de.ZalmeZo.WCF
{
    class FlugplanServiceRestClient : ClientBase<IFlugplanServiceREST>, IFlugplanServiceREST
    {
        public FlugplanServiceRestClient()
            : base(new WebHttpBinding(), new EndpointAddress("http://localhost:88"))
        {
            // WebHttpBehavior maps the contract's operations onto plain HTTP requests; it is added
            // in the constructor so that it is in place before the channel is first opened.
            Endpoint.Behaviors.Add(new System.ServiceModel.Description.WebHttpBehavior());
        }

        public FlugMenge HoleAlle()
        {
            return Channel.HoleAlle();
        }

        public FlugMenge HoleAlleRoute(string von, string nach)
        {
            return Channel.HoleAlleRoute(von, nach);
        }

        public Flug HoleFlug(string FlugNr)
        { return Channel.HoleFlug(FlugNr); }
    }

    public class RESTServiceClient
    {
        public static void Run()
        {
            string FlugNr = "101";

            FlugplanServiceRestClient fpsRC = new FlugplanServiceRestClient();
            Flug f = fpsRC.HoleFlug(FlugNr);
            Console.WriteLine("Flug geladen: " + f.ToString());

            fpsRC.Close();
        }
    }
}
