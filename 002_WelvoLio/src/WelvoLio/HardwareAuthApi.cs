/*
 * Registers the hardware-auth endpoints a driver supports, chosen from the interfaces it
 * implements. For IOpenAuth it registers the OpenAuth handler at "HardwareAuth" and the disconnect
 * handler at "HardwareAuth/Disconnect", both with a policy of Put = true. For IBasicAuth it
 * registers the BasicAuth handler at "HardwareAuth" with no policy. The two response classes are
 * the JSON shapes those handlers return.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class HardwareAuthApi
    {
        internal Controller cwsController;

        public IWelvoLio Driver { get; set; }

        public HardwareAuthApi(Controller controller, IWelvoLio driver)
        {
            this.cwsController = controller;
            this.Driver = driver;

            // GetInterfaces includes interfaces inherited through base types. The checks compare
            // exact interface types.
            var baseInterfaces = Driver.GetType().GetInterfaces();
            if (baseInterfaces.Any(x => x == typeof(IOpenAuth)))
            {
                cwsController.RegisterHandler(new GenericAuthHandler<IOpenAuth, OAuthResponse>(Driver, "HardwareAuth", "OpenAuth", controller, new AuthenticationPolicy
                {
                    Put = true
                }));

                cwsController.RegisterHandler(new DisconnectHandler(Driver, "HardwareAuth/Disconnect", "OpenAuthDisconnect", controller,new AuthenticationPolicy
                {
                    Put = true
                }));
            }
            // This uses the same "HardwareAuth" path as OpenAuth. A driver implementing both gets
            // two registrations there, and which one serves the path depends on how the Controller
            // treats a repeated path.
            if (baseInterfaces.Any(x => x == typeof(IBasicAuth)))
                cwsController.RegisterHandler(new GenericAuthHandler<IBasicAuth, BasicAuthResponse>(Driver, "HardwareAuth", "BasicAuth", controller));
        }
        public void AddAPIRoutes(HardwareAuthApiBaseHandler handler)
        {
            cwsController.RegisterHandler(handler);
        }

    }

    /// <summary>
    /// AuthType is a getter-only property serialized as an enum name. Json.NET skips it when
    /// deserializing a request body.
    /// </summary>
    public class BasicAuthResponse : IBasicAuth, IAuth
    {
        [JsonProperty("AuthType")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AuthType Type => AuthType.BasicAuth;
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// The OpenAuth shape. GET fills it from the driver, and PATCH reads it from the request body.
    /// </summary>
    public class OAuthResponse : IOpenAuth, IAuth
    {
        [JsonProperty("AuthType")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AuthType Type => AuthType.OpenAuth;
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string QueryParams { get; set; }
        public string Code { get; set; }
        public string APIroot { get; set; }
        public string AuthUrl { get; set; }
        public string ExchangeUrl { get; set; }
        public bool ReAuthRequired { get; set; }
        public string oAuthServiceName { get; set; }
    }
}
