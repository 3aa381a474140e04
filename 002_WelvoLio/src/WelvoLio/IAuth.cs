using System;

namespace WelvoLio
{
    /// <summary>
    /// Provides identification of the type of authentication to be used.
    /// </summary>
    public interface IAuth
    {
        AuthType Type { get; }
    }
}
