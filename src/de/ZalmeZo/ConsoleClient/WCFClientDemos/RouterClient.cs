/*
 * Collects the ways a client can reach the flight plan service and hands them to a dialog. Each
 * Szenario pairs an address with a WCF binding, a note and a flag for one-way calls. Run builds
 * fourteen of them: router endpoints over HTTP, WS-HTTP and TCP, a session router and a multicast
 * router, routes to three servers, and direct connections without a router over named pipes, TCP
 * and HTTP. The list is passed to RouterClientForm, which is shown modally.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.ServiceModel.Description;
using de.ZalmeZo.Vertraege;
using de.ZalmeZo.WCF;


namespace de.ZalmeZo.ConsoleClient.WCFClientDemos
{
    /// <summary>
    /// Describes one endpoint to call: its address, the binding to use, a note shown with it, and
    /// whether its calls are one-way.
    /// </summary>
    public class Szenario
    {
        public int ID { get; set; }
        public string URI { get; set; }
        public Binding Binding { get; set; }
        public string Bemerkung { get; set; }
        public bool IsOneWay { get; set; }

        public Szenario()
        {
            // Scenarios that do not set IsOneWay, such as all those with IDs 20 and above,
            // therefore count as request/reply.
            IsOneWay = false;
        }
    }


    public class RouterClient
    {
        public static void Run()
        {
            /*
             *  Setup des Router-Service: (siehe ServiceHosts:)
             *  Host 1: http://localhost:89/Webservices/Flugplanservice.svc (HTTP / keine Router)
             *  Host 2: net.tcp://localhost:1236/ZalmeZo/Flugplanservice (TCP / keine Router)
             *  Host 3: net.pipe://localhost/ZalmeZo/Pipes/Flugplanservice (Named Pipes / keine Router)
             * 
             *  Service Router-> verteilt nach ID:
             *  Host 4: http://localhost:1111/router/pipe (HTTP / Router Req/Reply / Einweg in FPS Proj1)
             *  Host 5: http://localhost:1111/router/tcp (HTTP / Router Req/Reply / Einweg in FPS Proj2)
             *  Host 6: http://localhost:1111/router/http (HTTP / Router Req/Reply / Einweg in FPS Proj3)
             *  Host 7: http://localhost:1111/router/1 (HTTP / Router Req/Reply)
             *  Host 8: http://localhost:1111/router/2 (HTTP / Router Req/Reply)
             *  Host 9: http://localhost:1111/router/3 (HTTP / Router Req/Reply)

             *  Service SimplexAnNamedPipesRouter
             *  Host 10: http://localhost:1111/router/ (HTTP / Router Einweg)
             *  Service MultiAnNamedPipesRouter:
             *  Host 11: http://localhost:1111/mrouter/ (HTTP / Router Einweg Multicast)
             *  Service SimplexAnNamedPipesRouter:
             *  Host 12: net.tcp://localhost:1112/simplexrouter/ (TCP / Router Einweg)
             *  Service RouterAnNamedPipesRouter
             *  Host 13: net.tcp://localhost:1112/router/ (TCP / Router Req/Reply)

             *
             */


            #region Szenarien definieren, in verschiedenen Modi testen:

            string URL = "http://localhost:1111/router/";
            // This binding, with security turned off, is used only by scenario 41; scenarios 3 and
            // 4 each get a new NetTcpBinding with its default security settings.
            NetTcpBinding netTcpBinding = new NetTcpBinding();
            netTcpBinding.Security.Mode = SecurityMode.None;

            // IDs come in groups rather than in one sequence: 1 to 5 for the router endpoints, 20
            // to 22 and 31 to 33 for the routes to servers 1 to 3, and 40 to 42 for the direct
            // connections; only scenarios 4 and 5 are one-way.
            List<Szenario> Szen = new List<Szenario>(){
               new Szenario() {
					ID = 1, 
					URI = URL, 
					Bemerkung = "Router via HTTP", 
					Binding = new BasicHttpBinding(),
                    IsOneWay = false
				},

				new Szenario() {
					ID = 2,
					URI = "http://localhost:1111/srouter/", 
					Bemerkung = "Router via HTTP/WS", 
					Binding = new WSHttpBinding(),
                    IsOneWay = false
				},

                  new Szenario() {
					ID = 3,
					URI = "net.tcp://localhost:1112/router/", 
					Bemerkung = "Router via TCP", 
					Binding = new NetTcpBinding(), 
                    IsOneWay = false
				},

                  new Szenario() {
					ID = 4, 
					URI = "net.tcp://localhost:1112/simplexrouter/", 
					Bemerkung = "Session-Router", 
					Binding = new NetTcpBinding(), 
                    IsOneWay = true
				},

                  new Szenario() {
                     ID = 5,
                     URI = "http://localhost:1111/mrouter/",
                     Bemerkung = "Multicast-Router",
                     Binding = new BasicHttpBinding(),
                     IsOneWay = true
                  },

                   new Szenario() {
					ID = 20, URI = "http://localhost:1111/router/pipe", 
					Bemerkung = "Über Router zu Server 1",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 21, URI = "http://localhost:1111/router/tcp", 
					Bemerkung = "Über Router zu Server 2",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 22, URI = "http://localhost:1111/router/http", 
					Bemerkung = "Über Router zu Server 3",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 31, URI = "http://localhost:1111/router/1", 
					Bemerkung = "Über Router zu Server 1",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 32, URI = "http://localhost:1111/router/2", 
					Bemerkung = "Über Router zu Server 2",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 33, URI = "http://localhost:1111/router/3", 
					Bemerkung = "Über Router zu Server 3",
                    Binding = new BasicHttpBinding()
				},

				new Szenario() {
					ID = 40, URI = "net.pipe://localhost/ZalmeZo/Pipes/Flugplanservice", 
					Bemerkung = "Named Pipes ohne Router",
                    Binding = new NetNamedPipeBinding()
				},

				new Szenario() {
					ID = 41, URI = "net.tcp://localhost:1236/ZalmeZo/Flugplanservice", 
					Bemerkung = "TCP ohne Router", 
					Binding = netTcpBinding
				},
				
				new Szenario() {
					ID = 42, URI = "http://localhost:89/Webservices/Flugplanservice.svc", 
					Bemerkung = "HTTP ohne Router", 
					Binding = new BasicHttpBinding()
				}

            };

            RouterClientForm rcf = new RouterClientForm(Szen);

            // ShowDialog blocks until the form is closed, so Run returns only afterwards.
            rcf.ShowDialog();
            #endregion
        }
    }
}
