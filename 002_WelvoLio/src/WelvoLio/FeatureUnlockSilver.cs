/*
 * Handles the POST route that unlocks every feature in a FeatureCollection with one silver key.
 * The request is refused while the driver is unlicensed or in demo. Otherwise it calls
 * TryUnlockSilver, which blocks on the licence request, and returns that FeatureLicenceResponse
 * with a status matching its Success flag.
 */
using System;
using System.Text;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;

namespace WelvoLio;

class FeatureUnlockSilver : ConfigApiBaseHandler
{
    /// <summary>
    /// The FeatureCollection constructor registers one instance per collection, on
    /// config/features/unlock/silver.
    /// </summary>
    public FeatureUnlockSilver(FeatureCollection featurecollection, LcBaseExtension driver, ILCLicence licence,
        string cwspath, string cwshint, Controller controller, AuthenticationPolicy policy = null)
        : base(driver, cwspath, cwshint, controller, policy)
    {
        LcBaseExtensionDriver = driver;
        FeatureCollection = featurecollection;
        DriverLicence = licence;
    }

    public LcBaseExtension LcBaseExtensionDriver { get; set; }
    public FeatureCollection FeatureCollection { get; set; }
    public ILCLicence DriverLicence { get; set; }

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
                    // Runs synchronously inside the request. If TryUnlockSilver hits an exception
                    // internally, the response still arrives with Success false and the message
                    // "Feature Not Found", sent with fail status.
                    var result = FeatureCollection.TryUnlockSilver(licenceKeyJson.LicenceKey, DriverLicence.LicenceKey);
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
