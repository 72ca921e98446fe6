// Stands for the CRM server's sign-in: POST Auth checks users.json and opens a session (cookie),
// PUT Auth switches the session's company or employee, and the paths of the signed-in user's
// settings (FrameworkSettings, NotificationSubscribers, EmployeeList, ChangePassword, User).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    /// <summary>Who is signed in on one cookie, and for which company and employee.</summary>
    public class Session
    {
        public string Id { get; set; }
        public JsonObject Login { get; set; }
        public long OriginalUserId { get; set; }
        public long CurrentUserId { get; set; }
        public long CompanyId { get; set; }
        public long ChildCompanyId { get; set; }

        /// <summary>Records that carry a company belong to the session's company only.</summary>
        public bool Sees(JsonObject record)
        {
            return (!Store.Has(record, "CompanyId") || Store.Number(record, "CompanyId") == CompanyId)
                && (!Store.Has(record, "ChildCompanyId") || Store.Number(record, "ChildCompanyId") == ChildCompanyId);
        }
    }

    public class Sessions
    {
        public const string CookieName = "ALNOVIASession";
        readonly ConcurrentDictionary<string, Session> open = new ConcurrentDictionary<string, Session>();

        /// <summary>A new session for the user, its cookie set on the response.</summary>
        public Session Open(HttpContext context, JsonObject login, JsonObject employee)
        {
            Session session = new Session
            {
                Id = Guid.NewGuid().ToString("N"),
                Login = login,
                OriginalUserId = Store.IdOf(employee),
                CurrentUserId = Store.IdOf(employee),
                CompanyId = Store.Number(employee, "CompanyId"),
                ChildCompanyId = Store.Number(employee, "ChildCompanyId"),
            };
            open[session.Id] = session;
            context.Response.Cookies.Append(CookieName, session.Id, new CookieOptions { HttpOnly = true, Path = "/" });
            return session;
        }

        /// <summary>
        /// Lets through what needs no session (signing in, the heartbeat, password recovery, single sign-on,
        /// a file or a worksheet's page opened by its token outside the app, the pages outside the API) and
        /// requests with an open session's cookie, which it hands on in the request's items.
        /// </summary>
        public bool Admit(HttpContext context)
        {
            string path = context.Request.Path.Value ?? "";
            if (context.Request.Cookies.TryGetValue(CookieName, out string id) && open.TryGetValue(id, out Session session))
            {
                context.Items[nameof(Session)] = session;
                return true;
            }
            if (!path.StartsWith(Program.BasePath + "/", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            string resource = path.Substring(Program.BasePath.Length + 1);
            return (resource.Equals("Auth", StringComparison.OrdinalIgnoreCase) && HttpMethods.IsPost(context.Request.Method))
                || resource.Equals("Heartbeat", StringComparison.OrdinalIgnoreCase)
                || resource.StartsWith("SecuritySettings/PasswordRecovery", StringComparison.OrdinalIgnoreCase)
                || resource.StartsWith("auth/sso/", StringComparison.OrdinalIgnoreCase)
                || resource.StartsWith("Files/GetFileByToken/", StringComparison.OrdinalIgnoreCase)
                || (resource.Equals("CompanyWorksheets", StringComparison.OrdinalIgnoreCase) && HttpMethods.IsGet(context.Request.Method) && context.Request.Query.ContainsKey("token"));
        }
    }

    public static class AuthRoutes
    {
        // The app's AuthStatus numbers (006 Models/AuthStatus.cs).
        public const int Authorized = 0, UserNotFound = 2, UserInactive = 3, UserLocked = 4, PasswordExpired = 5;

        public static void Map(RouteGroupBuilder api, Store store, Sessions sessions)
        {
            api.MapPost("Auth", async (HttpContext context) =>
            {
                JsonObject body = await Program.Body(context.Request) ?? new JsonObject();
                (int status, JsonObject login, JsonObject employee) = Check(store, Store.Text(body, "UserName"), Store.Text(body, "Password"), Store.Text(body, "SSOAuthToken"));
                // A refused user is the app's User with no one signed in (no roles, products or departments); an expired
                // password signs in, flagged, so that the app asks for a new one.
                if (status != Authorized && status != PasswordExpired)
                {
                    return Program.Json(new JsonObject
                    {
                        ["AuthStatus"] = status,
                        ["IsAuthorized"] = false,
                        ["PasswordExpired"] = false,
                        ["NotAuthorizedMessage"] = status == UserNotFound ? "The user name or password is not correct." : "The account cannot sign in.",
                        ["ImpersonatedCompany"] = new JsonObject { ["Products"] = new JsonArray() },
                        ["OriginalUser"] = new JsonObject { ["id"] = 0, ["Roles"] = new JsonArray() },
                        ["ImpersonatedUser"] = new JsonObject { ["id"] = 0, ["Roles"] = new JsonArray(), ["Departments"] = new JsonArray() },
                    });
                }

                Session session = sessions.Open(context, login, employee);
                return Program.Json(UserOf(store, session));
            });

            // Company switch (CurrentCompanyId/CurrentChildCompanyId) or employee switch (CurrentUserId).
            api.MapPut("Auth", async (HttpContext context) =>
            {
                Session session = context.Session();
                JsonObject body = await Program.Body(context.Request) ?? new JsonObject();
                long companyId = Store.Number(body, "CurrentCompanyId");
                long childCompanyId = Store.Number(body, "CurrentChildCompanyId");
                long userId = Store.Number(body, "CurrentUserId");
                JsonObject original = store.Find("employees", session.OriginalUserId);

                if (companyId != session.CompanyId || childCompanyId != session.ChildCompanyId)
                {
                    bool allowed = CompaniesOf(store, session.Login).Any(company => Store.Number(company, "Id") == companyId && Store.Number(company, "ChildId") == childCompanyId);
                    if (!allowed) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    session.CompanyId = companyId;
                    session.ChildCompanyId = childCompanyId;
                    session.CurrentUserId = session.OriginalUserId;
                }
                else if (userId != 0 && userId != session.CurrentUserId)
                {
                    JsonObject employee = store.Find("employees", userId);
                    bool allowed = employee != null && session.Sees(employee) && (userId == session.OriginalUserId || HasRole(original, "CanViewSwitchUsers"));
                    if (!allowed) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    session.CurrentUserId = userId;
                }
                return Program.Json(UserOf(store, session));
            });

            api.MapGet("Heartbeat", (HttpContext context) => Program.Json(new JsonObject { ["IsAuthenticated"] = context.Session() != null }));

            api.MapGet("FrameworkSettings", (HttpContext context, string app, string platform) =>
            {
                JsonObject entry = store.All("frameworksettings").FirstOrDefault(setting =>
                    (Store.Text(setting, "App") == null || Store.Text(setting, "App") == app)
                    && (Store.Text(setting, "Platform") == null || Store.Text(setting, "Platform") == platform));
                return Program.Json(entry == null ? null : Store.Field(entry, "Settings")?.DeepClone());
            });

            api.MapGet("EmployeeList", (HttpContext context) =>
            {
                Session session = context.Session();
                return Program.Json(new JsonArray(store.All("employees").Where(session.Sees).Where(employee => Store.Flag(employee, "IsActive"))
                    .Select(employee => (JsonNode)new JsonObject { ["Id"] = Store.IdOf(employee), ["Name"] = Store.Text(employee, "FirstName") + " " + Store.Text(employee, "LastName") })
                    .ToArray()));
            });

            // Manager override: another employee's credentials, answered with that employee's roles;
            // credentials that match no user are answered with no one (id 0, no roles).
            api.MapPost("User", async (HttpContext context) =>
            {
                JsonObject body = await Program.Body(context.Request) ?? new JsonObject();
                JsonObject login = store.All("users").FirstOrDefault(user => string.Equals(Store.Text(user, "UserName"), Store.Text(body, "Name"), StringComparison.OrdinalIgnoreCase)
                    && Store.Text(user, "Password") == Store.Text(body, "Password") && Store.Flag(user, "IsActive"));
                JsonObject employee = login == null ? null : store.Find("employees", Store.Number(login, "EmployeeId"));
                return Program.Json(employee == null ? new JsonObject { ["id"] = 0, ["Roles"] = new JsonArray(), ["Departments"] = new JsonArray() } : RolesOf(store, employee, null));
            });

            api.MapGet("ChangePassword/GetPasswordCriteria", () => Program.Json(store.All("passwordcriteria").FirstOrDefault()?.DeepClone()));

            api.MapPost("ChangePassword", async (HttpContext context) =>
            {
                Session session = context.Session();
                JsonObject body = await Program.Body(context.Request) ?? new JsonObject();
                string next = Store.Text(body, "NewPassword") ?? "";
                JsonObject criteria = store.All("passwordcriteria").FirstOrDefault();
                List<string> failures = new List<string>();
                if (Store.Text(body, "OriginalPassword") != Store.Text(session.Login, "Password")) failures.Add("The current password is not correct.");
                if (next.Length < Store.Number(criteria, "MinimumPasswordLength")) failures.Add("The new password is too short.");
                if (next == Store.Text(session.Login, "Password")) failures.Add("The new password must differ from the current one.");
                if (failures.Count == 0)
                {
                    lock (store.Gate)
                    {
                        session.Login["Password"] = next;
                        session.Login["PasswordExpired"] = false;
                    }
                }
                body["Success"] = failures.Count == 0;
                body["FailureReasons"] = new JsonArray(failures.Select(failure => (JsonNode)failure).ToArray());
                return Program.Json(body);
            });

            api.MapGet("NotificationSubscribers", (HttpContext context) =>
                Program.Json(new JsonArray(Store.Matching(store.All("notificationsubscribers"), context.Request.Query).Select(Store.Copy).ToArray())));

            api.MapPost("NotificationSubscribers", async (HttpContext context) =>
            {
                JsonObject subscriber = await Program.Body(context.Request);
                if (subscriber == null) return Results.BadRequest();
                subscriber["EntryDate"] = Store.Stamp(DateTime.Now);
                return Program.Json(Store.Copy(store.Add("notificationsubscribers", subscriber)));
            });

            api.MapPut("NotificationSubscribers", async (HttpContext context) =>
            {
                JsonObject subscriber = await Program.Body(context.Request);
                if (subscriber == null) return Results.BadRequest();
                return Program.Json(Store.Copy(store.Save("notificationsubscribers", subscriber)));
            });

            api.MapGet("PushNotificationTypes", () => Program.Json(new JsonArray(store.All("pushnotificationtypes").Select(Store.Copy).ToArray())));
        }

        /// <summary>
        /// The user of the name and password, or of the single sign-on token when one is given, with his employee
        /// record and whether he may sign in: an expired password signs in (PasswordExpired), the others are refused.
        /// </summary>
        public static (int Status, JsonObject Login, JsonObject Employee) Check(Store store, string userName, string password, string token)
        {
            JsonObject login = store.All("users").FirstOrDefault(user => string.IsNullOrEmpty(token)
                ? string.Equals(Store.Text(user, "UserName"), userName ?? "", StringComparison.OrdinalIgnoreCase) && Store.Text(user, "Password") == (password ?? "")
                : Store.Text(user, "SSOAuthToken") == token);
            JsonObject employee = login == null ? null : store.Find("employees", Store.Number(login, "EmployeeId"));

            int status = login == null || employee == null ? UserNotFound
                : !Store.Flag(login, "IsActive") ? UserInactive
                : Store.Flag(login, "IsLocked") ? UserLocked
                : Store.Flag(login, "PasswordExpired") ? PasswordExpired
                : Authorized;
            return (status, login, employee);
        }

        static bool HasRole(JsonObject employee, string role)
        {
            return (Store.Field(employee, "Roles") as JsonArray)?.Any(value => value?.ToString() == role) == true;
        }

        static IEnumerable<JsonObject> CompaniesOf(Store store, JsonObject login)
        {
            IEnumerable<JsonNode> allowed = (Store.Field(login, "Companies") as JsonArray) ?? new JsonArray();
            return store.All("companies").Where(company => allowed.OfType<JsonObject>().Any(pair =>
                Store.Number(pair, "Id") == Store.Number(company, "Id") && Store.Number(pair, "ChildId") == Store.Number(company, "ChildId")));
        }

        /// <summary>The app's UserRoles: the employee with the departments of the company he works in.</summary>
        static JsonObject RolesOf(Store store, JsonObject employee, JsonObject company)
        {
            JsonArray departmentIds = Store.Field(employee, "DepartmentIds") as JsonArray ?? new JsonArray();
            JsonArray departments = Store.Field(company, "Departments") as JsonArray ?? new JsonArray();
            return new JsonObject
            {
                ["id"] = Store.IdOf(employee),
                ["FirstName"] = Store.Text(employee, "FirstName"),
                ["LastName"] = Store.Text(employee, "LastName"),
                ["Roles"] = Store.Field(employee, "Roles")?.DeepClone() ?? new JsonArray(),
                ["Departments"] = new JsonArray(departments.OfType<JsonObject>()
                    .Where(department => departmentIds.Any(id => id?.ToString() == Store.IdOf(department).ToString()))
                    .Select(department => department.DeepClone()).ToArray()),
            };
        }

        static JsonObject CompanyRecord(Store store, long id, long childId)
        {
            return store.All("companies").FirstOrDefault(company => Store.Number(company, "Id") == id && Store.Number(company, "ChildId") == childId);
        }

        /// <summary>The app's User for the session: who signed in, as whom and for which company.</summary>
        static JsonObject UserOf(Store store, Session session)
        {
            JsonObject original = store.Find("employees", session.OriginalUserId);
            JsonObject current = store.Find("employees", session.CurrentUserId);
            JsonObject originalCompany = CompanyRecord(store, Store.Number(original, "CompanyId"), Store.Number(original, "ChildCompanyId"));
            JsonObject company = CompanyRecord(store, session.CompanyId, session.ChildCompanyId);
            JsonArray companyList = new JsonArray(CompaniesOf(store, session.Login)
                .Select(entry => (JsonNode)new JsonObject { ["Id"] = Store.Number(entry, "Id"), ["ChildId"] = Store.Number(entry, "ChildId"), ["Name"] = Store.Text(entry, "Name") }).ToArray());
            JsonArray products = Store.Field(company, "Products") as JsonArray ?? new JsonArray();

            return new JsonObject
            {
                ["AuthStatus"] = Store.Flag(session.Login, "PasswordExpired") ? PasswordExpired : Authorized,
                ["IsAuthorized"] = true,
                ["NotAuthorizedMessage"] = null,
                ["OriginalCompanyId"] = Store.Number(original, "CompanyId"),
                ["OriginalChildCompanyId"] = Store.Number(original, "ChildCompanyId"),
                ["OriginalUserId"] = session.OriginalUserId,
                ["CurrentCompanyId"] = session.CompanyId,
                ["CurrentChildCompanyId"] = session.ChildCompanyId,
                ["CurrentUserId"] = session.CurrentUserId,
                ["SessionId"] = session.Id,
                ["ImpersonatedCompanyName"] = Store.Text(company, "Name"),
                ["CompanyList"] = companyList.ToJsonString(),
                ["HasAccessToProduct"] = true,
                ["CompanyHasClick2Call"] = products.Any(product => product?.ToString() == "Click2Call"),
                ["PasswordExpired"] = Store.Flag(session.Login, "PasswordExpired"),
                ["IsBriretecSpecialist"] = HasRole(original, "brireTecSpecialist"),
                ["OriginalCompany"] = originalCompany?.DeepClone(),
                ["ImpersonatedCompany"] = company?.DeepClone(),
                ["OriginalUser"] = RolesOf(store, original, originalCompany),
                ["ImpersonatedUser"] = RolesOf(store, current, company),
            };
        }
    }
}
