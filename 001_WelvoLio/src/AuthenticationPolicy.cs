/*
 * Per-method flags: a true flag makes BaseCoreRequestHandler demand a valid token for that HTTP
 * method.
 */
namespace WelvoLio
{
    internal class AuthenticationPolicy
    {
        public bool Get { get; set; }
        public bool Post { get; set; }
        public bool Put { get; set; }
        public bool Delete { get; set; }
        public bool Patch { get; set; }

        public bool Options { get; set; }

    }
}
