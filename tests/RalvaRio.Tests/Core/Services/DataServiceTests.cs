using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Akavache;
using RalvaRio.Core.Models;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xunit;

namespace RalvaRio.Tests.Core.Services
{
    [Collection(nameof(ServiceFake))]
    public class DataServiceTests : IDisposable
    {
        static readonly FieldInfo clientServiceField = typeof(DataService).GetField("ClientService", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object previousClientService;
        /// <summary>Answers each request with the server's current reply and counts them.</summary>
        class Server : HttpMessageHandler
        {
            public Func<HttpStatusCode> Status = () => HttpStatusCode.OK;
            public bool Authenticated;
            public int Requests;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Interlocked.Increment(ref Requests);
                return Task.FromResult(new HttpResponseMessage(Status()) { Content = new StringContent("{\"IsAuthenticated\":" + (Authenticated ? "true" : "false") + "}") });
            }
        }

        readonly Server server = new Server();
        int reauthorizations;

        public DataServiceTests()
        {
            ServiceFake.Handlers.Clear();
            var httpClient = new HttpClient(server) { BaseAddress = new Uri("http://127.0.0.1/alnovia/api/") };
            ServiceFake.Handlers["httpClient"] = args => httpClient;
            ServiceFake.Handlers["ReauthorizeUserAsync"] = args =>
            {
                reauthorizations++;
                server.Status = () => HttpStatusCode.OK;
                return Task.FromResult(new User { IsAuthorized = true });
            };
            ServiceFake.RegisterUnlessResolvable<IClientService>();
            ServiceFake.RegisterUnlessResolvable<INavigationService>();
            ServiceFake.RegisterUnlessResolvable<ILoggingService>();
            // DataService keeps the client service it resolved first: the test's stands in for it
            // until the test ends.
            previousClientService = clientServiceField.GetValue(null);
            clientServiceField.SetValue(null, ServiceFake.Create<IClientService>());
        }

        public void Dispose() => clientServiceField.SetValue(null, previousClientService);

        [Fact]
        public async Task A_cached_object_is_returned_unless_the_current_one_is_required()
        {
            string endpoint = "Heartbeat/" + Guid.NewGuid();
            await BlobCache.LocalMachine.InsertObject(endpoint, new Heartbeat { IsAuthenticated = true });

            Assert.True((await DataService.GetObjectAsync<Heartbeat>(endpoint)).IsAuthenticated);
            Assert.False((await DataService.GetObjectAsync<Heartbeat>(endpoint, requiresCurrent: true)).IsAuthenticated);
        }

        [Fact]
        public async Task A_missing_object_comes_from_the_network_and_is_cached()
        {
            string endpoint = "Heartbeat/" + Guid.NewGuid();
            server.Authenticated = true;

            Assert.True((await DataService.GetObjectAsync<Heartbeat>(endpoint)).IsAuthenticated);
            for (int wait = 0; wait < 50; wait++)
            {
                try
                {
                    Assert.True((await BlobCache.LocalMachine.GetObject<Heartbeat>(endpoint)).IsAuthenticated);
                    return;
                }
                catch (KeyNotFoundException)
                {
                    await Task.Delay(20);
                }
            }
            Assert.Fail("the network's object was not cached");
        }

        [Fact]
        public async Task An_unauthorized_read_signs_in_again_and_is_retried_once()
        {
            server.Status = () => HttpStatusCode.Unauthorized;
            server.Authenticated = true;

            Assert.True((await DataService.GetObjectAsync<Heartbeat>("Heartbeat/" + Guid.NewGuid(), requiresCurrent: true)).IsAuthenticated);
            Assert.Equal(1, reauthorizations);
            Assert.Equal(2, server.Requests);

            server.Status = () => HttpStatusCode.Unauthorized;
            ServiceFake.Handlers["ReauthorizeUserAsync"] = args => Task.FromResult(new User { IsAuthorized = false });
            Assert.Null(await DataService.GetObjectAsync<Heartbeat>("Heartbeat/" + Guid.NewGuid(), requiresCurrent: true));
        }
    }
}
