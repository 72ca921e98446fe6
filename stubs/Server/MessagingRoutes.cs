// Stands for the CRM server's messaging and management paths: the reports menu and its
// favourites (reports.json), the e-mail templates and their merge codes (contacttemplates.json),
// the user's e-mail (emailmessages.json: received, leads, unmatched and sent; sending keeps a
// message and links its activity), the manager dashboard's figures and rows (desklogentries.json,
// activities.json), texting tokens (kept in memory) and the texting web app's page that one opens
// (with the customer's text messages, textmessages.json), files handed over by token (kept in memory).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class MessagingRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // The reports by category (ReportCategoryItem: Category, ReportList), each flagged
            // Favorite when the signed-in user holds it among his favourites.
            api.MapGet("Reports/List", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("reports").GroupBy(report => Store.Text(report, "Category"))
                    .Select(category => (JsonNode)ReportCategory(category.Key, category, context.Session().CurrentUserId)).ToArray())));
            api.MapPost("Reports/Favorites/Add/{id:long}", (HttpContext context, long id) => Program.Json(Favorite(store, id, context.Session().CurrentUserId, true)));
            api.MapDelete("Reports/Favorites/Remove/{id:long}", (HttpContext context, long id) => Favorite(store, id, context.Session().CurrentUserId, false) == null ? Results.NotFound() : Results.Ok());

            // The company's e-mail templates (EmailTemplate): the list, one by ?id=, one with its
            // merge codes filled in for ?customerId (and dealId); a posted ContactMessageBody comes
            // back with its merge codes filled in.
            api.MapGet("ContactTemplates/TemplatesWithCategories", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("contacttemplates").Where(context.Session().Sees).OrderBy(template => Store.Text(template, "Name"))
                    .Select(template => (JsonNode)Store.Copy(template)).ToArray())));
            api.MapGet("ContactTemplates", (HttpContext context) =>
            {
                IQueryCollection query = context.Request.Query;
                JsonObject template = long.TryParse(query["id"], out long id) ? store.Find("contacttemplates", id) : null;
                if (template == null || !context.Session().Sees(template)) return Results.NotFound();
                template = Store.Copy(template);
                if (long.TryParse(query["customerId"], out long customerId))
                {
                    long dealId = long.TryParse(query["dealId"], out long deal) ? deal : 0;
                    template["Subject"] = Merge(store, context.Session(), Store.Text(template, "Subject"), customerId, dealId);
                    template["Body"] = Merge(store, context.Session(), Store.Text(template, "Body"), customerId, dealId);
                }
                return Program.Json(template);
            });
            api.MapPost("ContactTemplates", async (HttpContext context) =>
            {
                JsonObject message = await Program.Body(context.Request);
                if (message == null) return Results.BadRequest();
                long customerId = Store.Number(message, "CustomerId"), dealId = Store.Number(message, "DealId");
                return Program.Json(new JsonObject
                {
                    ["id"] = 0,
                    ["Subject"] = Merge(store, context.Session(), Store.Text(message, "Subject"), customerId, dealId),
                    ["Body"] = Merge(store, context.Session(), Store.Text(message, "Body"), customerId, dealId),
                });
            });

            // The user's e-mail since the query's date, unprocessed unless includeRead (Email);
            // one message by ?id=. Its body (EmailBody) by EmailMessages/{id}; PUT saves a
            // message (processed); POST sends one (to Email too, from an e-brochure): it is kept
            // as sent, and the activity that it completes gets its EmailMessageId.
            api.MapGet("EmailMessages", (HttpContext context) =>
            {
                Session session = context.Session();
                IQueryCollection query = context.Request.Query;
                if (long.TryParse(query["id"], out long id))
                {
                    return Program.Json(store.Find("emailmessages", id) is JsonObject message && session.Sees(message) ? Store.Copy(message) : null);
                }
                // sinceDateString comes in the round-trip form, its offset's '+' read as a space.
                DateTime? since = Store.ParseDate(query["sinceDateString"].ToString().Replace(' ', '+'));
                bool includeRead = bool.TryParse(query["includeRead"], out bool read) && read;
                return Program.Json(new JsonArray(Store.Matching(store.All("emailmessages").Where(session.Sees), query, "sinceDateString", "includeRead")
                    .Where(message => Store.Number(message, "EmployeeId") == session.CurrentUserId)
                    .Where(message => since == null || Store.Date(message, "DateReceived") >= since)
                    .Where(message => includeRead || !Store.Flag(message, "IsProcessed"))
                    .OrderByDescending(message => Store.Date(message, "DateReceived"))
                    .Select(message => (JsonNode)Store.Copy(message)).ToArray()));
            });
            api.MapGet("EmailMessages/{id:long}", (HttpContext context, long id) =>
            {
                JsonObject message = store.Find("emailmessages", id);
                if (message == null || !context.Session().Sees(message)) return Results.NotFound();
                return Program.Json(new JsonObject
                {
                    ["id"] = id,
                    ["CompanyId"] = Store.Number(message, "CompanyId"),
                    ["ChildCompanyId"] = Store.Number(message, "ChildCompanyId"),
                    ["IsFetch"] = true,
                    ["Text"] = Store.Text(message, "Body"),
                });
            });
            api.MapPut("EmailMessages", async (HttpContext context) =>
            {
                JsonObject message = await Program.Body(context.Request);
                if (message == null || store.Find("emailmessages", Store.IdOf(message)) == null) return Results.BadRequest();
                return Program.Json(Store.Copy(store.Save("emailmessages", message)));
            });
            // Typed, so that the route answers the message (as a RequestDelegate its answer would be dropped).
            Func<HttpContext, System.Threading.Tasks.Task<IResult>> send = context => Send(store, context);
            api.MapPost("EmailMessages", send);
            api.MapPost("Email", send);

            // The manager dashboard over the query's day(s): the showroom ups (DesklogStatisticsNY),
            // the desk log's rows by category (DesklogStatisticsNYDetail), the appointments
            // (SalesAppointments), the open tasks due today (TodaysTasks) and the oldest overdue
            // ones (Oldest200OverdueTasks, TodayTask), from desklogentries.json and activities.json.
            api.MapGet("DesklogStatisticsNY", (HttpContext context) =>
                Program.Json(new JsonObject { ["TotalShowroomUps"] = DeskLog(store, context).Count(entry => Store.Text(entry, "Source") == "Showroom") }));
            api.MapGet("DesklogStatisticsNYDetail", (HttpContext context) =>
                Program.Json(new JsonArray(DeskLog(store, context).SelectMany(entry => Categories(entry).Select(category => (JsonNode)new JsonObject
                {
                    ["Category"] = category,
                    ["PersonId"] = Store.Number(entry, "CustomerID"),
                    ["CustomerName"] = LastFirst(store.Find("customers", Store.Number(entry, "CustomerID"))),
                    ["Salesperson"] = LastFirst(store.Find("employees", Store.Number(entry, "SalespersonId"))),
                })).ToArray())));
            api.MapGet("SalesAppointments", (HttpContext context) =>
            {
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                return Program.Json(new JsonArray(Store.Between(store.All("activities").Where(context.Session().Sees).Where(HomeRoutes.IsAppointment), "DueDate", start, end)
                    .OrderBy(activity => Store.Date(activity, "DueDate")).Select(activity => (JsonNode)SalesAppointment(store, activity)).ToArray()));
            });
            api.MapGet("TodaysTasks", (HttpContext context) =>
                Program.Json(new JsonArray(Store.Between(OpenTasks(store, context), "DueDate", DateTime.Today, DateTime.Today)
                    .Select(activity => (JsonNode)TodayTask(store, context.Session(), activity)).ToArray())));
            api.MapGet("Oldest200OverdueTasks", (HttpContext context) =>
                Program.Json(new JsonArray(OpenTasks(store, context).Where(activity => Store.Date(activity, "DueDate") < DateTime.Now)
                    .OrderBy(activity => Store.Date(activity, "DueDate")).Take(200)
                    .Select(activity => (JsonNode)TodayTask(store, context.Session(), activity)).ToArray())));

            // A texting token for the user (and the customer, when given), kept until it
            // expires (TextMessageToken), which the texting web app opens its session with.
            api.MapGet("TextMessaging", (HttpContext context) =>
            {
                Session session = context.Session();
                IQueryCollection query = context.Request.Query;
                if (!long.TryParse(query["userId"], out long userId) || userId != session.CurrentUserId)
                {
                    return Program.Json(new JsonObject { ["TextMessageToken"] = null, ["Error"] = "The user is not the one signed in." });
                }
                long customerId = long.TryParse(query["customerId"], out long asked) ? asked : 0;
                if (customerId != 0 && !(store.Find("customers", customerId) is JsonObject customer && session.Sees(customer)))
                {
                    return Program.Json(new JsonObject { ["TextMessageToken"] = null, ["Error"] = "The customer was not found." });
                }
                int days = int.TryParse(query["daysToExpire"], out int asking) && asking > 0 ? asking : 1;
                string token = Guid.NewGuid().ToString("N");
                store.Add("texttokens", new JsonObject
                {
                    ["Token"] = token,
                    ["UserId"] = userId,
                    ["CompanyId"] = session.CompanyId,
                    ["ChildCompanyId"] = session.ChildCompanyId,
                    ["CustomerId"] = customerId == 0 ? null : customerId,
                    ["CustomerPhoneNumber"] = query["customerPhoneNumber"].ToString(),
                    ["Expires"] = Store.Stamp(DateTime.Now.AddDays(days)),
                });
                return Program.Json(new JsonObject { ["TextMessageToken"] = token, ["Error"] = null });
            });

            // A file posted as an Attachment (base64 Data) is kept under a new token (FileUrl), and
            // answered by that token with the type that its name gives.
            api.MapPost("Files/GetFileToken", async (HttpContext context) =>
            {
                JsonObject attachment = await Program.Body(context.Request);
                if (attachment == null || string.IsNullOrEmpty(Store.Text(attachment, "Data"))) return Results.BadRequest();
                string token = Guid.NewGuid().ToString("N");
                store.Add("files", new JsonObject { ["Token"] = token, ["FileName"] = Store.Text(attachment, "FileName"), ["Data"] = Store.Text(attachment, "Data") });
                return Program.Json(new JsonObject { ["Token"] = token, ["FileName"] = Store.Text(attachment, "FileName") });
            });
            api.MapGet("Files/GetFileByToken/{token}/{name}", (string token, string name) =>
            {
                JsonObject file = store.All("files").FirstOrDefault(entry => Store.Text(entry, "Token") == token);
                if (file == null) return Results.NotFound();
                string type = name.EndsWith(".html", StringComparison.OrdinalIgnoreCase) ? "text/html"
                    : name.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? "application/vnd.ms-excel"
                    : name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream";
                return Results.File(Convert.FromBase64String(Store.Text(file, "Data")), type, name);
            });
        }

        /// <summary>
        /// The texting web app's mobile page (/rt/MessengerClient/Home/Mobile?token=, the address that
        /// the app derives from its environment), in its plainest form: the session that the token
        /// opens, its user and, when the token names one, the customer and the number to text, and
        /// his conversation (a picture as a link to it); an unknown or expired token is refused.
        /// </summary>
        public static void MapPages(IEndpointRouteBuilder app, Store store)
        {
            app.MapGet("/rt/MessengerClient/Home/Mobile", (string token) =>
            {
                JsonObject session = store.All("texttokens").FirstOrDefault(entry => Store.Text(entry, "Token") == token);
                if (session == null || Store.Date(session, "Expires") < DateTime.Now) return Results.Unauthorized();
                string Encode(string text) => System.Net.WebUtility.HtmlEncode(text ?? "");
                JsonObject user = store.Find("employees", Store.Number(session, "UserId"));
                JsonObject customer = store.Find("customers", Store.Number(session, "CustomerId"));
                var page = new System.Text.StringBuilder("<!DOCTYPE html><html><head><title>Texting</title></head><body>");
                page.Append($"<h1>Texting</h1><p>{Encode(Store.Text(user, "FirstName"))} {Encode(Store.Text(user, "LastName"))}</p>");
                if (customer != null)
                {
                    page.Append($"<p>{Encode(Store.Text(customer, "FirstName"))} {Encode(Store.Text(customer, "LastName"))} {Encode(Store.Text(session, "CustomerPhoneNumber"))}</p>");
                    foreach (JsonObject message in store.All("textmessages").Where(entry => Store.Number(entry, "CustomerId") == Store.IdOf(customer)).OrderBy(entry => Store.Date(entry, "Sent")))
                    {
                        string picture = Store.Text(message, "MediaUrl") is string media ? $" <a href=\"{Encode(media)}\">Picture</a>" : "";
                        page.Append($"<p>{Encode(Store.Text(message, "Sent"))} {Encode(Store.Text(message, "Body"))}{picture}</p>");
                    }
                }
                page.Append("</body></html>");
                return Results.Content(page.ToString(), "text/html");
            });
        }

        static readonly System.Text.RegularExpressions.Regex MergeCode = new System.Text.RegularExpressions.Regex(@"(?:<|&lt;)\{(\w+)\}(?:>|&gt;)");

        /// <summary>
        /// Fills in a template's merge codes (&amp;lt;{First_Name}&amp;gt; as the templates keep them,
        /// or &lt;{First_Name}&gt; as the editor posts them) from the customer, his deal, the user and the company;
        /// a code it does not know stays as it is.
        /// </summary>
        static string Merge(Store store, Session session, string text, long customerId, long dealId)
        {
            if (string.IsNullOrEmpty(text)) return text;
            JsonObject customer = store.Find("customers", customerId);
            JsonObject deal = store.Find("opportunities", dealId != 0 ? dealId : Store.Number(customer, "OpportunityId"));
            JsonObject vehicle = Store.Field(deal, "SoughtVehicle") as JsonObject;
            JsonObject company = store.All("companies").FirstOrDefault(entry => Store.Number(entry, "Id") == session.CompanyId && Store.Number(entry, "ChildId") == session.ChildCompanyId);
            return MergeCode.Replace(text, match => match.Groups[1].Value switch
            {
                "First_Name" => Store.Text(customer, "FirstName"),
                "Last_Name" => Store.Text(customer, "LastName"),
                "Vehicle" => vehicle == null ? null : $"{Store.Text(vehicle, "VehicleYear")} {Store.Text(vehicle, "VehicleMake")} {Store.Text(vehicle, "VehicleModel")}",
                "Salesperson_Name" => HomeRoutes.EmployeeName(store, session.CurrentUserId),
                "Dealership" => Store.Text(company, "Name"),
                _ => null,
            } ?? match.Value);
        }

        /// <summary>The task type of a sent e-mail's activity, one that the activity history opens as e-mail (ActivityRules.IsEmail).</summary>
        const long EmailTask = 14;

        /// <summary>Keeps the posted e-mail as sent by the user, and links the activity that it completes as an e-mail task.</summary>
        static async System.Threading.Tasks.Task<IResult> Send(Store store, HttpContext context)
        {
            JsonObject email = await Program.Body(context.Request);
            if (email == null || string.IsNullOrWhiteSpace(Store.Text(email, "To")) || string.IsNullOrWhiteSpace(Store.Text(email, "Subject"))) return Results.BadRequest();
            Session session = context.Session();
            JsonObject employee = store.Find("employees", session.CurrentUserId);
            JsonObject customer = store.Find("customers", Store.Number(email, "PersonId"));
            email.Remove("id");
            email["CompanyId"] = session.CompanyId;
            email["ChildCompanyId"] = session.ChildCompanyId;
            email["EmployeeId"] = session.CurrentUserId;
            email["From"] = string.IsNullOrEmpty(Store.Text(email, "From")) ? HomeRoutes.EmployeeName(store, session.CurrentUserId) : Store.Text(email, "From");
            email["FirstName"] = Store.Text(customer, "FirstName");
            email["LastName"] = Store.Text(customer, "LastName");
            email["DateReceived"] = Store.Stamp(DateTime.Now);
            email["MessageType"] = "S";
            email["IsProcessed"] = false;
            JsonObject sent = store.Add("emailmessages", email);
            JsonObject activity = store.Find("activities", Store.Number(email, "ActivityId"));
            if (activity != null)
            {
                lock (store.Gate)
                {
                    activity["EmailMessageId"] = Store.IdOf(sent);
                    activity["CompletedDate"] ??= Store.Stamp(DateTime.Now);
                    activity["CompletedById"] ??= session.CurrentUserId;
                    activity["Type"] = EmailTask;
                }
            }
            return Program.Json(Store.Copy(sent));
        }

        /// <summary>The session company's desk log entries in the query's dates.</summary>
        static List<JsonObject> DeskLog(Store store, HttpContext context)
        {
            (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
            return Store.Between(store.All("desklogentries").Where(context.Session().Sees), "Entry", start, end).ToList();
        }

        /// <summary>The dashboard's categories that a desk log entry counts in: a showroom up, a sale, a delivery, a spot.</summary>
        static IEnumerable<string> Categories(JsonObject entry)
        {
            string newUsed = Store.Text(entry, "NewUsed") == "New" ? "NEW" : "USED";
            string status = Store.Text(entry, "Status");
            if (Store.Text(entry, "Source") == "Showroom") yield return "UPS_IN_SHOWROOM_" + newUsed;
            if (status == "Sold") yield return "SOLD_WRITE_" + newUsed + "_TODAY";
            if (status == "Delivered") yield return "DELIVERED_" + newUsed + "_TODAY";
            if (status == "Spot") yield return "SPOT_TODAY";
        }

        static string LastFirst(JsonObject person)
        {
            return person == null ? null : Store.Text(person, "LastName") + ", " + Store.Text(person, "FirstName");
        }

        /// <summary>An appointment as both SalesAppointment (desk log) and SalesAppointments (dashboard) read it.</summary>
        static JsonObject SalesAppointment(Store store, JsonObject activity)
        {
            DateTime? due = Store.Date(activity, "DueDate");
            bool completed = Store.Date(activity, "CompletedDate") != null;
            JsonObject opportunity = store.Find("opportunities", Store.Number(activity, "OpportunityId"));
            bool noShow = Store.Text(activity, "Status") == "No Show", confirmed = Store.Flag(activity, "IsConfirmed"), sold = Store.Text(opportunity, "Status") == "Sold";
            return new JsonObject
            {
                ["OpportunityID"] = Store.Number(activity, "OpportunityId"),
                ["CustomerId"] = Store.Number(activity, "CustomerId"),
                ["AppointmentStatus"] = sold ? "Sold" : noShow ? "No Show" : completed ? "Shown" : confirmed ? "Confirmed" : "Set",
                ["Comment"] = Store.Text(activity, "UserComments"),
                ["Customer"] = LastFirst(store.Find("customers", Store.Number(activity, "CustomerId"))),
                ["Salesperson"] = LastFirst(store.Find("employees", Store.Number(activity, "CurrentOwnerId"))),
                ["DueDate"] = Store.Stamp(due),
                ["CreatedToday"] = Store.Date(activity, "EntryDate")?.Date == DateTime.Today,
                ["IsCompleted"] = completed,
                ["IsConfirmed"] = confirmed,
                ["IsNoShow"] = noShow,
                ["IsOverDue"] = !completed && due < DateTime.Now,
                ["IsSold"] = sold,
            };
        }

        /// <summary>The session company's activities not done yet.</summary>
        static IEnumerable<JsonObject> OpenTasks(Store store, HttpContext context)
        {
            return store.All("activities").Where(context.Session().Sees).Where(activity => Store.Date(activity, "CompletedDate") == null);
        }

        static JsonObject TodayTask(Store store, Session session, JsonObject activity)
        {
            JsonObject company = store.All("companies").FirstOrDefault(entry => Store.Number(entry, "Id") == session.CompanyId && Store.Number(entry, "ChildId") == session.ChildCompanyId);
            JsonObject department = (Store.Field(company, "Departments") as JsonArray)?.Select(node => node.AsObject())
                .FirstOrDefault(entry => Store.IdOf(entry) == Store.Number(activity, "DepartmentId"));
            JsonObject opportunity = store.Find("opportunities", Store.Number(activity, "OpportunityId"));
            return new JsonObject
            {
                ["UserId"] = Store.Number(activity, "CurrentOwnerId"),
                ["DepartmentId"] = Store.Number(activity, "DepartmentId"),
                ["CustomerName"] = HomeRoutes.CustomerName(store, Store.Number(activity, "CustomerId")),
                ["Department"] = Store.Text(department, "Name"),
                ["EmployeeName"] = HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId")),
                ["TaskType"] = Store.Text(activity, "TypeName"),
                ["TaskId"] = Store.IdOf(activity),
                ["Task"] = Store.Text(activity, "Name"),
                ["DealId"] = opportunity == null ? null : Store.IdOf(opportunity),
                ["DueDate"] = Store.Field(activity, "DueDate")?.DeepClone(),
                ["CustomerId"] = Store.Number(activity, "CustomerId"),
                ["EntryDate"] = Store.Field(activity, "EntryDate")?.DeepClone(),
                ["Source"] = Store.Text(opportunity, "SourceName"),
            };
        }

        static JsonObject ReportCategory(string name, IEnumerable<JsonObject> reports, long userId)
        {
            return new JsonObject
            {
                ["Category"] = name,
                ["ReportList"] = new JsonArray(reports.Select(report =>
                {
                    JsonObject item = Store.Copy(report);
                    item.Remove("Category");
                    item.Remove("FavoriteOf");
                    item["Favorite"] = IsFavoriteOf(report, userId);
                    return (JsonNode)item;
                }).ToArray()),
            };
        }

        static bool IsFavoriteOf(JsonObject report, long userId)
        {
            return (Store.Field(report, "FavoriteOf") as JsonArray)?.Any(value => (long?)value == userId) == true;
        }

        /// <summary>Adds the user to (or takes him from) the report's favourites; answers its category with it.</summary>
        static JsonObject Favorite(Store store, long id, long userId, bool add)
        {
            JsonObject report = store.Find("reports", id);
            if (report == null) return null;
            lock (store.Gate)
            {
                if (!(Store.Field(report, "FavoriteOf") is JsonArray holders))
                {
                    holders = new JsonArray();
                    report["FavoriteOf"] = holders;
                }
                JsonNode held = holders.FirstOrDefault(value => (long?)value == userId);
                if (add && held == null) holders.Add(userId);
                if (!add && held != null) holders.Remove(held);
            }
            return ReportCategory(Store.Text(report, "Category"), new[] { report }, userId);
        }
    }
}
