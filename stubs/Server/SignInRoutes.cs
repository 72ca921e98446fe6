// Stands for the CRM server's sign-in services beside POST Auth:
// - password recovery (the user's challenge question, a PIN sent to the user's e-mail, a new
//   password), from data/passwordrecovery.json and users.json; the PIN is the one that the
//   recovery record holds: the stand-in sends nothing;
// - single sign-on (auth/sso/...): a tenant's sign-in service signs its user (users.json's
//   SSOTenant) in at once with a new token that POST Auth accepts, and its sign-out ends it;
// - the OnPoint service on the CRM's web host: the up-queue (/rt/crmsignalr/api/norsalinonpoint/,
//   the employees' QueuePosition) and its SignalR hub (/rt/crmsignalr/signalr/signalr, OnPointHub)
//   in the ASP.NET SignalR 2 protocol that the app's client speaks, as far as the app uses it:
//   negotiate, connect (server-sent events or long polling), start, send (Activate joins the
//   caller's group, notifyClients sends updateView to the others in it), poll, abort.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;

namespace RalvaRio.Server
{
    public static class SignInRoutes
    {
        /// <summary>One user's way through recovery: asked, answered (PIN sent), PIN verified (reset token).</summary>
        class Recovery
        {
            public string UserName { get; set; }
            public bool Answered { get; set; }
            public string ResetToken { get; set; }
        }

