/*
 * Keeps an in-memory list of session tokens behind one lock: a caller checks credentials with
 * Authenticate, issues a token with CreateToken, and BaseCoreRequestHandler later checks the
 * X-LC-Authorization header with VerifyToken. Tokens live for 30 minutes from creation and are not
 * extended on use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp.CrestronAuthentication;

namespace WelvoLio.Auth
{
    public static class TokenHandler
    {

        private static List<Token> tokens = new List<Token>();
        private static Object locker = new Object();

        public static bool Authenticate(string username, string password)
        {
            // A blank username or password is rejected before Crestron's user check runs.
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password) && Authentication.ValidateUserInformation(username, password).Authenticated)
                return true;
            return false;

        }

        public static Token CreateToken()
        {
            Token token = new Token()
            {
                Value = Guid.NewGuid().ToString(),
                ExpiryTime = DateTimeOffset.Now.AddMinutes(30)
            };

            lock (locker)
            {
                // Expired tokens are pruned only when a new one is created; until then VerifyToken
                // still rejects them by comparing the expiry time.
                var expired = tokens.Where(x => x.ExpiryTime <= DateTimeOffset.Now).ToList();
                expired.ForEach(x => tokens.Remove(x));
                tokens.Add(token);
            }          

            return token;
        }

        public static bool VerifyToken(string token)
        {
            lock (locker)
            {
                if (tokens.Any(x => x.Value == token && x.ExpiryTime > DateTimeOffset.Now))
                    return true;
            }

            return false;
        }
    }

    public class Token
    {
        public string Value { get; set; }
        public DateTimeOffset ExpiryTime { get; set; }
    }
}
