// Stands for the CRM server's paths of the customer area that CustomerRoutes does not answer: a new
// customer, the new internet leads, the customers an employee recently actioned, a deal's
// in-showroom status, the customer's relationships (co-buyers), the test drives of a deal's
// vehicle and where customers come from, from customers.json, opportunities.json,
// desklogentries.json, activities.json, customerrelationships.json, testdrives.json and
// sources.json. (The customer's profile answers, customerprofileanswers.json, are answered with
// the questions in the activity area's routes.)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class CustomerAreaRoutes
    {
        /// <summary>The desk log's statistic bit of an internet lead (the app's query asks for it).</summary>
        public const long InternetLead = 512;

        /// <summary>The sales step that the app adds to a deal while its customer is in the showroom.</summary>
        const long InShowroomStep = 254;

        public static void Map(RouteGroupBuilder api, Store store)
        {
            // A new customer of the session's company, stored under a new id (both of the app's id fields).
            api.MapPost("Customer", async (HttpContext context) =>
            {
                JsonObject customer = await Program.Body(context.Request);
                if (customer == null) return Results.BadRequest();
                customer["id"] = null;
                customer["Id"] = null;
                customer["CompanyId"] = context.Session().CompanyId;
                customer["LastUpdated"] = Store.Stamp(DateTime.Now);
                NumberPhones(customer);
                return Program.Json(Store.Copy(store.Add("customers", customer)));
            });

            // Internet leads of the desk log that nobody has answered yet: no activity of the
            // customer completed since the lead came in; the task is his open activity, if any.
            api.MapGet("InternetSalesNewLead", (HttpContext context) =>
            {
                Session session = context.Session();
                List<JsonObject> activities = store.All("activities").Where(session.Sees).ToList();
                IEnumerable<JsonNode> leads = store.All("desklogentries").Where(session.Sees)
                    .Where(entry => (StatisticType(entry) & InternetLead) != 0)
                    .Select(entry =>
                    {
                        long customerId = Store.Number(entry, "CustomerId");
                        DateTime entered = EntryDate(entry) ?? DateTime.Now;
                        List<JsonObject> his = activities.Where(activity => Store.Number(activity, "CustomerId") == customerId).ToList();
                        if (his.Any(activity => Store.Date(activity, "CompletedDate") >= entered)) return null;
                        JsonObject task = his.Where(activity => Store.Date(activity, "CompletedDate") == null)
                            .OrderBy(activity => Store.Date(activity, "DueDate") ?? DateTime.MaxValue).FirstOrDefault();
                        long salespersonId = Store.Number(entry, "SalespersonId");
                        TimeSpan elapsed = DateTime.Now - entered;
                        return (JsonNode)new JsonObject
                        {
                            ["CustomerID"] = customerId,
                            ["Customer"] = Store.Text(entry, "Customer") ?? HomeRoutes.CustomerName(store, customerId),
                            ["OpptyID"] = DealId(store, entry),
                            ["SoughtVehicle"] = Store.Text(entry, "SoughtVehicle"),
                            ["SalespersonId"] = salespersonId,
                            ["Salesperson"] = HomeRoutes.EmployeeName(store, salespersonId),
                            ["TaskTypeId"] = task == null ? null : Store.Number(task, "Type"),
                            ["Source"] = Store.Text(entry, "Source"),
                            ["ElapsedTime"] = (elapsed < TimeSpan.Zero ? TimeSpan.Zero : elapsed).ToString(@"d\.hh\:mm\:ss"),
                            ["Entry"] = Store.Stamp(entered),
                            ["TaskId"] = task == null ? null : Store.IdOf(task),
                            ["Task"] = Store.Text(task, "Name"),
                        };
                    })
                    .Where(lead => lead != null);
                return Program.Json(new JsonArray(leads.ToArray()));
            });

            // The customers whose activities the employee completed in the dates, his latest one first.
            api.MapPut("RecentProspects", async (HttpContext context) =>
            {
                Session session = context.Session();
                JsonObject search = await Program.Body(context.Request);
                if (search == null) return Results.BadRequest();
                long userId = Store.Number(search, "UserId");
                DateTime? start = Store.Date(search, "StartDate"), end = Store.Date(search, "EndDate");
                string company = Store.Text(store.All("companies").FirstOrDefault(record => Store.IdOf(record) == session.CompanyId), "Name");
                IEnumerable<JsonNode> rows = Store.Between(store.All("activities").Where(session.Sees)
                        .Where(activity => Store.Number(activity, "CompletedById") == userId), "CompletedDate", start, end)
                    .GroupBy(activity => Store.Number(activity, "CustomerId"))
                    .Select(group => group.OrderByDescending(activity => Store.Date(activity, "CompletedDate")).First())
                    .OrderByDescending(activity => Store.Date(activity, "CompletedDate"))
                    .Select(activity =>
                    {
                        long customerId = Store.Number(activity, "CustomerId");
                        JsonObject deal = store.Find("opportunities", Store.Number(activity, "OpportunityId"));
                        return (JsonNode)new JsonObject
                        {
                            ["CompanyId"] = session.CompanyId,
                            ["PersonId"] = customerId,
                            ["UserId"] = userId,
                            ["Customer"] = HomeRoutes.CustomerName(store, customerId),
                            ["Activity"] = Store.Text(activity, "Name"),
                            ["Date"] = Store.Field(activity, "CompletedDate")?.DeepClone(),
                            ["Salesperson"] = HomeRoutes.EmployeeName(store, Store.Number(deal, "PrimarySalespersonId")),
                            ["ProspectIn"] = Store.Field(deal, "DateIn")?.DeepClone(),
                            ["DealStatus"] = Store.Text(deal, "Status"),
                            ["DealSubStatus"] = Store.Text(deal, "SubStatus"),
                            ["ChildCompany"] = company,
                        };
                    });
                return Program.Json(new JsonArray(rows.ToArray()));
            });

            // A deal's customer is in the showroom while the deal holds the in-showroom sales step.
            api.MapGet("DealShowroomStatus", (HttpContext context, long customerId, long dealId) =>
            {
                JsonObject deal = store.Find("opportunities", dealId);
                bool his = deal != null && context.Session().Sees(deal) && Store.Number(deal, "CustomerId") == customerId;
                return Program.Json(new JsonObject
                {
                    ["IsInShowroom"] = his && SalesSteps(deal).Contains(InShowroomStep),
                    ["DealId"] = his ? dealId : 0,
                });
            });

            api.MapPut("DealShowroomStatus", async (HttpContext context) =>
            {
                JsonObject status = await Program.Body(context.Request);
                JsonObject deal = status == null ? null : store.Find("opportunities", Store.Number(status, "DealId"));
                if (deal == null || !context.Session().Sees(deal)) return Results.NotFound();
                bool inShowroom = Store.Flag(status, "IsInShowroom");
                SetInShowroom(store, deal, inShowroom);
                return Program.Json(new JsonObject { ["IsInShowroom"] = inShowroom, ["DealId"] = Store.IdOf(deal) });
            });

            // The customer's relationships (co-buyers), each with the related customer as stored now.
            api.MapGet("Relationships/ByCustomerId/{id:long}", (HttpContext context, long id) =>
                Program.Json(new JsonArray(store.All("customerrelationships").Where(context.Session().Sees)
                    .Where(relationship => Store.Number(relationship, "PersonId") == id)
                    .Select(relationship =>
                    {
                        JsonObject answer = Store.Copy(relationship);
                        JsonObject related = Store.Field(relationship, "Customer") as JsonObject;
                        if (store.Find("customers", related == null ? 0 : Store.IdOf(related)) is JsonObject current)
                        {
                            answer["Customer"] = Store.Copy(current);
                        }
                        answer["RelationshipName"] = Store.Text(store.Find("relationshiptypes", Store.Number(relationship, "RelationshipTypeId")), "Name");
                        return (JsonNode)answer;
                    }).ToArray())));

            // Where customers come from, each with its sub-sources.
            api.MapGet("Sources", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("sources").Where(context.Session().Sees).Select(source => (JsonNode)Store.Copy(source)).ToArray())));

            // The test drives of one vehicle of interest of a deal.
            api.MapGet("TestDrive", (HttpContext context, long opportunityId, long vehicleSoughtId) =>
                Program.Json(new JsonArray(store.All("testdrives").Where(context.Session().Sees)
                    .Where(drive => Store.Number(drive, "OpportunityId") == opportunityId && Store.Number(drive, "VehicleSoughtId") == vehicleSoughtId)
                    .OrderByDescending(drive => Store.Date(drive, "StartTime"))
                    .Select(drive => (JsonNode)Store.Copy(drive)).ToArray())));
        }

        /// <summary>The deal's customer comes into the showroom or leaves it: the deal holds the in-showroom sales step or not.</summary>
        public static void SetInShowroom(Store store, JsonObject deal, bool inShowroom)
        {
            lock (store.Gate)
            {
                List<long> steps = SalesSteps(deal).Where(step => step != InShowroomStep).ToList();
                if (inShowroom) steps.Add(InShowroomStep);
                deal["SalesSteps"] = new JsonArray(steps.Select(step => (JsonNode)step).ToArray());
            }
        }

        /// <summary>The customer with his current deal (the newest, as GET Opportunities?customerId answers it).</summary>
        public static JsonObject WithCurrentDeal(Store store, JsonObject customer)
        {
            long id = Store.IdOf(customer);
            JsonObject deal = store.All("opportunities").Where(opportunity => Store.Number(opportunity, "CustomerId") == id)
                .OrderByDescending(Store.IdOf).FirstOrDefault();
            if (deal != null)
            {
                customer["OpportunityId"] = Store.IdOf(deal);
                customer["OpportunityStatus"] = Store.Text(deal, "Status");
            }
            return customer;
        }

        /// <summary>Each phone's number (its digits) from the number as typed (FullNumber), as the search finds it.</summary>
        public static void NumberPhones(JsonObject customer)
        {
            foreach (JsonObject phone in (Store.Field(customer, "Phones") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                string typed = Store.Text(phone, "FullNumber");
                if (!string.IsNullOrWhiteSpace(typed))
                {
                    phone["PhoneNumber"] = new string(typed.Where(char.IsDigit).ToArray());
                }
            }
        }

        public static long StatisticType(JsonObject entry)
        {
            return Store.Has(entry, "StatisticType") ? Store.Number(entry, "StatisticType") : Store.Number(entry, "StatisticsType");
        }

        static DateTime? EntryDate(JsonObject entry)
        {
            return Store.Date(entry, "Entry") ?? Store.Date(entry, "DateIn");
        }

        /// <summary>The entry's deal, or else the customer's latest.</summary>
        static long? DealId(Store store, JsonObject entry)
        {
            long id = Store.Has(entry, "OpptyID") ? Store.Number(entry, "OpptyID") : Store.Number(entry, "OpportunityId");
            if (id > 0) return id;
            JsonObject deal = store.All("opportunities").Where(opportunity => Store.Number(opportunity, "CustomerId") == Store.Number(entry, "CustomerId"))
                .OrderByDescending(opportunity => Store.Date(opportunity, "DateIn")).FirstOrDefault();
            return deal == null ? null : Store.IdOf(deal);
        }

        static List<long> SalesSteps(JsonObject deal)
        {
            return (Store.Field(deal, "SalesSteps") as JsonArray ?? new JsonArray())
                .Select(step => long.TryParse(step?.ToString(), out long number) ? number : 0).ToList();
        }
    }
}
