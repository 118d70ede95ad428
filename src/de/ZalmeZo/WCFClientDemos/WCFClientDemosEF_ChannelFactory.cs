/*
 * Builds a service endpoint by hand from a contract description, a basic HTTP binding and an
 * address, opens a channel factory on it, fetches flight 101 and prints it, then waits for Enter.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using de.ZalmeZo.WCF;
using de.ZalmeZo.GO;
using de.ZalmeZo.Vertraege;

namespace de.ZalmeZo.WCFClientDemos
{
    public class WCFClientDemosEF_ChannelFactory
    {
        public static void Run()
        {
            string uri = "http://localhost:88/Webservices/FlugplanserviceEF.svc";
            // Despite its name, wsHttp holds a BasicHttpBinding.
            Binding wsHttp = new BasicHttpBinding();

            // The contract comes from the same Vertraege interface that the factory uses, so the
            // channel's operations are found in the endpoint's description.
            var cd = ContractDescription.GetContract(typeof(de.ZalmeZo.Vertraege.IFlugplanServiceEF));

            ServiceEndpoint endpoint = new ServiceEndpoint(cd, wsHttp, new EndpointAddress(uri));

            using (var ChannelFactory1 = new ChannelFactory<de.ZalmeZo.Vertraege.IFlugplanServiceEF>(endpoint))
            {
                de.ZalmeZo.Vertraege.IFlugplanServiceEF channel1 = ChannelFactory1.CreateChannel();
                // The contract interface does not implement IDisposable, so the channel is cast to
                // dispose it; if the cast gave null, the using block would just skip disposal.
                using (channel1 as IDisposable)
                {
                    var obj = channel1.GetFlug(101);
                    Console.WriteLine(obj.ToString());
                }
            }
            Console.ReadLine();
        }
    }
}
