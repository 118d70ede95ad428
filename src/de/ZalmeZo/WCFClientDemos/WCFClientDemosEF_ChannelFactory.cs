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
            Binding wsHttp = new BasicHttpBinding();

            // The contract comes from the WCF namespace but the factory uses the Vertraege
            // interface; both must describe the same operations or the endpoint will not match.
            var cd = ContractDescription.GetContract(typeof(de.ZalmeZo.WCF.IFlugplanServiceEF));

            ServiceEndpoint endpoint = new ServiceEndpoint(cd, wsHttp, new EndpointAddress(uri));

            using (var ChannelFactory1 = new ChannelFactory<de.ZalmeZo.Vertraege.IFlugplanServiceEF>(endpoint))
            {
                de.ZalmeZo.Vertraege.IFlugplanServiceEF channel1 = ChannelFactory1.CreateChannel();
                // Channels implement IDisposable, so disposing closes the channel before the
                // factory is disposed.
                using (channel1 as IDisposable)
                {
                    var obj = channel1.GetFlug(101);
                    Console.WriteLine(obj.ToString());
                }
            }
            // Keeps the console window open until Enter.
            Console.ReadLine();
        }
    }
}
