/*
 * Defines the result type for feature unlock attempts and the POST handler that locks or unlinks a
 * single feature. The handler reads the request body and refuses while the driver is unlicensed or
 * in demo. Otherwise it calls the feature's Unlink and reports the outcome as a JSON response.
 */
using System;
using System.Text;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;

namespace WelvoLio;

/// <summary>
/// Holds a hash, a success flag and a message. FeatureCollection.TryUnlockSilver fills Success and
/// message, and the unlock handlers send the whole object as response data.
/// </summary>
public class FeatureLicenceResponse
{
    public string Hash { get; set; }
    public bool Success { get; set; }
    public string message { get; set; }
}

class FeatureUnlink : ConfigApiBaseHandler
{
    public FeatureUnlink(LCFeature feature, LcBaseExtension driver, ILCLicence licence, string cwspath, string cwshint,
        Controller controller, AuthenticationPolicy policy = null) : base(driver,
        cwspath, cwshint, controller, policy)
    {
        LcBaseExtensionDriver = driver;
        Feature = feature;
        DriverLicence = licence;
    }

    public LcBaseExtension LcBaseExtensionDriver { get; set; }
    public ILCLicence DriverLicence { get; set; }
    public LCFeature Feature { get; set; }

    protected override void Post()
    {
        // Requests without route data get no response written.
        if (Request.RouteData != null)
        {
            try
            {
                string body;
                using (var stream = Request.InputStream)
                {
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                }

                JsonConvert.DeserializeObject<LicenceKeyJson>(body);
                // Unlicensed drivers and drivers in demo mode are both refused.
                if (!DriverLicence.Iset || DriverLicence.DemoActive)
                {
                    Response.Write(
                        JsonConvert.SerializeObject(
                            new LicenceKeyResponse
                            {
                                Status = Apistatus.fail,
                                Data = "Driver is Not Licenced apply licence before Locking features"
                            }, Formatting.Indented), true);
                }
                else
                {
                    // On success the full result object is returned as data, and on failure only
                    // its UserMessage.
                    var result = Feature.Unlink(null);
                    if (result.ResultCode == OperationResultCode.Success)
                        Response.Write(
                            JsonConvert.SerializeObject(
                                new LicenceKeyResponse { Status = Apistatus.success, Data = result },
                                Formatting.Indented), true);
                    else
                        Response.Write(
                            JsonConvert.SerializeObject(
                                new LicenceKeyResponse { Status = Apistatus.fail, Data = result.UserMessage },
                                Formatting.Indented), true);
                }
            }
            catch (JsonSerializationException e)
            {
                HandleFail($"Error in Data Submitted : {e}");
            }
            catch (Exception e)
            {
                // General errors are reported through HandleError with status 200.
                HandleError(200, "error Processing Request", e.Message);
            }
        }
    }
}
