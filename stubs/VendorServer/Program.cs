// Stand-in for the maker's licence and download server, on this machine only. It refuses every licence
// request (it never grants a licence), answers product versions from versions.json (or the file named by
// VENDOR_VERSIONS), and serves the web app's zip (a blank placeholder page with its version.json) and an
// LCCore.zip holding this build's LCCore.dll. Port: VENDOR_PORT (default 8090).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace VendorServer
{
    public static class Program
    {
        public static void Main()
        {
            var port = int.Parse(Environment.GetEnvironmentVariable("VENDOR_PORT") ?? "8090");
            Start(port, Environment.GetEnvironmentVariable("VENDOR_VERSIONS") ?? Path.Combine(AppContext.BaseDirectory, "versions.json"));
            Console.WriteLine($"[vendor] licence and download server stand-in on http://127.0.0.1:{port}/");
            Task.Delay(-1).Wait();
        }

        /// <summary>Serves on 127.0.0.1 at the port until the process ends.</summary>
        public static HttpListener Start(int port, string versionsFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    try { Answer(context, versionsFile); }
                    catch (Exception e) { Console.Error.WriteLine($"[vendor] {e.Message}"); }
                    finally { context.Response.Close(); }
                }
            });
            return listener;
        }

        private static void Answer(HttpListenerContext context, string versionsFile)
        {
            var path = context.Request.Url.AbsolutePath;
            var versions = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(versionsFile));
            byte[] body;
            if (path.EndsWith("/LCCore.zip"))
                body = Zip(("LCCore.dll", File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "LCCore.dll"))));
            else if (path.EndsWith(".zip") && path.Contains("LcdWebApp"))
                body = Zip(("index.html", Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><title>LCD</title></head><body></body></html>")),
                           ("version.json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { version = versions["LCDWEBAPP"] }))));
            else if (path == "/" && context.Request.QueryString["woo_sl_action"] == "version")
            {
                var product = context.Request.QueryString["product_unique_id"] ?? "";
                var list = versions.TryGetValue(product, out var version)
                    ? new object[] { new { version, last_updated = File.GetLastWriteTime(versionsFile).ToString("O") } }
                    : new object[0];
                body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list));
            }
            else if (path == "/" && context.Request.QueryString["woo_sl_action"] != null)
            {
                // activate, deactivate and status-check: always refused.
                var refusal = new { status = "error", status_code = "e002", message = "Licence key is not valid for this product", licence_status = "invalid" };
                body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new[] { refusal }));
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private static byte[] Zip(params (string Name, byte[] Data)[] entries)
        {
            using (var memory = new MemoryStream())
            {
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create))
                    foreach (var (name, data) in entries)
                        using (var stream = archive.CreateEntry(name).Open())
                            stream.Write(data, 0, data.Length);
                return memory.ToArray();
            }
        }
    }
}
