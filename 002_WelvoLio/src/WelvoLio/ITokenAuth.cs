/*
 * Unlike IBasicAuth and IOpenAuth, this does not extend IAuth, so it carries no AuthType.
 */
namespace WelvoLio
{
    public interface ITokenAuth
    {
        string AuthToken { get; set; }
        string AuthKey { get; set; }
    }
}
