// Stands for the CRM server's home-page paths: the signed-in salesperson (Employees), his desk
// log numbers, his day's appointments, the showroom's walk-ins, his organizer and lead acceptance,
// all computed from employees.json, activities.json, desklogentries.json and customers.json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class HomeRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            api.MapGet("Employees", (HttpContext context) =>
            {
                Session session = context.Session();
                long id = long.TryParse(context.Request.Query["Id"], out long asked) ? asked : 0;
                if (id != 0)
                {
                    return Program.Json(SalesPerson(store, store.Find("employees", id), context.Request.Query["IncludePhotos"] != "False"));
                }
                return Program.Json(new JsonArray(Store.Matching(store.All("employees").Where(session.Sees), context.Request.Query, "IncludePhotos")
                    .Select(employee => (JsonNode)SalesPerson(store, employee, false)).ToArray()));
            });

            api.MapGet("Employees/{id:long}", (HttpContext context, long id) =>
                Program.Json(SalesPerson(store, store.Find("employees", id), context.Request.Query["IncludePhotos"] != "False")));

            api.MapGet("EmployeesBasic", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("employees").Where(context.Session().Sees).Where(employee => Store.Flag(employee, "IsActive"))
                    .Select(employee => (JsonNode)new JsonObject
                    {
                        ["id"] = Store.IdOf(employee),
                        ["FirstName"] = Store.Text(employee, "FirstName"),
                        ["LastName"] = Store.Text(employee, "LastName"),
                        ["FullName"] = Store.Text(employee, "FirstName") + " " + Store.Text(employee, "LastName"),
                        ["IsActive"] = true,
                        ["Positions"] = Store.Field(employee, "Positions")?.DeepClone(),
                    }).ToArray())));

            api.MapGet("Employee/LeadAcceptance", (HttpContext context) =>
                Program.Json(new JsonObject { ["AcceptLeads"] = Store.Flag(store.Find("employees", context.Session().CurrentUserId), "AcceptLeads") }));

            api.MapGet("Employee/LeadAcceptance/Toggle", (HttpContext context) =>
            {
                JsonObject employee = store.Find("employees", context.Session().CurrentUserId);
                lock (store.Gate)
                {
                    employee["AcceptLeads"] = !Store.Flag(employee, "AcceptLeads");
                }
                return Program.Json(new JsonObject { ["AcceptLeads"] = Store.Flag(employee, "AcceptLeads") });
            });

            // The salesperson's desk log numbers over the query's dates (today by default).
            api.MapGet("DesklogStatistics", (HttpContext context) =>
            {
                Session session = context.Session();
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                List<JsonObject> entries = Store.Between(store.All("desklogentries").Where(session.Sees), "Entry", start, end)
                    .Where(entry => Store.Number(entry, "SalespersonId") == session.CurrentUserId).ToList();
                JsonObject statistics = Statistics(entries, start, end);
                statistics["Appointments"] = Store.Between(store.All("activities").Where(session.Sees), "DueDate", start, end)
                    .Count(activity => Store.Number(activity, "CurrentOwnerId") == session.CurrentUserId && IsAppointment(activity));
                return Program.Json(statistics);
            });

            api.MapGet("MyDayAppointments", (HttpContext context) =>
            {
                Session session = context.Session();
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                IEnumerable<JsonObject> appointments = Store.Between(store.All("activities").Where(session.Sees), "DueDate", start, end)
                    .Where(activity => Store.Number(activity, "CurrentOwnerId") == session.CurrentUserId && IsAppointment(activity) && Store.Date(activity, "CompletedDate") == null)
                    .OrderBy(activity => Store.Date(activity, "DueDate"));
                return Program.Json(new JsonArray(appointments.Select(activity => (JsonNode)new JsonObject
                {
                    ["ID"] = Store.Number(activity, "CustomerId"),
                    ["ActivityId"] = Store.IdOf(activity),
                    ["OpportunityId"] = Store.Number(activity, "OpportunityId"),
                    ["Name"] = CustomerName(store, Store.Number(activity, "CustomerId")),
                    ["ActivityName"] = Store.Text(activity, "Name"),
                    ["DueDate"] = Store.Field(activity, "DueDate")?.DeepClone(),
                    ["Comment"] = Store.Text(activity, "UserComments"),
                }).ToArray()));
            });

            // Walk-ins of the day still in the showroom.
            api.MapGet("MyDayShowroom", (HttpContext context) =>
            {
                Session session = context.Session();
                IEnumerable<JsonObject> visits = Store.Between(store.All("desklogentries").Where(session.Sees), "Entry", DateTime.Today, DateTime.Today)
                    .Where(entry => Store.Text(entry, "Source") == "Showroom" && !Store.Flag(entry, "LeftShowroom"))
                    .OrderBy(entry => Store.Date(entry, "Entry"));
                return Program.Json(new JsonArray(visits.Select(entry => (JsonNode)new JsonObject
                {
                    ["ID"] = Store.Number(entry, "CustomerId"),
                    ["DesklogVisitId"] = Store.IdOf(entry),
                    ["Name"] = CustomerName(store, Store.Number(entry, "CustomerId")),
                    ["Salesperson"] = EmployeeName(store, Store.Number(entry, "SalespersonId")),
                    ["Entry"] = Store.Field(entry, "Entry")?.DeepClone(),
                    ["Comments"] = Store.Text(entry, "Comments"),
                }).ToArray()));
            });

            // The salesperson's open activities due in the query's dates.
            api.MapGet("Organizer", (HttpContext context) =>
            {
                Session session = context.Session();
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                IEnumerable<JsonObject> open = Store.Between(store.All("activities").Where(session.Sees), "DueDate", start, end)
                    .Where(activity => Store.Number(activity, "CurrentOwnerId") == session.CurrentUserId && Store.Date(activity, "CompletedDate") == null)
                    .OrderBy(activity => Store.Date(activity, "DueDate"));
                return Program.Json(new JsonArray(open.Select(activity => (JsonNode)OrganizerItem(store, activity)).ToArray()));
            });
        }

        public static bool IsAppointment(JsonObject activity)
        {
            return (Store.Text(activity, "TypeName") ?? "").Contains("Appointment", StringComparison.OrdinalIgnoreCase);
        }

        public static string CustomerName(Store store, long customerId)
        {
            JsonObject customer = store.Find("customers", customerId);
            return customer == null ? null : Store.Text(customer, "FirstName") + " " + Store.Text(customer, "LastName");
        }

        public static string EmployeeName(Store store, long employeeId)
        {
            JsonObject employee = store.Find("employees", employeeId);
            return employee == null ? null : Store.Text(employee, "FirstName") + " " + Store.Text(employee, "LastName");
        }

        public static JsonObject OrganizerItem(Store store, JsonObject activity)
        {
            return new JsonObject
            {
                ["id"] = Store.IdOf(activity),
                ["Name"] = Store.Text(activity, "Name"),
                ["ActivityTypeId"] = Store.Number(activity, "Type"),
                ["ActivityTypeName"] = Store.Text(activity, "TypeName"),
                ["AssignedUserId"] = Store.Number(activity, "CurrentOwnerId"),
                ["DeptType"] = store.All("companies").SelectMany(company => Store.Field(company, "Departments") as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                    .Where(department => Store.IdOf(department) == Store.Number(activity, "DepartmentId")).Select(department => Store.Text(department, "Name")).FirstOrDefault(),
                ["CustomerId"] = Store.Number(activity, "CustomerId"),
                ["CustomerName"] = CustomerName(store, Store.Number(activity, "CustomerId")),
                ["OpportunityId"] = Store.Number(activity, "OpportunityId"),
                ["DueDate"] = Store.Field(activity, "DueDate")?.DeepClone(),
                ["Comment"] = Store.Text(activity, "UserComments"),
            };
        }

        /// <summary>The employee as the app's SalesPerson; the photo only when asked for.</summary>
        static JsonObject SalesPerson(Store store, JsonObject employee, bool includePhotos)
        {
            if (employee == null) return null;
            JsonObject person = Store.Copy(employee);
            person["FullName"] = Store.Text(employee, "FirstName") + " " + Store.Text(employee, "LastName");
            if (!includePhotos) person.Remove("PhotoUrl");
            return person;
        }

        /// <summary>
        /// Counts of desk log entries by the app's statistic bits (an entry's StatisticsType holds
        /// each kind it counts for, as DeskLogEntryPageModel names them), as DesklogStatisticsFull
        /// and DesklogStatistics name them.
        /// </summary>
        public static JsonObject Statistics(List<JsonObject> entries, DateTime? start, DateTime? end)
        {
            int Count(long bits) => entries.Count(entry => Is(entry, bits));
            decimal Sum(string field) => entries.Where(entry => Is(entry, 1)).Sum(entry => decimal.TryParse(Store.Text(entry, field), out decimal value) ? value : 0);
            return new JsonObject
            {
                ["StartDate"] = Store.Stamp(start),
                ["EndDate"] = Store.Stamp(end),
                ["Ups"] = Count(8 | 512 | 2048 | 8192),
                ["Sold"] = Count(1),
                ["SoldNew"] = Count(2),
                ["SoldUsed"] = Count(4),
                ["SoldTotal"] = Count(1),
                ["Showroom"] = Count(8),
                ["ShowroomSold"] = Count(16),
                ["ShowroomSoldNew"] = Count(134217728),
                ["ShowroomSoldUsed"] = Count(268435456),
                ["Internet"] = Count(512),
                ["InternetSold"] = Count(1024),
                ["InternetSoldNew"] = Count(536870912),
                ["InternetSoldUsed"] = Count(1073741824),
                ["Phone"] = Count(2048),
                ["PhoneSold"] = Count(4096),
                ["PhoneSoldNew"] = Count(2147483648),
                ["PhoneSoldUsed"] = Count(4294967296),
                ["LeadLink"] = Count(8192),
                ["LeadLinkSold"] = Count(16384),
                ["CampaignSoldNew"] = Count(8589934592),
                ["CampaignSoldUsed"] = Count(17179869184),
                ["BeBack"] = Count(32768),
                ["WriteUp"] = Count(262144),
                ["Demo"] = Count(524288),
                ["Appraisal"] = Count(1048576),
                ["TurnedOver"] = Count(2097152),
                ["OverMinutes"] = Count(4194304),
                ["FrontGP"] = Sum("FrontGross"),
                ["TotalGP"] = Sum("FrontGross") + Sum("BackGross"),
            };
        }

        /// <summary>Whether the entry counts for any of the statistic bits.</summary>
        public static bool Is(JsonObject entry, long bits)
        {
            return (Store.Number(entry, "StatisticsType") & bits) != 0;
        }
    }
}
