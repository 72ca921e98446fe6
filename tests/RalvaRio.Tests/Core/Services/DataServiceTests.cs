/*
 * Tests DataService's static reads against an in-process HttpMessageHandler that counts requests,
 * with ServiceFake answering the services DataService resolves. The constructor clears the shared
 * fake handlers and offers an HttpClient over that handler under the name "httpClient". It makes a
 * sign-in count itself and turn the server back to OK, and swaps DataService's static client
 * service for a fresh fake that Dispose puts back. Cached reads also refresh in the background, so
 * tests wait for the expected request count before ending, keeping a late read off the next test's
 * server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <summary>
    /// Sharing the collection named after ServiceFake keeps these tests from running in parallel
    /// with the other classes that clear and fill its static Handlers.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class DataServiceTests : IDisposable
    {
        static readonly FieldInfo clientServiceField = typeof(DataService).GetField("ClientService", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly FieldInfo backgroundUpdatesField = typeof(DataService).GetField("backgroundUpdates", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object previousClientService;
        /// <summary>Answers each request with the server's current reply and counts them.</summary>
        class Server : HttpMessageHandler
        {
            /// <summary>
            /// A function rather than a value, so a test can change the reply between requests.
            /// </summary>
            public Func<HttpStatusCode> Status = () => HttpStatusCode.OK;
            public bool Authenticated;
            public int Requests;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Interlocked, since background refreshes may send while the test's own reads do.
                Interlocked.Increment(ref Requests);
                // The body is the same Heartbeat-shaped JSON whatever the endpoint or status, e.g.
                // {"IsAuthenticated":false} while Authenticated is false.
                return Task.FromResult(new HttpResponseMessage(Status()) { Content = new StringContent("{\"IsAuthenticated\":" + (Authenticated ? "true" : "false") + "}") });
            }
        }

        readonly Server server = new Server();
        int reauthorizations;

        public DataServiceTests()
        {
            // Handlers is static and outlives each test, so a handler such as the list test's
            // CurrentUser would otherwise reach the next one.
            ServiceFake.Handlers.Clear();
            // The trailing slash keeps relative endpoints like "Heartbeat/..." under api/ instead
            // of replacing its last segment.
            var httpClient = new HttpClient(server) { BaseAddress = new Uri("http://127.0.0.1/alnovia/api/") };
            ServiceFake.Handlers["httpClient"] = args => httpClient;
            // A sign-in counts itself and turns the server back to OK, so the retried request
            // succeeds.
            ServiceFake.Handlers["ReauthorizeUserAsync"] = args =>
            {
                reauthorizations++;
                server.Status = () => HttpStatusCode.OK;
                return Task.FromResult(new User { IsAuthorized = true });
            };
            // A fake goes in only where no other test class has registered one, leaving theirs in
            // place.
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
            // A fresh Guid per test keeps the key unique in the local machine cache, which is not
            // cleared between tests.
            string endpoint = "Heartbeat/" + Guid.NewGuid();
            await BlobCache.LocalMachine.InsertObject(endpoint, new Heartbeat { IsAuthenticated = true });

            // Without requiresCurrent the cached true beats the server's false; with it, the
            // network's false wins.
            Assert.True((await DataService.GetObjectAsync<Heartbeat>(endpoint)).IsAuthenticated);
            Assert.False((await DataService.GetObjectAsync<Heartbeat>(endpoint, requiresCurrent: true)).IsAuthenticated);
            // Two requests: the required read, and the background refresh that the cached read
            // started.
            await BackgroundReadReached(2);
        }

        [Fact]
        public async Task A_missing_object_comes_from_the_network_and_is_cached()
        {
            string endpoint = "Heartbeat/" + Guid.NewGuid();
            server.Authenticated = true;

            Assert.True((await DataService.GetObjectAsync<Heartbeat>(endpoint)).IsAuthenticated);
            // Up to 50 tries 20 ms apart, about a second, since the object is cached only after
            // GetObjectAsync has answered.
            for (int wait = 0; wait < 50; wait++)
            {
                try
                {
                    // Akavache's GetObject throws KeyNotFoundException until the key is written,
                    // which the catch turns into another wait.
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

            // Trace: request 1 gets 401, the sign-in handler runs once and sets OK, and request 2
            // returns IsAuthenticated true, giving 1 sign-in and 2 requests.
            Assert.True((await DataService.GetObjectAsync<Heartbeat>("Heartbeat/" + Guid.NewGuid(), requiresCurrent: true)).IsAuthenticated);
            Assert.Equal(1, reauthorizations);
            Assert.Equal(2, server.Requests);

            server.Status = () => HttpStatusCode.Unauthorized;
            // Now the sign-in fails and leaves the status at 401, so the read yields null.
            ServiceFake.Handlers["ReauthorizeUserAsync"] = args => Task.FromResult(new User { IsAuthorized = false });
            Assert.Null(await DataService.GetObjectAsync<Heartbeat>("Heartbeat/" + Guid.NewGuid(), requiresCurrent: true));
        }

        public class CachedRow
        {
            public long id { get; set; }
        }

        [Fact]
        public async Task A_cached_list_holds_only_the_current_companys_items()
        {
            var user = new User { CurrentCompanyId = 1, CurrentChildCompanyId = 2 };
            ServiceFake.Handlers["CurrentUser"] = args => user;
            // Each item is cached under its company's key and its id: company 1/2's row 7, company 3/2's row 8.
            await BlobCache.LocalMachine.InsertObject("127", new CachedRow { id = 7 });
            await BlobCache.LocalMachine.InsertObject("328", new CachedRow { id = 8 });
            // Switched after the inserts, so the read filters by the company current at read time:
            // only key "328" matches company 3/2.
            user.CurrentCompanyId = 3;

            Assert.Equal(new long[] { 8 }, (await DataService.GetListAsync<CachedRow>("CachedRows")).Select(row => row.id));
            await BackgroundReadReached(1);
        }

        // A request with an update interval polls its endpoint from then on; a repeated request replaces that loop
        // instead of adding one (three loops would read about 15 times a second).
        [Fact]
        public async Task A_repeated_request_with_an_update_interval_keeps_one_loop_polling()
        {
            string endpoint = "Heartbeat/" + Guid.NewGuid();
            server.Authenticated = true;
            try
            {
                // Each of the three requiresCurrent reads sends a request of its own before the
                // baseline is taken.
                for (int request = 0; request < 3; request++)
                    await DataService.GetObjectAsync<Heartbeat>(endpoint, requiresCurrent: true, updateTime: 200);
                // The 300 ms lets those reads settle before the baseline count.
                await Task.Delay(300);
                int before = server.Requests;
                await Task.Delay(1000);
                // One loop at 200 ms reads about 1000 / 200 = 5 times in the second; 1 to 8 leaves
                // room for timing, while three loops' 15 falls outside.
                Assert.InRange(server.Requests - before, 1, 8);
            }
            finally
            {
                // Every loop ends after its current pass, before the next test's server stands in.
                ((List<Guid>)backgroundUpdatesField.GetValue(null)).Clear();
                // 500 ms covers more than two 200 ms passes, so every loop has seen the cleared
                // list.
                await Task.Delay(500);
            }
        }

        /// <summary>A cached answer is refreshed from the network in the background: the test ends once that read has reached
        /// its own server, so that it isn't counted by the next test's.</summary>
        async Task BackgroundReadReached(int requests)
        {
            // Polls up to 50 times 20 ms apart, about a second, and returns without failing if the
            // count isn't reached; the test's asserts have already run.
            for (int wait = 0; wait < 50 && server.Requests < requests; wait++)
            {
                await Task.Delay(20);
            }
        }
    }
}
