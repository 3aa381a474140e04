/*
 * Answers GET on the features route with the whole feature dictionary, keyed by feature SKU, as
 * the data of a success response.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelvoLio;

class FeatureHandler : ConfigApiBaseHandler
{
    public FeatureHandler(Dictionary<string, LCFeature> features, LcBaseExtension driver, string cwspath, string cwshint,
        Controller controller, AuthenticationPolicy policy = null) : base(driver,
        cwspath, cwshint, controller, policy)
    {
        LcBaseExtensionDriver = driver;
        // Keeps the dictionary object it was given, so features created on the collection after
        // this handler exists still appear in responses.
        Features = features;
    }

    public LcBaseExtension LcBaseExtensionDriver { get; set; }

    public Dictionary<string, LCFeature> Features { get; set; }

    protected override void Get()
    {
        Response.StatusCode = 200;
        Response.ContentType = "application/json";
        Response.Write(
            JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = Features },
                Formatting.Indented), true);
    }
}
