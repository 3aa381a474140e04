/*
 * Enums for API call result and authentication method, with explicit numeric values.
 */
using System.Diagnostics.CodeAnalysis;

namespace WelvoLio
{
    enum Apistatus
    {
        success = 0,
        fail = 1,
        error = 2
    }

    public enum AuthType
    {
        BasicAuth = 0,
        OpenAuth = 1
    }
}
