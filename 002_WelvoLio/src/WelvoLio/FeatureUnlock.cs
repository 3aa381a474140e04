/*
 * Handles POST requests that unlock one feature with its own key. The body is parsed as
 * LicenceKeyJson, and the request is refused while the driver is unlicensed or in demo. Otherwise
 * the feature key and the driver's licence key go to the feature's TryUnlock, and its result is
 * returned with a matching success or fail status.
 */
using System;
using System.Text;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;

namespace WelvoLio;

class FeatureUnlock : ConfigApiBaseHandler
{
    public FeatureUnlock(LCFeature feature, LcBaseExtension driver, ILCLicence licence, string cwspath, string cwshint,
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
        // Nothing is written when the request has no route data.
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

                // A JsonSerializationException here is answered by HandleFail. Any other exception
                // falls through to HandleError.
                var licenceKeyJson = JsonConvert.DeserializeObject<LicenceKeyJson>(body);
                if (!DriverLicence.Iset || DriverLicence.DemoActive)
                {
                    Response.Write(
                        JsonConvert.SerializeObject(
                            new LicenceKeyResponse
                            {
                                Status = Apistatus.fail,
                                Data = "Driver is Not Licenced apply licence before Unlocking features"
                            }, Formatting.Indented), true);
                }
                else
                {
                    // Both keys are passed on. The response status follows result.Success, and the
                    // whole result is sent as data.
                    var result = Feature.TryUnlock(licenceKeyJson.LicenceKey, DriverLicence.LicenceKey);
                    Response.Write(
                        JsonConvert.SerializeObject(
                            new LicenceKeyResponse
                            {
                                Status = result.Success ? Apistatus.success : Apistatus.fail,
                                Data = result
                            }, Formatting.Indented), true);
                }
            }
            catch (JsonSerializationException e)
            {
                HandleFail($"Error in Data Submitted : {e}");
            }
            catch (Exception e)
            {
                HandleError(200, "error Processing Request", e.Message);
            }
        }
    }
}
