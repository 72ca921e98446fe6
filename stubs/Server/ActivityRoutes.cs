// Stands for the CRM server's activity and desk log paths: activities (tasks, appointments,
// notes) and a customer's activity history from activities.json, the desk log entries and their
// statistics from desklogentries.json, and the status and workflow look-up lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class ActivityRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // GET ?opportunityId&desklogVisitId (the deal's newest activity, one object as FinishPageModel reads it), GET /{id}, POST (a new activity or note), PUT (completed).
            Program.MapRecords(api, store, "Activities", "activities", "DueDate", single: true);

            // PUT: the activity saved. Completed with a next due date, the open activity that its outcome
            // (StatusId, workflowoutcomes.json) names next is added for NextEmployeeId at NextDueDate, on the
            // same customer and deal; completed as the customer left the showroom (the visit's activity,
            // LeftShowroom), its deal's visit ends. (Answers before the plain PUT.)
            api.MapPut("Activities", async (HttpContext context) =>
            {
                JsonObject activity = await Program.Body(context.Request);
                if (activity == null) return Results.BadRequest();
                JsonObject saved = store.Save("activities", activity);
                if (Store.Date(saved, "CompletedDate") == null) return Program.Json(Store.Copy(saved));
                JsonObject outcome = store.Find("workflowoutcomes", Store.Number(saved, "StatusId"));
                JsonObject next = (Store.Field(outcome, "WorkflowNextActivities") as JsonArray)?.OfType<JsonObject>()
                    .Select(link => store.Find("workflowactivities", Store.Number(link, "NextWorkflowActivityId"))).FirstOrDefault(found => found != null);
                if (Store.Date(saved, "NextDueDate") is DateTime due && next != null)
                {
                    store.Add("activities", new JsonObject
                    {
                        ["CompanyId"] = Store.Number(saved, "CompanyId"),
                        ["CustomerId"] = Store.Number(saved, "CustomerId"),
                        ["OpportunityId"] = Store.Number(saved, "OpportunityId"),
                        ["CurrentOwnerId"] = Store.Number(saved, "NextEmployeeId"),
                        ["CreatorId"] = context.Session().CurrentUserId,
                        ["DepartmentId"] = Store.Field(saved, "DepartmentId")?.DeepClone(),
                        ["Type"] = Store.Number(next, "ActivityType"),
                        ["Name"] = Store.Text(next, "Name"),
                        ["DueDate"] = Store.Stamp(due),
                        ["EntryDate"] = Store.Stamp(DateTime.Now),
                        ["UserComments"] = Store.Text(saved, "NextUserComments"),
                        ["CreateTaskId"] = Store.IdOf(next),
                    });
                }
                if (Store.Flag(saved, "LeftShowroom") && store.Find("opportunities", Store.Number(saved, "OpportunityId")) is JsonObject deal)
                {
                    CustomerAreaRoutes.SetInShowroom(store, deal, false);
                }
                return Program.Json(Store.Copy(saved));
            }).WithOrder(-1);

            // The customer's activities as the app's ActivityHistory: the open ones "Scheduled"
            // (soonest first), then the done ones "Completed" (newest first), with their deal.
            api.MapGet("ActivityHistory", (HttpContext context, long customerId) =>
            {
                List<JsonObject> activities = store.All("activities").Where(context.Session().Sees)
                    .Where(activity => Store.Number(activity, "CustomerId") == customerId).ToList();
                IEnumerable<JsonObject> ordered = activities.Where(activity => Store.Date(activity, "CompletedDate") == null).OrderBy(activity => Store.Date(activity, "DueDate"))
                    .Concat(activities.Where(activity => Store.Date(activity, "CompletedDate") != null).OrderByDescending(activity => Store.Date(activity, "CompletedDate")));
                return Program.Json(new JsonArray(ordered.Select((activity, order) =>
                {
                    JsonObject deal = store.Find("opportunities", Store.Number(activity, "OpportunityId"));
                    DateTime? completed = Store.Date(activity, "CompletedDate");
                    return (JsonNode)new JsonObject
                    {
                        ["id"] = Store.IdOf(activity),
                        ["Order"] = order,
                        ["Category"] = completed == null ? "Scheduled" : "Completed",
                        ["Name"] = Store.Text(activity, "Name"),
                        ["TaskTypeID"] = Store.Number(activity, "Type"),
                        ["DueDate"] = Store.Stamp(Store.Date(activity, "DueDate") ?? DateTime.MinValue),
                        ["DueDateFormatted"] = Formatted(Store.Date(activity, "DueDate")),
                        ["CompletedDate"] = Store.Stamp(completed ?? DateTime.MinValue),
                        ["CompletedDateFormatted"] = Formatted(completed),
                        ["ClosedDate"] = Store.Stamp(completed ?? DateTime.MinValue),
                        ["AssignedToId"] = Store.Number(activity, "CurrentOwnerId"),
                        ["AssignedTo"] = HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId")),
                        ["CompletedBy"] = HomeRoutes.EmployeeName(store, Store.Number(activity, "CompletedById")),
                        ["Comment"] = Store.Text(activity, "UserComments"),
                        ["OpptyId"] = Store.Number(activity, "OpportunityId"),
                        ["EmailMessageId"] = Store.Field(activity, "EmailMessageId")?.DeepClone(),
                        ["OpptyDateIn"] = Store.Stamp(Store.Date(deal, "DateIn") ?? DateTime.MinValue),
                        ["OpptyDateInFormatted"] = Formatted(Store.Date(deal, "DateIn")),
                        ["OpptyUpType"] = Store.Text(Store.Field(deal, "UpType") as JsonObject, "Name"),
                        ["OpptySource"] = Store.Text(deal, "SourceName"),
                        ["OpptyStatus"] = Store.Text(deal, "Status"),
                        ["OpptySubStatus"] = Store.Text(deal, "SubStatus"),
                        ["OpptyPrimarySalesperson"] = HomeRoutes.EmployeeName(store, Store.Number(deal, "PrimarySalespersonId")),
                    };
                }).ToArray()));
            });

            // GET ?startDate&endDate&statisticType: the entries of those days that count for the
            // statistic (a bit of their StatisticsType), and by department: DesklogEntries/byDept/{id}?...
            api.MapGet("DesklogEntries", (HttpContext context) => Program.Json(DesklogEntries(store, context, null)));
            api.MapGet("DesklogEntries/byDept/{departmentId:long}", (HttpContext context, long departmentId) => Program.Json(DesklogEntries(store, context, departmentId)));

            // The company's (or one department's) desk log numbers over the query's dates.
            api.MapGet("DesklogStatisticsFull", (HttpContext context) => Program.Json(CompanyStatistics(store, context, null)));
            api.MapGet("DesklogStatisticsFull/ByDept/{departmentId:long}", (HttpContext context, long departmentId) => Program.Json(CompanyStatistics(store, context, departmentId)));
            api.MapGet("DesklogDepartments", (HttpContext context) =>
            {
                JsonObject company = store.All("companies").FirstOrDefault(entry => Store.Number(entry, "Id") == context.Session().CompanyId && Store.Number(entry, "ChildId") == context.Session().ChildCompanyId);
                return Program.Json(Store.Field(company, "Departments")?.DeepClone() ?? new JsonArray());
            });

            Program.MapRecords(api, store, "StatusList", "statuslist");
            Program.MapRecords(api, store, "Workflows", "workflows");
        }

        static string Formatted(DateTime? date)
        {
            return date?.ToString("M/d/yyyy h:mm tt", System.Globalization.CultureInfo.InvariantCulture);
        }

        static JsonArray DesklogEntries(Store store, HttpContext context, long? departmentId)
        {
            (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
            long statistic = long.TryParse(context.Request.Query["statisticType"], out long asked) ? asked : 0;
            return new JsonArray(Store.Between(store.All("desklogentries").Where(context.Session().Sees), "Entry", start, end)
                .Where(entry => (departmentId == null || Store.Number(entry, "DepartmentId") == departmentId) && (statistic == 0 || HomeRoutes.Is(entry, statistic)))
                .OrderBy(entry => Store.Date(entry, "Entry")).Select(entry => (JsonNode)Store.Copy(entry)).ToArray());
        }

        static JsonObject CompanyStatistics(Store store, HttpContext context, long? departmentId)
        {
            (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
            List<JsonObject> entries = Store.Between(store.All("desklogentries").Where(context.Session().Sees), "Entry", start, end)
                .Where(entry => departmentId == null || Store.Number(entry, "DepartmentId") == departmentId).ToList();
            return HomeRoutes.Statistics(entries, start, end);
        }
    }
}
