/*
 * Builds the login query string, percent-encoding each credential so characters such as '&' cannot
 * break the query.
 */
using System;
using RalvaRio.Util.Models;

namespace RalvaRio.ServiceImplementations.Queries
{
    public class AuthQuery : IQuery
    {
        public string UserName { get; set; }
        public string Password { get; set; }

        public string SSOToken { get; set; }

        public string BuildUrl()
        {
            return $"?userName={Encode(UserName)}&password={Encode(Password)}&FDAuthToken={Encode(SSOToken)}";
        }

        private static string Encode(string value)
        {
            // A null value becomes an empty parameter, for example "a&b" becomes "a%26b".
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }
    }
}
