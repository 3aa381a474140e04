/*
 * Extends IAuth, so an implementer also reports an AuthType alongside its client credentials,
 * authorization code, URL strings, service name and re-authentication flag.
 */
namespace WelvoLio
{
    /// <summary>
    /// provides connection parameters for OpenAuth
    /// </summary>
    public interface IOpenAuth : IAuth
    {
        string ClientId { get; set; }
        string ClientSecret { get; set; }
        string QueryParams { get; set; }
        string Code { get; set; }
        string APIroot { get; set; }
        string AuthUrl { get; set; }
        string ExchangeUrl { get; set; }
        bool ReAuthRequired { get; set; }
        string oAuthServiceName { get; set; }
    }
}
