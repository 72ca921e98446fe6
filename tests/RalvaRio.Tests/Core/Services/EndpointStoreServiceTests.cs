/*
 * Checks that EndpointStoreService keeps answers per controller and query, so a repeated GET is
 * served from its store. It also checks how posting, failed requests and flushing change that
 * store. Every endpoint request goes to one fake whose GetAsync and PostAsync handlers log the
 * request and answer with serverAnswer, or with a failed response when it is null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.Queries;
using RalvaRio.Util.ServiceInterfaces;
using Xunit;

namespace RalvaRio.Tests.Core.Services
{
    [Collection(nameof(ServiceFake))]
    public class EndpointStoreServiceTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so requests and serverAnswer start fresh every
        /// time.
        /// </summary>
        readonly List<string> requests = new List<string>();
        readonly EndpointStoreService store;
        string serverAnswer = "first";

        public EndpointStoreServiceTests()
        {
            ServiceFake.Handlers.Clear();
            IEndpointService<string> endpoint = ServiceFake.Create<IEndpointService<string>>();
            // One fake serves every controller name, so Customers and Vehicles differ only in the
            // store's keys.
            ServiceFake.Handlers["AppEndpoint"] = args => endpoint;
            // The logged text holds the query's URL, so pages with different skip values log
            // differently.
            ServiceFake.Handlers["GetAsync"] = args => Answer("GET " + ((IQuery)args[0]).BuildUrl());
            ServiceFake.Handlers["PostAsync"] = args => Answer("POST " + args[0]);
            store = new EndpointStoreService(ServiceFake.Create<IClientService>(), ServiceFake.Create<ILoggingService>());
        }

        Task<DefaultResponse<string>> Answer(string request)
        {
            requests.Add(request);
            return Task.FromResult(serverAnswer == null
                ? new DefaultResponse<string> { RequestFailed = true }
                : new DefaultResponse<string> { Result = serverAnswer, Success = true });
        }

        /// <summary>
        /// Pages of ten that differ only in skip, such as skip 0 and skip 10, are separate store
        /// entries.
        /// </summary>
        static BaseQuery Page(int skip) => new BaseQuery { skip = skip, take = 10 };

        [Fact]
        public async Task A_stored_answer_is_read_again_without_a_request_per_query()
        {
            Assert.Equal("first", await store.GetAsync<string>("Customers", Page(0)));
            // Changing the answer shows the repeated query is read from the store: it still gets
            // "first", while the skip 10 page makes the second request.
            serverAnswer = "second";
            Assert.Equal("first", await store.GetAsync<string>("Customers", Page(0)));
            Assert.Equal("second", await store.GetAsync<string>("Customers", Page(10)));
            Assert.Equal(2, requests.Count);
        }

        [Fact]
        public async Task A_failed_request_is_not_stored()
        {
            serverAnswer = null;
            // A failed request yields null and stores nothing, so the same query requests again
            // and gets "first".
            Assert.Null(await store.GetAsync<string>("Customers", Page(0)));
            serverAnswer = "first";
            Assert.Equal("first", await store.GetAsync<string>("Customers", Page(0)));
            Assert.Equal(2, requests.Count);
        }

        [Fact]
        public async Task A_posted_entity_is_stored_under_its_key()
        {
            // The POST's answer is stored under Customers with Page(0), so the GET that follows
            // makes no request.
            Assert.Equal("first", await store.PostAsync("Customers", Page(0), "new customer"));
            Assert.Equal("first", await store.GetAsync<string>("Customers", Page(0)));
            Assert.Equal(new[] { "POST new customer" }, requests);
        }

        [Fact]
        public async Task Flushing_drops_one_entry_one_controller_or_all()
        {
            await store.GetAsync<string>("Customers", Page(0));
            await store.GetAsync<string>("Customers", Page(10));
            await store.GetAsync<string>("Vehicles", Page(0));

            // Null from GetStoreCopy shows the entry is gone; flushing with a query drops only
            // that entry.
            store.FlushStore("Customers", Page(0));
            Assert.Null(store.GetStoreCopy<string>("Customers", Page(0)));
            Assert.Equal("first", store.GetStoreCopy<string>("Customers", Page(10)));

            // Flushing by controller drops every Customers entry but leaves Vehicles.
            store.FlushStore("Customers");
            Assert.Null(store.GetStoreCopy<string>("Customers", Page(10)));
            Assert.Equal("first", store.GetStoreCopy<string>("Vehicles", Page(0)));

            // Flushing with no arguments empties the whole store.
            store.FlushStore();
            Assert.Null(store.GetStoreCopy<string>("Vehicles", Page(0)));
        }
    }
}