        public static void Map(WebApplication app, RouteGroupBuilder api, Store store)
        {
            MapOnPoint(app, store);

            // Single sign-on, as the tenant's sign-in service answers it: the tenant's user is signed in at once
            // with a new token, and the CRM's result page hands it to the app's callback address.
            api.MapGet("auth/sso/login/{tenant}", (HttpContext context, string tenant) =>
            {
                JsonObject login = store.All("users").FirstOrDefault(user => string.Equals(Store.Text(user, "SSOTenant"), tenant, StringComparison.OrdinalIgnoreCase) && Store.Flag(user, "IsActive"));
                string returnUrl = context.Request.Query["returnUrl"].ToString();
                if (login == null || string.IsNullOrEmpty(returnUrl)) return Results.NotFound();
                string token = Guid.NewGuid().ToString("N");
                lock (store.Gate)
                {
                    login["SSOAuthToken"] = token;
                }
                return Results.Redirect(returnUrl + (returnUrl.Contains('?') ? "&" : "?") + "authtoken=" + token);
            });

            // The CRM's result page: auth/sso/result/{app's scheme}/{platform} sends the token on to the app.
            api.MapGet("auth/sso/result/{scheme}/{platform}", (HttpContext context, string scheme) =>
                Results.Redirect($"{scheme}://sso?authtoken={Uri.EscapeDataString(context.Request.Query["authtoken"].ToString())}"));

            // Signing out of the tenant ends its token, then returns to the address given.
            api.MapGet("auth/sso/logout/{tenant}", (HttpContext context, string tenant) =>
            {
                lock (store.Gate)
                {
                    foreach (JsonObject login in store.All("users").Where(user => string.Equals(Store.Text(user, "SSOTenant"), tenant, StringComparison.OrdinalIgnoreCase)))
                    {
                        login["SSOAuthToken"] = null;
                    }
                }
                string returnUrl = context.Request.Query["returnUrl"].ToString();
                return string.IsNullOrEmpty(returnUrl) ? Results.Ok() : Results.Redirect(returnUrl);
            });

            // Challenge token -> recovery under way.
            ConcurrentDictionary<string, Recovery> recoveries = new ConcurrentDictionary<string, Recovery>();

            JsonObject LoginOf(string userName) => store.All("users").FirstOrDefault(user => string.Equals(Store.Text(user, "UserName"), userName, StringComparison.OrdinalIgnoreCase));
            JsonObject RecordOf(string userName) => store.All("passwordrecovery").FirstOrDefault(record => string.Equals(Store.Text(record, "UserName"), userName, StringComparison.OrdinalIgnoreCase));
            JsonObject Failed(string reason) => new JsonObject { ["success"] = false, ["failureReason"] = reason };

            // GET PasswordRecovery//{user} (the app puts a slash before the user) and PasswordRecovery//{user}/VerifyPin/{pin}.
            api.MapGet("SecuritySettings/PasswordRecovery/{**rest}", (string rest) =>
            {
                string[] parts = (rest ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 1)
                {
                    JsonObject record = RecordOf(parts[0]);
                    if (LoginOf(parts[0]) == null) return Program.Json(Failed("The user name was not found."));
                    if (record == null) return Program.Json(Failed("No recovery method is set up for this user."));
                    string token = Guid.NewGuid().ToString("N");
                    recoveries[token] = new Recovery { UserName = Store.Text(record, "UserName") };
                    return Program.Json(new JsonObject
                    {
                        ["success"] = true,
                        ["token"] = token,
                        ["questionText"] = Store.Text(record, "Question"),
                        ["canSkipQuestion"] = false,
                    });
                }
                if (parts.Length == 3 && parts[1].Equals("VerifyPin", StringComparison.OrdinalIgnoreCase))
                {
                    JsonObject record = RecordOf(parts[0]);
                    Recovery recovery = recoveries.Values.FirstOrDefault(entry => entry.Answered && string.Equals(entry.UserName, parts[0], StringComparison.OrdinalIgnoreCase));
                    if (record == null || recovery == null) return Program.Json(Failed("No recovery is under way for this user."));
                    if (Store.Text(record, "Pin") != parts[2])
                    {
                        JsonObject wrong = Failed("The PIN is not correct.");
                        wrong["pinSentTo"] = Store.Text(record, "PinSentTo");
                        return Program.Json(wrong);
                    }
                    recovery.ResetToken = Guid.NewGuid().ToString("N");
                    return Program.Json(new JsonObject { ["success"] = true, ["changePasswordRecoveryToken"] = recovery.ResetToken });
                }
                return Results.NotFound();
            });

            // The answer to the question: right, the PIN goes to the user; wrong, the question again.
            api.MapPost("SecuritySettings/PasswordRecovery/AnswerQuestion", async (HttpContext context) =>
            {
                JsonObject challenge = await Program.Body(context.Request) ?? new JsonObject();
                string token = Store.Text(challenge, "token") ?? "";
                if (!recoveries.TryGetValue(token, out Recovery recovery)) return Program.Json(Failed("The recovery has expired. Please begin again."));
                JsonObject record = RecordOf(recovery.UserName);
                if (!string.Equals(Store.Text(challenge, "answer")?.Trim(), Store.Text(record, "Answer"), StringComparison.OrdinalIgnoreCase))
                {
                    JsonObject again = Failed("The answer is not correct.");
                    again["token"] = token;
                    again["questionText"] = Store.Text(record, "Question");
                    return Program.Json(again);
                }
                recovery.Answered = true;
                return Program.Json(new JsonObject { ["success"] = true, ["token"] = token, ["pinSentTo"] = Store.Text(record, "PinSentTo") });
            });

            // The new password, for the token that a verified PIN gave; it must meet the password criteria.
            api.MapPost("SecuritySettings/PasswordRecovery/Reset", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request) ?? new JsonObject();
                string next = Store.Text(request, "NewPassword") ?? "";
                Recovery recovery = recoveries.Values.FirstOrDefault(entry => entry.ResetToken != null && entry.ResetToken == Store.Text(request, "RecoveryToken"));
                JsonObject criteria = store.All("passwordcriteria").FirstOrDefault();
                if (recovery == null) return Program.Json(Failed("The recovery has expired. Please begin again."));
                if (next.Length < Store.Number(criteria, "MinimumPasswordLength") || next.Length > Store.Number(criteria, "MaximumPasswordLength"))
                {
                    return Program.Json(Failed($"The password must be {Store.Number(criteria, "MinimumPasswordLength")} to {Store.Number(criteria, "MaximumPasswordLength")} characters long."));
                }
                JsonObject login = LoginOf(recovery.UserName);
                lock (store.Gate)
                {
                    login["Password"] = next;
                    login["PasswordExpired"] = false;
                }
                foreach (string token in recoveries.Where(pair => pair.Value == recovery).Select(pair => pair.Key).ToList())
                {
                    recoveries.TryRemove(token, out _);
                }
                return Program.Json(new JsonObject { ["success"] = true, ["failureReason"] = null });
            });
        }
            /// <summary>One SignalR connection: its group and the messages waiting for its transport.</summary>
        class HubClient
        {
            public string Group { get; set; }
            public Channel<JsonNode> Messages { get; } = Channel.CreateUnbounded<JsonNode>();
        }

        static void MapOnPoint(WebApplication app, Store store)
        {
            const string OnPoint = "/rt/crmsignalr/api/norsalinonpoint/";
            // The client's HubConnection adds its default "/signalr" to the app's hub address.
            const string Hub = "/rt/crmsignalr/signalr/signalr/";

            // The queue of the user's company and department: its employees with a position.
            List<JsonObject> Queue(JsonObject user, long departmentId) => store.All("employees")
                .Where(employee => Store.Number(employee, "CompanyId") == Store.Number(user, "CompanyId") && Store.Number(employee, "ChildCompanyId") == Store.Number(user, "ChildCompanyId")
                    && (Store.Field(employee, "DepartmentIds") as JsonArray)?.Any(id => id?.ToString() == departmentId.ToString()) == true
                    && long.TryParse(Store.Text(employee, "QueuePosition"), out _))
                .OrderBy(employee => Store.Number(employee, "QueuePosition")).ToList();

            // The user goes to the end of his department's queue, unless he is in it.
            app.MapPost(OnPoint + "AddUserToQueue", async (HttpContext context) =>
            {
                JsonObject model = await Program.Body(context.Request);
                JsonObject user = model == null ? null : store.Find("employees", Store.Number(model, "userId"));
                if (user == null) return Results.NotFound();
                lock (store.Gate)
                {
                    List<JsonObject> queue = Queue(user, Store.Number(model, "departmentId"));
                    if (!queue.Contains(user))
                    {
                        user["QueuePosition"] = (queue.Count + 1).ToString();
                    }
                }
                return Program.Json(model);
            });

            // The user leaves the queue; those behind him move up.
            app.MapPost(OnPoint + "RemoveUserFromQueue", async (HttpContext context) =>
            {
                JsonObject model = await Program.Body(context.Request);
                JsonObject user = model == null ? null : store.Find("employees", Store.Number(model, "userId"));
                if (user == null) return Results.NotFound();
                lock (store.Gate)
                {
                    List<JsonObject> queue = Queue(user, Store.Number(model, "departmentId"));
                    queue.Remove(user);
                    user["QueuePosition"] = "NOT AVAILABLE";
                    for (int index = 0; index < queue.Count; index++)
                    {
                        queue[index]["QueuePosition"] = (index + 1).ToString();
                    }
                }
                return Program.Json(JsonValue.Create(true));
            });

            ConcurrentDictionary<string, HubClient> clients = new ConcurrentDictionary<string, HubClient>();
            HubClient ClientOf(HttpContext context) => clients.TryGetValue(context.Request.Query["connectionToken"].ToString(), out HubClient client) ? client : null;
            JsonObject Response(IEnumerable<JsonNode> messages, bool initialized = false)
            {
                JsonObject response = new JsonObject { ["C"] = DateTime.UtcNow.Ticks.ToString(), ["M"] = new JsonArray(messages.ToArray()) };
                if (initialized) response["S"] = 1;
                return response;
            }

            app.MapGet(Hub + "negotiate", (HttpContext context) =>
            {
                string token = Guid.NewGuid().ToString("N");
                clients[token] = new HubClient();
                return Program.Json(new JsonObject
                {
                    ["Url"] = Hub.TrimEnd('/'),
                    ["ConnectionToken"] = token,
                    ["ConnectionId"] = token,
                    ["KeepAliveTimeout"] = null,
                    ["DisconnectTimeout"] = 30.0,
                    ["ConnectionTimeout"] = 110.0,
                    ["TryWebSockets"] = false,
                    ["ProtocolVersion"] = context.Request.Query["clientProtocol"].ToString(),
                    ["TransportConnectTimeout"] = 5.0,
                    ["LongPollDelay"] = 0.0,
                });
            });

            // Server-sent events: the stream stays open and carries each message as it comes;
            // long polling: the first answer says initialized, the polls then wait for messages.
            app.MapGet(Hub + "connect", async (HttpContext context) =>
            {
                HubClient client = ClientOf(context);
                if (client == null) { context.Response.StatusCode = StatusCodes.Status404NotFound; return; }
                if (context.Request.Query["transport"] != "serverSentEvents")
                {
                    context.Response.ContentType = "application/json";
                    await context.Response.WriteAsync(Response(new JsonNode[0], true).ToJsonString());
                    return;
                }
                context.Response.ContentType = "text/event-stream";
                await context.Response.WriteAsync("data: initialized\n\n");
                await context.Response.WriteAsync("data: " + Response(new JsonNode[0], true).ToJsonString() + "\n\n");
                await context.Response.Body.FlushAsync();
                try
                {
                    while (await client.Messages.Reader.WaitToReadAsync(context.RequestAborted))
                    {
                        List<JsonNode> messages = new List<JsonNode>();
                        while (client.Messages.Reader.TryRead(out JsonNode message)) messages.Add(message);
                        await context.Response.WriteAsync("data: " + Response(messages).ToJsonString() + "\n\n");
                        await context.Response.Body.FlushAsync();
                    }
                }
                catch (OperationCanceledException)
                {
                }
            });

            app.MapMethods(Hub + "poll", new[] { "GET", "POST" }, async (HttpContext context) =>
            {
                HubClient client = ClientOf(context);
                if (client == null) return Results.NotFound();
                List<JsonNode> messages = new List<JsonNode>();
                using (CancellationTokenSource wait = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted))
                {
                    wait.CancelAfter(TimeSpan.FromSeconds(20));
                    try
                    {
                        await client.Messages.Reader.WaitToReadAsync(wait.Token);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
                while (client.Messages.Reader.TryRead(out JsonNode message)) messages.Add(message);
                return Program.Json(Response(messages));
            });

            app.MapGet(Hub + "start", () => Program.Json(new JsonObject { ["Response"] = "started" }));
            app.MapGet(Hub + "ping", () => Program.Json(new JsonObject { ["Response"] = "pong" }));

            app.MapPost(Hub + "abort", (HttpContext context) =>
            {
                clients.TryRemove(context.Request.Query["connectionToken"].ToString(), out HubClient client);
                client?.Messages.Writer.TryComplete();
                return Results.Ok();
            });

            // A hub call: {"H": hub, "M": method, "A": arguments, "I": call id}, answered with its id.
            app.MapPost(Hub + "send", async (HttpContext context) =>
            {
                HubClient client = ClientOf(context);
                // The form (data=...) comes without a content type, so it is read by hand.
                using StreamReader reader = new StreamReader(context.Request.Body);
                string data = QueryHelpers.ParseQuery(await reader.ReadToEndAsync())["data"].ToString();
                JsonObject call = string.IsNullOrEmpty(data) ? null : JsonNode.Parse(data) as JsonObject;
                if (client == null || call == null) return Results.NotFound();
                JsonObject connection = (Store.Field(call, "A") as JsonArray)?.FirstOrDefault() as JsonObject;
                string method = Store.Text(call, "M") ?? "";
                if (method.Equals("Activate", StringComparison.OrdinalIgnoreCase))
                {
                    client.Group = Store.Text(connection, "GroupName");
                }
                else if (method.Equals("notifyClients", StringComparison.OrdinalIgnoreCase))
                {
                    string group = Store.Text(connection, "GroupName");
                    foreach (HubClient other in clients.Values.Where(other => other != client && other.Group == group))
                    {
                        other.Messages.Writer.TryWrite(new JsonObject { ["H"] = Store.Text(call, "H"), ["M"] = "updateView", ["A"] = new JsonArray() });
                    }
                }
                else
                {
                    return Program.Json(new JsonObject { ["I"] = Store.Text(call, "I"), ["E"] = $"OnPointHub has no method {method}." });
                }
                return Program.Json(new JsonObject { ["I"] = Store.Text(call, "I") });
            });
        }
    }
}
