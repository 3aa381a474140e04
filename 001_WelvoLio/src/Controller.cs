using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.WebScripting;

namespace WelvoLio
{
    /// <summary>
    /// One web-API root on the controller's web server, served at /cws/&lt;name&gt;/.
    /// </summary>
    public class Controller : IDisposable
    {
        /// <summary>
        /// Read by name through reflection when drivers add their routes to the core API.
        /// </summary>
        private HttpCwsServer cwsServer;

        public Controller(string name)
        {
            cwsPath = $"/cws/{name}/";
            cwsServer = new HttpCwsServer(name);
            cwsServer.Register();
        }

        public string cwsPath { get; private set; }

        /// <summary>
        /// Absolute URL of the API root, ending in "/".
        /// </summary>
        public string BaseUrlIp
        {
            get
            {
                var adapter = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter);
                string ip = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_CURRENT_IP_ADDRESS, adapter);
                string port = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_SERVICE_PORT, adapter);
                return $"http://{ip}{(port == "80" ? "" : ":" + port)}{cwsPath}";
            }
        }

        internal void RegisterHandler(BaseCoreRequestHandler handler)
        {
            AddRoute(handler.Path, handler);
        }

        /// <summary>
        /// Serves the handler at the route path below this root.
        /// </summary>
        public void AddRoute(string path, IHttpCwsHandler handler)
        {
            cwsServer.AddRoute(new HttpCwsRoute(path) { RouteHandler = handler });
        }

        public void Dispose()
        {
            cwsServer?.Dispose();
        }
    }
}
