namespace WelvoLio
{
    /// <summary>
    /// Provices access to the properties associated with a basic authenication system.
    /// </summary>
    public interface IBasicAuth : IAuth
    {
        string Username { get; set; }
        string Password { get; set; }
    }
}
