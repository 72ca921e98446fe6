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
            // GET ?opportunityId&desklogVisitId, GET /{id}, POST (a new activity or note), PUT (completed).
            Program.MapRecords(api, store, "Activities", "activities", "DueDate");

            // The customer's done activities, newest first.
            api.MapGet("ActivityHistory", (HttpContext context, long customerId) =>
                Program.Json(new JsonArray(store.All("activities").Where(context.Session().Sees)
                    .Where(activity => Store.Number(activity, "CustomerId") == customerId && Store.Date(activity, "CompletedDate") != null)
                    .OrderByDescending(activity => Store.Date(activity, "CompletedDate"))
                    .Select(activity => (JsonNode)new JsonObject
                    {
                        ["id"] = Store.IdOf(activity),
                        ["Name"] = Store.Text(activity, "Name"),
                        ["Category"] = Store.Text(activity, "TypeName"),
                        ["TaskTypeID"] = Store.Number(activity, "Type"),
                        ["DueDate"] = Store.Field(activity, "DueDate")?.DeepClone(),
                        ["CompletedDate"] = Store.Field(activity, "CompletedDate")?.DeepClone(),
                        ["AssignedToId"] = Store.Number(activity, "CurrentOwnerId"),
                        ["AssignedTo"] = HomeRoutes.EmployeeName(store, Store.Number(activity, "CurrentOwnerId")),
                        ["CompletedBy"] = HomeRoutes.EmployeeName(store, Store.Number(activity, "CompletedById")),
                        ["Comment"] = Store.Text(activity, "UserComments"),
                        ["OpptyId"] = Store.Number(activity, "OpportunityId"),
                    }).ToArray())));

            // GET ?startDate&endDate&statisticType, and by department: DesklogEntries/byDept/{id}?...
            Program.MapRecords(api, store, "DesklogEntries", "desklogentries", "DateIn");
            api.MapGet("DesklogEntries/byDept/{departmentId:long}", (HttpContext context, long departmentId) =>
            {
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                return Program.Json(new JsonArray(Store.Between(Store.Matching(store.All("desklogentries").Where(context.Session().Sees), context.Request.Query, "startDate", "endDate"), "DateIn", start, end)
                    .Where(entry => Store.Number(entry, "DepartmentId") == departmentId).Select(entry => (JsonNode)Store.Copy(entry)).ToArray()));
            });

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

        static JsonObject CompanyStatistics(Store store, HttpContext context, long? departmentId)
        {
            (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
            List<JsonObject> entries = Store.Between(store.All("desklogentries").Where(context.Session().Sees), "DateIn", start, end)
                .Where(entry => departmentId == null || Store.Number(entry, "DepartmentId") == departmentId).ToList();
            return HomeRoutes.Statistics(entries, start, end);
        }
    }
}
