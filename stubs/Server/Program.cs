// Stands for the CRM server that the app calls (ClientService's base address, .../alnovia/api/).
// Listens on 127.0.0.1 (--urls or ASPNETCORE_URLS, else http://127.0.0.1:5080), keeps its
// records in memory, loaded from data/*.json, and answers the paths under /alnovia/api/ grouped
// by resource in the *Routes.cs files. Every path but logging in needs the session cookie that
// POST Auth sets; without it the answer is 401.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Logging;

namespace RalvaRio.Server
{
    public static class Program
    {
        public const string BasePath = "/alnovia/api";

        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Logging.AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);

            WebApplication app = builder.Build();
            Store store = new Store(Path.Combine(AppContext.BaseDirectory, "data"));
            Sessions sessions = new Sessions();

            app.Use(async (context, next) =>
            {
                if (!sessions.Admit(context))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                await next();
            });

            RouteGroupBuilder api = app.MapGroup(BasePath);
            AuthRoutes.Map(api, store, sessions);
            HomeRoutes.Map(api, store);
            CustomerRoutes.Map(api, store);
            ActivityRoutes.Map(api, store);
            StockRoutes.Map(api, store);
            SignInRoutes.Map(app, api, store);
            VehicleRoutes.Map(api, store);
            VehicleRoutes.MapPages(app, store);
            DealRoutes.Map(api, store);
            DealRoutes.MapPages(app, store);
            CustomerAreaRoutes.Map(api, store);
            MessagingRoutes.Map(api, store);
            MessagingRoutes.MapPages(app, store);
            MediaRoutes.Map(api, store);
            MediaRoutes.MapStorage(app, store);
            TradeRoutes.Map(api, store);
            CustomerActivityRoutes.Map(api, store);
            CrmPageRoutes.Map(app, store, sessions);

            app.Run();
        }

        /// <summary>The record as the app reads it (the app sends text/json, so bodies are read by hand).</summary>
        public static IResult Json(JsonNode node)
        {
            return node == null ? Results.NotFound() : Results.Text(node.ToJsonString(Output), "application/json");
        }

        static readonly JsonSerializerOptions Output = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static async Task<JsonObject> Body(HttpRequest request)
        {
            using StreamReader reader = new StreamReader(request.Body);
            string text = await reader.ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text) as JsonObject;
        }

        /// <summary>
        /// The plain paths of one kind of record: GET path (the session company's records, kept
        /// when they match the query's parameters and, with a date field, its dates; with single,
        /// the newest of them as one object, a parameter of 0 standing for none), GET
        /// path/{id}, POST path (stored under a new id), PUT path (saved), DELETE path/{id}.
        /// </summary>
        public static void MapRecords(RouteGroupBuilder api, Store store, string path, string collection, string dateField = null, bool single = false)
        {
            api.MapGet(path, (HttpContext context) =>
            {
                string[] unset = single ? context.Request.Query.Where(parameter => parameter.Value == "0").Select(parameter => parameter.Key).ToArray() : new string[0];
                IEnumerable<JsonObject> records = Store.Matching(store.All(collection).Where(context.Session().Sees), context.Request.Query, unset.Concat(new[] { "startDate", "endDate", "start", "end", "SearchDate", "lastEditDate" }).ToArray());
                if (dateField != null && DateParameters.Any(name => context.Request.Query.ContainsKey(name)))
                {
                    (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                    records = Store.Between(records, dateField, start, end);
                }
                if (single)
                {
                    return Json(records.OrderByDescending(Store.IdOf).FirstOrDefault() is JsonObject newest ? Store.Copy(newest) : null);
                }
                return Json(new JsonArray(records.Select(record => (JsonNode)Store.Copy(record)).ToArray()));
            });
            api.MapGet(path + "/{id:long}", (long id) => Json(store.Find(collection, id) is JsonObject record ? Store.Copy(record) : null));
            api.MapPost(path, async (HttpContext context) => await Body(context.Request) is JsonObject record ? Json(Store.Copy(store.Add(collection, record))) : Results.BadRequest());
            api.MapPut(path, async (HttpContext context) => await Body(context.Request) is JsonObject record ? Json(Store.Copy(store.Save(collection, record))) : Results.BadRequest());
            api.MapDelete(path + "/{id:long}", (long id) => store.Remove(collection, id) ? Results.Ok() : Results.NotFound());
        }

        static readonly string[] DateParameters = { "startDate", "endDate", "start", "end", "SearchDate" };

        public static Session Session(this HttpContext context)
        {
            return context.Items[nameof(Session)] as Session;
        }
    }
}
