/*
 * Talks to the licence and version server with HTTP GET requests and turns its answers into
 * objects. Query builds the query string from an action, a product id and an optional domain and
 * key, points it at the host chosen by VendorUrl, and parses the JSON body as a list. licencereq
 * and GetAllVersionInfo take the first element and turn every failure into an error Response or
 * null, and Checkin and GetVersion build a yes/no answer and a Version on top of them. Every
 * request goes through one shared HttpClient with a 30-second timeout. Hash is separate and purely
 * local.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Crestron.SimplSharp;
using Newtonsoft.Json;

namespace WelvoLio
{
    /// <summary>
    /// Client of the maker's licence and version server.
    /// </summary>
    public static class LicenceTools
    {
        private const string LicenceServer = "https://licensing.example";
        /// <summary>
        /// One static client serves every request; a server that does not answer within 30 seconds
        /// makes the request throw, and the callers' catch blocks turn that into an error result.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// The answer of the licence server; a failed request answers a Response whose status is not "success".
        /// </summary>
        public class Response
        {
            public string status { get; set; }
            public string status_code { get; set; }
            public string message { get; set; }
            public string licence_status { get; set; }
            public string licence_expire { get; set; }
            public string licence_start { get; set; }
            public string hash { get; set; }
        }

        public class VersionMessage
        {
            public string version { get; set; }
            public string last_updated { get; set; }
        }

        /// <summary>
        /// Points a maker's address at the server named by LC_VENDOR_SERVER (e.g. http://127.0.0.1:8090), keeping its path;
        /// without the setting the address stays as written.
        /// </summary>
        public static string VendorUrl(string url)
        {
            var server = Environment.GetEnvironmentVariable("LC_VENDOR_SERVER");
            if (string.IsNullOrWhiteSpace(server)) return url;
            var uri = new Uri(url);
            return server.TrimEnd('/') + uri.PathAndQuery;
        }

        private static async Task<List<T>> Query<T>(string action, string productId, string domain = null, string key = null)
        {
            var query = HttpUtility.ParseQueryString(string.Empty);
            query["woo_sl_action"] = action;
            query["product_unique_id"] = productId;
            if (domain != null) query["domain"] = domain;
            if (key != null) query["licence_key"] = key;
            // The trailing "/" gives the URI a path of "/", so the request goes to the server
            // root; setting Query replaces any query the base address had, and the collection's
            // ToString URL-encodes each value.
            var uri = new UriBuilder(VendorUrl(LicenceServer + "/")) { Query = query.ToString() };
            using (var response = await HttpClient.GetAsync(uri.Uri).ConfigureAwait(false))
            {
                // A non-2xx status gives null, as does a body of "null"; an empty JSON array gives
                // an empty list, and callers treat all three as no answer.
                if (!response.IsSuccessStatusCode) return null;
                return JsonConvert.DeserializeObject<List<T>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// hardwareId is sent as the domain parameter and key as licence_key.
        /// </summary>
        public static async Task<Response> licencereq(string action, string key, string productId, string hardwareId)
        {
            try
            {
                // Both a null list and an empty list fall through to the error Response, so
                // callers always get a non-null Response.
                return (await Query<Response>(action, productId, hardwareId, key))?.FirstOrDefault() ?? new Response { status = "error", message = "No answer from the licence server" };
            }
            catch (Exception e)
            {
                // Network failures, timeouts and a body that is not a JSON list all land here and
                // become an error Response carrying the exception message.
                CrestronConsole.PrintLine($"LC Drivers - Licence server unreachable: {e.Message}");
                return new Response { status = "error", message = e.Message };
            }
        }

        /// <summary>
        /// True when the server reports the licence still active.
        /// </summary>
        public static async Task<bool> Checkin(bool nSet, string key, string hardwareId, string productId)
        {
            var result = await licencereq("status-check", key, productId, hardwareId);
            // Both conditions must hold; the error Response from a failed request has status
            // "error", so any failure gives false.
            return result.status == "success" && result.licence_status == "active";
        }

        /// <summary>
        /// A deterministic one-way hash of the input: variant 1 site, 2 perpetual, 3 offline key.
        /// </summary>
        public static string Hash(string input, int variant)
        {
            using (var sha = SHA256.Create())
            {
                // The variant and a "|" go before the input, so the same input gives different
                // hashes per variant, e.g. input "abc" with variant 2 hashes the text "2|abc".
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes($"{variant}|{input}"));
                // BitConverter writes each of the 32 digest bytes as two uppercase hex digits
                // joined by dashes; after removing the dashes, the first 32 characters are kept,
                // which is the first 16 bytes.
                return BitConverter.ToString(bytes).Replace("-", "").Substring(0, 32);
            }
        }

        public static async Task<VersionMessage> GetAllVersionInfo(string productId)
        {
            try
            {
                // null when the server is unreachable, answers a non-2xx status or returns an
                // empty list.
                return (await Query<VersionMessage>("version", productId))?.FirstOrDefault();
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine($"LC Drivers - Version server unreachable: {e.Message}");
                return null;
            }
        }

        /// <summary>
        /// The latest published version; throws when the server gives none.
        /// </summary>
        public static async Task<Version> GetVersion(string productId)
        {
            var info = await GetAllVersionInfo(productId);
            if (info?.version == null) throw new InvalidOperationException($"No version published for {productId}");
            // The Version constructor throws when the published text is not in dotted numeric
            // form, e.g. "1.2.3" parses while "v1.2" does not.
            return new Version(info.version);
        }
    }
}
