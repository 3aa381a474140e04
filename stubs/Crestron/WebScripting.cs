// Stand-in for the Crestron SIMPL# SDK's web scripting server (Crestron.SimplSharp.WebScripting):
// real HTTP on this machine through System.Net.HttpListener, each server's routes under /cws/<name>/,
// on the port that CRESTRON_WEB_PORT names (default 8080).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.WebScripting
{
    public interface IHttpCwsHandler
    {
        void ProcessRequest(HttpCwsContext context);
    }

    public class HttpCwsRouteData
    {
        public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
    }

    public class HttpCwsRoute
    {
        public HttpCwsRoute(string url) { Url = url; }
        public string Url { get; }
        public IHttpCwsHandler RouteHandler { get; set; }

        /// <summary>Matches a path below the server against this route's template; {name} segments fill the values.</summary>
        internal HttpCwsRouteData Match(string[] segments)
        {
            var template = Url.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (template.Length != segments.Length) return null;
            var data = new HttpCwsRouteData();
            for (int i = 0; i < template.Length; i++)
            {
                if (template[i].StartsWith("{") && template[i].EndsWith("}"))
                    data.Values[template[i].Substring(1, template[i].Length - 2)] = Uri.UnescapeDataString(segments[i]);
                else if (!string.Equals(template[i], segments[i], StringComparison.OrdinalIgnoreCase))
                    return null;
            }
            return data;
        }
    }

    public class HttpCwsRequest
    {
        private readonly HttpListenerRequest request;
        internal HttpCwsRequest(HttpListenerRequest request, HttpCwsRouteData routeData)
        {
            this.request = request;
            RouteData = routeData;
            InputStream = new CrestronIO.Stream(request.InputStream);
        }

        public string HttpMethod => request.HttpMethod;
        public string Path => request.Url.AbsolutePath;
        public NameValueCollection Headers => request.Headers;
        public NameValueCollection QueryString => request.QueryString;
        public CrestronIO.Stream InputStream { get; }
        public string ContentType => request.ContentType;
        public Encoding ContentEncoding => request.Headers["Content-Type"]?.Contains("charset") == true ? request.ContentEncoding : Encoding.UTF8;
        public long ContentLength => request.ContentLength64;
        public HttpCwsRouteData RouteData { get; }
    }

    public class HttpCwsResponse
    {
        private readonly HttpListenerResponse response;
        private readonly StringBuilder body = new StringBuilder();
        private bool ended;

        internal HttpCwsResponse(HttpListenerResponse response) { this.response = response; }

        public int StatusCode { get; set; } = 200;
        public string StatusDescription { get; set; }
        public string ContentType { get; set; }
        public NameValueCollection Headers { get; } = new NameValueCollection();
        /// <summary>
        /// In this stub the value only turns false once the response has been sent, so a client
        /// that drops its connection still reads as connected, whereas the Crestron class reports
        /// whether the client is still connected.
        /// </summary>
        public bool IsClientConnected => !ended;

        public void Clear() { if (!ended) body.Clear(); }
        public void ClearHeaders() { if (!ended) Headers.Clear(); }

        /// <summary>Buffers the text; with endOfResponse the response is sent and closed, once.</summary>
        public void Write(string s, bool endOfResponse)
        {
            if (ended) return;
            body.Append(s);
            if (endOfResponse) End();
        }

        internal void End()
        {
            if (ended) return;
            ended = true;
            try
            {
                response.StatusCode = StatusCode;
                if (!string.IsNullOrEmpty(StatusDescription)) response.StatusDescription = StatusDescription;
                if (ContentType != null) response.ContentType = ContentType;
                foreach (string key in Headers.AllKeys)
                    response.Headers[key] = Headers[key];
                var bytes = Encoding.UTF8.GetBytes(body.ToString());
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception e)
            {
                ErrorLog.Error("[CWS] response failed: " + e.Message);
            }
        }
    }

    public class HttpCwsContext
    {
        internal HttpCwsContext(HttpCwsRequest request, HttpCwsResponse response) { Request = request; Response = response; }
        public HttpCwsRequest Request { get; }
        public HttpCwsResponse Response { get; }
    }

    /// <summary>One web-API root of the controller, served at /cws/&lt;name&gt;/ once registered.</summary>
    public class HttpCwsServer : IDisposable
    {
        private static readonly ConcurrentDictionary<string, HttpCwsServer> servers = new ConcurrentDictionary<string, HttpCwsServer>(StringComparer.OrdinalIgnoreCase);
        private static HttpListener listener;
        private static readonly object listenerLock = new object();
        private readonly string name;

        public HttpCwsServer(string name) { this.name = name.Trim('/'); }

        public List<HttpCwsRoute> Routes { get; } = new List<HttpCwsRoute>();

        public void AddRoute(HttpCwsRoute route) { lock (Routes) Routes.Add(route); }

        public bool Register()
        {
            servers[name] = this;
            lock (listenerLock)
            {
                if (listener != null) return true;
                listener = new HttpListener();
                listener.Prefixes.Add($"http://127.0.0.1:{CrestronEthernetHelper.WebPort}/cws/");
                listener.Start();
                Task.Run(Listen);
            }
            return true;
        }

        public void Dispose() => servers.TryRemove(name, out _);

        private static async Task Listen()
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                _ = Task.Run(() => Dispatch(context));
            }
        }

        private static void Dispatch(HttpListenerContext context)
        {
            var segments = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
            HttpCwsServer server = null;
            if (segments.Length > 0) servers.TryGetValue(segments[0], out server);
            HttpCwsRoute route = null;
            HttpCwsRouteData data = null;
            if (server != null)
            {
                var rest = segments.Skip(1).ToArray();
                lock (server.Routes)
                    route = server.Routes.FirstOrDefault(r => (data = r.Match(rest)) != null);
            }
            var response = new HttpCwsResponse(context.Response);
            if (route?.RouteHandler == null)
            {
                response.StatusCode = 404;
                response.Write("Not Found", true);
                return;
            }
            try
            {
                route.RouteHandler.ProcessRequest(new HttpCwsContext(new HttpCwsRequest(context.Request, data), response));
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                response.Write(e.Message, true);
            }
            response.End();
        }
    }
}
