// Stands for the CRM's web pages that the app opens in its web views (ClientService's CRM addresses, on this
// server through RALVARIO_API_URL), each in its plainest form: the login that the app's form posts (it checks the
// user as POST Auth does, opens a session and sends the browser on to its return address), the deal's credit
// application (its post keeps a pending application for the deal in creditapplications.json) and the reports that
// Reports/List names (reports.json), their rows computed from the desk log and the activities for the session's
// company and the page's dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class CrmPageRoutes
    {
        /// <summary>The CRM's pages, where a return address of the login leads.</summary>
        const string Base = "/evo2/fresh/brireTec-V45/briretec_track/";

        static readonly CultureInfo UnitedStates = CultureInfo.GetCultureInfo("en-US");

        /// <summary>The credit application's fields: name, label, the customer's field that fills it, and whether it is required.</summary>
        static readonly (string Name, string Label, string CustomerField, bool Required)[] ApplicationFields =
        {
            ("FirstName", "First name", "FirstName", true), ("LastName", "Last name", "LastName", true), ("Street", "Street", "Street1", true),
            ("City", "City", "City", true), ("State", "State", "State", true), ("Zip", "Zip", "Zip", true), ("Email", "E-mail", "EmailAddress", false),
            ("DateOfBirth", "Date of birth", "Birthday", true), ("SSN", "Social security number", null, true), ("Employer", "Employer", null, false),
            ("MonthlyIncome", "Monthly income", null, true), ("Housing", "Housing", null, true),
        };

        static readonly string[] Housings = { "Own", "Rent", "Other" };

        public static void Map(IEndpointRouteBuilder app, Store store, Sessions sessions)
        {
            // The login form's post: User and Password, or a single sign-on authtoken, and returnurl (the form encodes it once more).
            app.MapPost("/evo2/fresh/login.asp", async (HttpContext context) =>
            {
                IFormCollection form = await context.Request.ReadFormAsync();
                (int status, JsonObject login, JsonObject employee) = AuthRoutes.Check(store, form["User"], form["Password"], form["authtoken"]);
                if (status != AuthRoutes.Authorized && status != AuthRoutes.PasswordExpired)
                {
                    return Page("Login", $"<p class=\"message error\">{(status == AuthRoutes.UserNotFound ? "The user name or password is not correct." : "The account cannot sign in.")}</p>");
                }
                sessions.Open(context, login, employee);
                return Results.Redirect(Base + Uri.UnescapeDataString(form["returnurl"].ToString()));
            });

            // The deal's credit application (DealID): a form filled with its customer; a post with every required field keeps a
            // pending application for the deal and answers its success message, one without them the form again with what is missing.
            app.MapMethods(Base + "CreditApplication/Index.aspx", new[] { HttpMethods.Get, HttpMethods.Post }, async (HttpContext context, long dealId) =>
            {
                Session session = context.Session();
                if (session == null) return Results.Unauthorized();
                JsonObject deal = store.Find("opportunities", dealId);
                JsonObject customer = deal == null || !session.Sees(deal) ? null : store.Find("customers", Store.Number(deal, "CustomerId"));
                if (customer == null) return Results.NotFound();
                IFormCollection posted = HttpMethods.IsPost(context.Request.Method) ? await context.Request.ReadFormAsync() : null;
                string Value(string name, string customerField) => posted != null ? posted[name].ToString().Trim()
                    : customerField == "Birthday" ? Store.Date(customer, customerField)?.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) ?? ""
                    : customerField == null ? "" : Store.Text(customer, customerField) ?? "";
                List<string> missing = posted == null ? new List<string>()
                    : ApplicationFields.Where(field => field.Required && Value(field.Name, null) == "").Select(field => field.Label).ToList();
                if (posted != null && missing.Count == 0)
                {
                    store.Add("creditapplications", new JsonObject
                    {
                        ["CompanyId"] = session.CompanyId,
                        ["CustomerId"] = Store.IdOf(customer),
                        ["OpportunityId"] = dealId,
                        ["Customer"] = Value("FirstName", null) + " " + Value("LastName", null),
                        ["Salesperson"] = HomeRoutes.EmployeeName(store, session.CurrentUserId),
                        ["Submitted"] = Store.Stamp(DateTime.Now),
                        ["Status"] = "Pending",
                        ["Applicant"] = new JsonObject(ApplicationFields.Select(field => KeyValuePair.Create(field.Name, (JsonNode)Value(field.Name, null)))),
                        ["CreditDecisions"] = new JsonArray(),
                    });
                    return Page("Credit Application", "<div id=\"CreditApplication1_msgRouteOneSuccess_pnlMessage\" class=\"message success\">The credit application was submitted to the lenders.</div>");
                }
                StringBuilder page = new StringBuilder();
                if (missing.Count > 0)
                {
                    page.Append("<div class=\"message error\">Required: ").Append(WebUtility.HtmlEncode(string.Join(", ", missing))).Append(".</div>");
                }
                page.Append("<form method=\"post\">");
                foreach ((string name, string label, string customerField, bool required) in ApplicationFields)
                {
                    string value = Value(name, customerField);
                    page.Append("<p><label>").Append(label).Append(required ? " *" : "").Append("</label> ");
                    page.Append(name == "Housing"
                        ? $"<select name=\"{name}\"><option value=\"\"></option>{string.Concat(Housings.Select(housing => $"<option{(housing == value ? " selected" : "")}>{housing}</option>"))}</select>"
                        : $"<input name=\"{name}\" value=\"{WebUtility.HtmlEncode(value)}\">");
                    page.Append("</p>");
                }
                page.Append("<input type=\"submit\" value=\"Submit\"></form>");
                return Page("Credit Application", page.ToString());
            });

            // Each report that Reports/List names, at its address: its rows for the session's company in the page's dates
            // (startDate and endDate; today without them), with the form that changes them.
            app.MapGet(Base + "reports/{name}", (HttpContext context, string name) =>
            {
                Session session = context.Session();
                if (session == null) return Results.Unauthorized();
                JsonObject report = store.All("reports").FirstOrDefault(entry => string.Equals(Store.Text(entry, "LinkURL"), "../reports/" + name, StringComparison.OrdinalIgnoreCase));
                if (report == null || !Reports.TryGetValue(name, out ReportRows rows)) return Results.NotFound();
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                (string[] headers, List<string[]> lines) = rows(store, session, start, end);
                StringBuilder page = new StringBuilder($"<form method=\"get\" action=\"{name}\"><label>From</label> <input name=\"startDate\" value=\"{start:MM/dd/yyyy}\"> "
                    + $"<label>To</label> <input name=\"endDate\" value=\"{end:MM/dd/yyyy}\"> <input type=\"submit\" value=\"Run\"></form>");
                page.Append("<table><tr>").Append(string.Concat(headers.Select(header => $"<th>{header}</th>"))).Append("</tr>");
                foreach (string[] line in lines)
                {
                    page.Append("<tr>").Append(string.Concat(line.Select(cell => $"<td>{WebUtility.HtmlEncode(cell)}</td>"))).Append("</tr>");
                }
                page.Append("</table>");
                if (lines.Count == 0)
                {
                    page.Append("<p>No rows in these dates.</p>");
                }
                return Page(Store.Text(report, "Name"), page.ToString());
            });
        }

        delegate (string[] Headers, List<string[]> Rows) ReportRows(Store store, Session session, DateTime? start, DateTime? end);

        /// <summary>The reports by their page: a sale is a desk log entry sold or delivered; an internet lead is answered by the customer's first activity completed after it.</summary>
        static readonly Dictionary<string, ReportRows> Reports = new Dictionary<string, ReportRows>(StringComparer.OrdinalIgnoreCase)
        {
            ["dailysales.asp"] = (store, session, start, end) => (new[] { "Date", "Ups", "Sales", "Front gross", "Back gross" },
                DeskLog(store, session, start, end).GroupBy(entry => Store.Date(entry, "Entry").Value.Date).OrderBy(day => day.Key)
                    .Select(day => new[] { day.Key.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), day.Count().ToString(), day.Count(IsSale).ToString(),
                        Money(day.Sum(entry => Store.Number(entry, "FrontGross"))), Money(day.Sum(entry => Store.Number(entry, "BackGross"))) }).ToList()),
            ["closingratio.asp"] = (store, session, start, end) => (new[] { "Salesperson", "Ups", "Sales", "Closing ratio" },
                DeskLog(store, session, start, end).GroupBy(entry => HomeRoutes.EmployeeName(store, Store.Number(entry, "SalespersonId"))).OrderBy(person => person.Key)
                    .Select(person => new[] { person.Key, person.Count().ToString(), person.Count(IsSale).ToString(), Percent(person.Count(IsSale), person.Count()) }).ToList()),
            ["activitycompletion.asp"] = (store, session, start, end) => (new[] { "Employee", "Due", "Completed", "Completion" },
                Store.Between(store.All("activities").Where(session.Sees), "DueDate", start, end).GroupBy(activity => HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId")))
                    .OrderBy(person => person.Key).Select(person => new[] { person.Key, person.Count().ToString(), person.Count(IsCompleted).ToString(), Percent(person.Count(IsCompleted), person.Count()) }).ToList()),
            ["overduetasks.asp"] = (store, session, start, end) => (new[] { "Employee", "Customer", "Task", "Due" },
                Store.Between(store.All("activities").Where(session.Sees), "DueDate", start, end).Where(activity => !IsCompleted(activity) && Store.Date(activity, "DueDate") < DateTime.Now)
                    .OrderBy(activity => HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId"))).ThenBy(activity => Store.Date(activity, "DueDate"))
                    .Select(activity => new[] { HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId")), HomeRoutes.CustomerName(store, Store.Number(activity, "CustomerId")),
                        Store.Text(activity, "Name"), Stamp(Store.Date(activity, "DueDate")) }).ToList()),
            ["leadresponse.asp"] = (store, session, start, end) => (new[] { "Customer", "Salesperson", "Lead in", "First response", "Response time" },
                DeskLog(store, session, start, end).Where(entry => (CustomerAreaRoutes.StatisticType(entry) & CustomerAreaRoutes.InternetLead) != 0).OrderBy(entry => Store.Date(entry, "Entry"))
                    .Select(entry =>
                    {
                        DateTime entered = Store.Date(entry, "Entry").Value;
                        DateTime? answered = store.All("activities").Where(session.Sees).Where(activity => Store.Number(activity, "CustomerId") == Store.Number(entry, "CustomerID"))
                            .Select(activity => Store.Date(activity, "CompletedDate")).Where(completed => completed >= entered).Min();
                        return new[] { Store.Text(entry, "Customer"), HomeRoutes.EmployeeName(store, Store.Number(entry, "SalespersonId")), Stamp(entered),
                            answered == null ? "None yet" : Stamp(answered), answered == null ? "" : (answered.Value - entered).ToString(@"d\.hh\:mm") };
                    }).ToList()),
        };

        static IEnumerable<JsonObject> DeskLog(Store store, Session session, DateTime? start, DateTime? end)
        {
            return Store.Between(store.All("desklogentries").Where(session.Sees), "Entry", start, end);
        }

        static bool IsSale(JsonObject entry) => Store.Text(entry, "Status") is "Sold" or "Delivered";

        static bool IsCompleted(JsonObject activity) => Store.Date(activity, "CompletedDate") != null;

        static string Money(long amount) => amount.ToString("C0", UnitedStates);

        static string Percent(int part, int whole) => whole == 0 ? "" : ((double)part / whole).ToString("P0", UnitedStates);

        static string Stamp(DateTime? date) => date?.ToString("MM/dd/yyyy h:mm tt", UnitedStates);

        static IResult Page(string title, string body)
        {
            string encoded = WebUtility.HtmlEncode(title);
            return Results.Content($"<!DOCTYPE html><html><head><title>{encoded}</title></head><body><h1>{encoded}</h1>{body}</body></html>", "text/html");
        }
    }
}
