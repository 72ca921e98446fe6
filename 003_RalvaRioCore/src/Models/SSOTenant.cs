using System;
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The companies that sign in through their own identity provider, and the CRM's single sign-on
    /// pages that lead there.
    /// </summary>
    public static class SSOTenant
    {
        public static List<string> AllowedTenants { get; } = new List<string> { "braneren" };

        /// <summary>
        /// The sign-in page of the company; query carries the return address.
        /// </summary>
        public static string LoginUrl(string companyName, string query)
        {
            return $"{ServiceHelper.ClientService.DefaultBaseUrl}auth/sso/login/{Uri.EscapeDataString(companyName?.ToLower() ?? string.Empty)}{query}";
        }

        /// <summary>
        /// The sign-out page of the company; query carries the return address.
        /// </summary>
        public static string LogoutUrl(string companyName, string query)
        {
            return $"{ServiceHelper.ClientService.DefaultBaseUrl}auth/sso/logout/{Uri.EscapeDataString(companyName?.ToLower() ?? string.Empty)}{query}";
        }

        /// <summary>
        /// The authtoken parameter of the address the sign-in page returns to; null when absent.
        /// </summary>
        public static string GetAuthToken(string url)
        {
            var queryStart = url?.IndexOf('?') ?? -1;
            if (queryStart < 0)
                return null;

            foreach (var pair in url.Substring(queryStart + 1).Split('&'))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0].Equals("authtoken", StringComparison.OrdinalIgnoreCase))
                    return Uri.UnescapeDataString(parts[1]);
            }

            return null;
        }

        /// <summary>
        /// A single sign-on session is remembered as long as a password with biometrics.
        /// </summary>
        public static DateTime GetMaxTokenExpiration()
        {
            return DateTime.Now.Add(User.RememberPasswordExpirationInterval);
        }
    }
}
