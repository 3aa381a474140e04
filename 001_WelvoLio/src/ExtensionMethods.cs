/*
 * Adds an emptiness test for Json.NET tokens.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace WelvoLio
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Counts as empty: a null reference, an empty array or object, an empty string, or a JSON
        /// null. For example, " " (a space), 0 and false are not empty.
        /// </summary>
        public static bool IsNullOrEmpty(this JToken token)
        {
            return (token == null) ||
                   (token.Type == JTokenType.Array && !token.HasValues) ||
                   (token.Type == JTokenType.Object && !token.HasValues) ||
                   (token.Type == JTokenType.String && token.ToString() == string.Empty) ||
                   (token.Type == JTokenType.Null);
        }
    }
}
