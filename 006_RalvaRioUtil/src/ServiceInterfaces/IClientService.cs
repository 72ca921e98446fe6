/*
 * Session and HTTP contract that holds the shared HttpClient, the current environment with its
 * base URLs, and the signed-in user and premium flag. LoginAsync returns a User, and so do the
 * reauthorize, update, retrieve and Logout calls. AppEndpoint hands out typed endpoint services,
 * and the post helpers send raw requests that carry an optional auth header scheme and value.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IClientService
    {
        INavigationService NavigationService { get; }

        HttpClient httpClient { get; set; }

        Environments CurrentEnvironment { get; }

        string DefaultBaseUrl { get; set; }
        string CRMLoginBaseUrl { get; }
        string CRMLoginUrl { get; }
        string CRMBaseUrl { get; }
        string OnPointUrl { get; set; }
        string TextingUrl { get; }
        string QuoteNegotiationUrl { get; }

        User CurrentUser { get; }
        /// <summary>The signed-in user's server session, which the quote chat connection sends.</summary>
        string UserToken { get; }
        bool HasPremium { get; set; }
        bool IsLoggedInUserValid { get; }

        /// <summary>
        /// Returns an IEndpointService typed to T for the given endpoint path.
        /// </summary>
        IEndpointService<T> AppEndpoint<T>(string endPoint);
        /// <summary>
        /// Only username and password are required; every other parameter is optional, and token
        /// and company default to empty strings rather than null.
        /// </summary>
        Task<User> LoginAsync(string username, string password, bool rememberPassword = false,
            DateTime? rememberPasswordExpiration = null, string baseUrl = null, bool? hasPremium = null,
            ICommand retryCommand = null, string token = "", string company = "");
        Task<User> ReauthorizeUserAsync();
        Task<User> UpdateUserAsync();
        Task<User> RetrieveUserAsync();

        NotificationSubscriberRegistrationStates NotificationSubscriberRegistrationState { get; }

        Task<User> Logout(bool isManualLogout = false);
        /// <summary>
        /// PostAsync takes any object as content, while PostFormAsync takes a prebuilt string; both
        /// default the auth scheme and the auth value to null.
        /// </summary>
        Task<DefaultResponse<T>> PostAsync<T>(string url, object content, string authScheme = null, string authInfo = null) where T : class;
        Task<DefaultResponse<T>> PostFormAsync<T>(string url, string content, string authScheme = null, string authInfo = null) where T : class;
    }
}
