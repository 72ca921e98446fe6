/*
 * Signs a user in for the rules tests in one call. Set builds a User from an id, roles and
 * products, stores it where the test client service reads it, and has PermissionService build that
 * user's permissions before returning. Both services are registered in FreshIOC on each call. The
 * user is returned, so a test can change it further. ServiceHelperCollection supplies the xUnit
 * collection name the rule test classes share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using FreshMvvm;
using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xunit;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Tests.Core.Rules
{
    /// <summary>
    /// Signs a user in for the rules: the project's PermissionService builds the user's
    /// permissions, and the client service the rules read through ServiceHelper holds the user;
    /// what the rules log goes to the recording logger of the Util tests.
    /// </summary>
    public static class SignedInUser
    {
        public static User Set(int userId, IEnumerable<string> roles = null, IEnumerable<string> products = null)
        {
            // Initialising the shared test platform here lets a rules test run on its own, without
            // another test having set it up first.
            RalvaRio.Tests.Util.FormsTestPlatform.Init();
            FreshIOC.Container.Register<IPermissionService, PermissionService>();
            FreshIOC.Container.Register<IClientService, SignedInClientService>();

            // Null roles or products become empty lists, so the permissions are built from empty
            // collections rather than nulls.
            var user = new User
            {
                CurrentUserId = userId,
                ImpersonatedUser = new UserRoles { Roles = roles?.ToList() ?? new List<string>() },
                ImpersonatedCompany = new Company { Products = products?.ToList() ?? new List<string>() },
            };
            SignedInClientService.User = user;
            // Wait blocks until the asynchronous build finishes, so permissions are ready when Set
            // returns; a failure comes out as an AggregateException.
            ServiceHelper.PermissionService.BuildPermissions(user).Wait();
            // Tests change the returned user after the build, for example its company options or
            // departments, and see rules that read the user at call time follow the change.
            return user;
        }

        /// <summary>Test double of IClientService: only the signed-in user is read by the rules.</summary>
        private class SignedInClientService : IClientService
        {
            /// <summary>
            /// The field is static because the container is given the type and constructs
            /// SignedInClientService itself, so Set has no instance to hand the user to.
            /// </summary>
            public static User User;

            /// <summary>
            /// Every instance reads the same static user, so the user Set stored is current
            /// whichever instance the rules get.
            /// </summary>
            public User CurrentUser => User;
            public bool HasPremium { get; set; }

            /// <summary>
            /// The remaining members throw NotSupportedException, so a rule that reaches one makes
            /// its test fail at once rather than read a default.
            /// </summary>
            public INavigationService NavigationService => throw new NotSupportedException();
            public HttpClient httpClient { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public Environments CurrentEnvironment => throw new NotSupportedException();
            public string DefaultBaseUrl { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public string CRMLoginBaseUrl => throw new NotSupportedException();
            public string CRMLoginUrl => throw new NotSupportedException();
            public string CRMBaseUrl => throw new NotSupportedException();
            public string OnPointUrl { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public string TextingUrl => throw new NotSupportedException();
            public string QuoteNegotiationUrl => throw new NotSupportedException();
            public string UserToken => throw new NotSupportedException();
            public bool IsLoggedInUserValid => throw new NotSupportedException();
            public NotificationSubscriberRegistrationStates NotificationSubscriberRegistrationState => throw new NotSupportedException();
            public IEndpointService<T> AppEndpoint<T>(string endPoint) => throw new NotSupportedException();
            public Task<User> LoginAsync(string username, string password, bool rememberPassword = false, DateTime? rememberPasswordExpiration = null, string baseUrl = null, bool? hasPremium = null, ICommand retryCommand = null, string token = "", string company = "") => throw new NotSupportedException();
            public Task<User> ReauthorizeUserAsync() => throw new NotSupportedException();
            public Task<User> UpdateUserAsync() => throw new NotSupportedException();
            public Task<User> RetrieveUserAsync() => throw new NotSupportedException();
            public Task<User> Logout(bool isManualLogout = false) => throw new NotSupportedException();
            public Task<DefaultResponse<T>> PostAsync<T>(string url, object content, string authScheme = null, string authInfo = null) where T : class => throw new NotSupportedException();
            public Task<DefaultResponse<T>> PostFormAsync<T>(string url, string content, string authScheme = null, string authInfo = null) where T : class => throw new NotSupportedException();
        }
    }

    /// <summary>The rules read services from the one shared container, so their tests run one at a time.</summary>
    [CollectionDefinition(Name)]
    public class ServiceHelperCollection
    {
        /// <summary>
        /// Each [Collection] attribute names this string, and xUnit runs test classes that share a
        /// collection one after another.
        /// </summary>
        public const string Name = "ServiceHelper";
    }
}
