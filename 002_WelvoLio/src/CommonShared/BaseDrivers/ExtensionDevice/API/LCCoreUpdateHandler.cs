/*
 * Two web endpoints built on the config handler base: a GET that reports the latest available
 * LCCORE version, and a POST that installs the newest LCCore library and then reboots the control
 * system. The POST calls LCCoreUpdater.Update, which downloads and overwrites the installed
 * copies. It writes a success body and only then sends the reboot command. Both endpoints catch
 * any exception and pass it to HandleError with status code 200, so a failed update never reaches
 * the reboot.
 */
using System;
using LC;
using WelvoLio;
using Newtonsoft.Json;
using Crestron.SimplSharp;

namespace CommonShared.BaseDrivers.ExtensionDevice.API
{
    /// <summary>
    /// Read-only endpoint. The version object returned by LicenceTools is sent as its string form
    /// in the JSend "data" field.
    /// </summary>
    internal class LcCoreLatestVersionHandler : ConfigApiBaseHandler
    {
        internal LcCoreLatestVersionHandler(IWelvoLio driver, string cwsPath, string cwsHint, Controller controller = null, AuthenticationPolicy policy = null)
            : base(driver, cwsPath, cwsHint, controller, policy)
        {
        }
        protected override void Get()
        {
            try
            {
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                // The request thread blocks on .Result until the lookup finishes. A faulted lookup
                // throws an AggregateException, which the catch below turns into the error body.
                var latestAvailableVersion = LicenceTools.GetVersion("LCCORE").Result;
                Response.Write(JsonConvert.SerializeObject(
                    new JsendResponse
                    {
                        Status = Apistatus.success,
                        Data = latestAvailableVersion.ToString()
                    }, Formatting.Indented), true);
            }
            catch (Exception e)
            {
                HandleError(200, "error Processing Request", e.Message);
            }

        }
    }
    /// <summary>
    /// Update endpoint. Only POST is overridden here; other verbs fall through to the config base
    /// handler.
    /// </summary>
    internal class LcCoreUpdateHandler : ConfigApiBaseHandler
    {
        internal LcCoreUpdateHandler(IWelvoLio driver, string cwsPath, string cwsHint, Controller controller = null, AuthenticationPolicy policy = null)
            : base(driver, cwsPath, cwsHint, controller, policy)
        {
        }
        protected override void Post()
        {
            try
            {
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                // Update throws when the download, the unzip or the search for installed files
                // fails. Control then jumps to the catch, which skips both the success body and
                // the reboot.
                LCCoreUpdater.Update();
                Response.Write(JsonConvert.SerializeObject(
                                new JsendResponse
                                {
                                    Status = Apistatus.success,
                                    Data = "Successfully updated"
                                }, Formatting.Indented), true);
                string response = String.Empty;
                // The reboot is requested only after the success body is written. The console
                // command fills response with its reply text, which is then logged.
                CrestronConsole.SendControlSystemCommand("gracefulreboot", ref response);
                CrestronConsole.PrintLine("Rebooting System {0}", response);
            }
            catch (Exception e)
            {
                HandleError(200, "error Processing Request", e.Message);
            }

        }

    }
}
