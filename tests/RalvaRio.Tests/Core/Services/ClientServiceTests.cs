/*
 * Runs ClientService logins against an in-process HttpMessageHandler instead of a network, with
 * the app services it needs faked. Create builds the service, and Serve points its HttpClient and
 * private Auth endpoint at the shared AuthServer. Tests call Serve again after a step that logs
 * out. The SaveLoggedInUser and ClearLoginCredentials handlers record saved users and count
 * credential clears, and the server counts requests. Each test then checks what was stored,
 * cleared and sent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalvaRio.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Services
{
    [Collection(nameof(ServiceFake))]
    public class ClientServiceTests
    {
        /// <summary>Answers POST Auth with the status and user set, and counts the posts.</summary>
        class AuthServer : HttpMessageHandler
        {
            public HttpStatusCode Status = HttpStatusCode.OK;
            public AuthStatus AuthStatus = AuthStatus.Authorized;
            public int Posts;

            /// <summary>
            /// Answers every request alike, whatever its method or path. IsAuthorized is true only
            /// when AuthStatus is Authorized.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Interlocked keeps the count exact even if requests run on different threads.
                Interlocked.Increment(ref Posts);
                var user = new User
                {
                    AuthStatus = AuthStatus,
                    IsAuthorized = AuthStatus == AuthStatus.Authorized,
                    OriginalUser = new UserRoles { id = 3, Departments = new List<Departments>() },
                    ImpersonatedUser = new UserRoles { id = 3, Departments = new List<Departments>() },
                    ImpersonatedCompany = new Company { Products = new List<string>() },
                };
                return Task.FromResult(new HttpResponseMessage(Status) { Content = new StringContent(JsonConvert.SerializeObject(user)) });
            }
        }

        /// <summary>
        /// A no-op device orientation for DependencyService; NavigationServiceTests registers it
        /// too.
        /// </summary>
        public class Orientation : IDeviceOrientation
        {
            public DeviceOrientations GetDeviceOrientation() => default;
            public void SetDeviceOrientation(DeviceOrientations orientation) { }
            public void ResetDeviceOrientation() { }
        }

        readonly AuthServer server = new AuthServer();
        readonly List<User> savedUsers = new List<User>();
        int credentialClears;

        ClientService Create()
        {
            FormsTestPlatform.Init();
            DependencyService.Register<IDeviceOrientation, Orientation>();
            ServiceFake.Handlers.Clear();
            ServiceFake.Handlers["SaveLoggedInUser"] = args => { savedUsers.Add((User)args[0]); return null; };
            ServiceFake.Handlers["ClearLoginCredentials"] = args => { credentialClears++; return null; };
            // Amplitude is registered in the container only if no earlier test did so.
            ServiceFake.RegisterUnlessResolvable<IAmplitudeService>();

            var clientService = new ClientService(ServiceFake.Create<IAppService>(), ServiceFake.Create<IPermissionService>(), ServiceFake.Create<ISecurityService>(),
                ServiceFake.Create<IPushNotificationService>(), ServiceFake.Create<IPersistenceService>(), ServiceFake.Create<INavigationService>(), FormsTestPlatform.Logger);
            return Serve(clientService);
        }

        /// <summary>Points the client service's Auth endpoint at the test's server (a logout points it back at the default address).</summary>
        ClientService Serve(ClientService clientService)
        {
            // Every request goes to server; the base address only forms the request URIs.
            clientService.httpClient = new HttpClient(server) { BaseAddress = new Uri("http://127.0.0.1/alnovia/api/") };
            // authEndpoint is private, so reflection replaces it with an Auth endpoint made by
            // AppEndpoint after the client is swapped.
            typeof(ClientService).GetField("authEndpoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(clientService, clientService.AppEndpoint<User>("Auth"));
            return clientService;
        }

        [Fact]
        public async Task A_remembered_login_keeps_the_password_a_refused_one_logs_out_and_a_failed_one_gives_no_user()
        {
            var clientService = Create();

            // A remembered login saves the user together with the password.
            Assert.True((await clientService.LoginAsync("sam", "secret", rememberPassword: true)).IsAuthorized);
            Assert.Equal("secret", savedUsers[0].Password);

            await clientService.LoginAsync("sam", "secret");
            // Without rememberPassword, the second saved user has an empty password.
            Assert.Empty(savedUsers[1].Password);

            int clearsBefore = credentialClears;
            // A locked user is not authorized: the credentials are cleared once and no third user
            // is saved.
            server.AuthStatus = AuthStatus.UserLocked;
            Assert.False((await clientService.LoginAsync("sam", "secret", rememberPassword: true)).IsAuthorized);
            Assert.Equal(clearsBefore + 1, credentialClears);
            Assert.Equal(2, savedUsers.Count);

            // On a server error the returned user has an empty UserName. Serve runs again because
            // the locked login logged out, and this is the fourth request in all.
            server.Status = HttpStatusCode.InternalServerError;
            Assert.Empty((await Serve(clientService).LoginAsync("sam", "wrong")).UserName);
            Assert.Equal(4, server.Posts);
        }

        [Fact]
        public async Task Reauthorizing_logs_in_again_with_the_stored_password_and_without_one_logs_out()
        {
            var clientService = Create();
            int clearsBefore = credentialClears;

            // With no stored password, reauthorizing returns null, sends no request and clears the
            // credentials.
            Assert.Null(await clientService.ReauthorizeUserAsync());
            Assert.Equal(0, server.Posts);
            Assert.Equal(clearsBefore + 1, credentialClears);

            // Serve again after that logout. The remembered password is what the second request,
            // the reauthorization, logs in with.
            await Serve(clientService).LoginAsync("sam", "secret", rememberPassword: true);
            Assert.True((await clientService.ReauthorizeUserAsync()).IsAuthorized);
            Assert.Equal(2, server.Posts);
        }

        [Fact]
        public async Task Only_an_authorized_login_is_announced_as_successful()
        {
            var clientService = Create();
            var events = new List<AppEventMessage.EventTypes>();
            // The test instance is the subscriber, and the finally block removes it whatever the
            // assertions do.
            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", message => events.Add(message.AppEvent));
            try
            {
                // A locked login must not announce AuthSuccessful.
                server.AuthStatus = AuthStatus.UserLocked;
                await clientService.LoginAsync("sam", "secret");
                Assert.DoesNotContain(AppEventMessage.EventTypes.AuthSuccessful, events);

                server.AuthStatus = AuthStatus.Authorized;
                // Re-served after the locked login's logout; an authorized login adds
                // AuthSuccessful.
                await Serve(clientService).LoginAsync("sam", "secret");
                Assert.Contains(AppEventMessage.EventTypes.AuthSuccessful, events);
            }
            finally
            {
                MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");
            }
        }
    }
}
