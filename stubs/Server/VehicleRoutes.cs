// Stands for the CRM server's paths of the showroom journey and the vehicles a customer looks at:
// the company's journey steps and sub-steps (data/customerjourneysteps.json), the customer's
// status on them computed from his deal's records, and the panel the desk log shows him on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class VehicleRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            MapJourney(api, store);
        }

        static void MapJourney(RouteGroupBuilder api, Store store)
        {
            // GET ?panel&issubstep: the company's steps (issubstep=0) or one panel's sub-steps (issubstep=1).
            api.MapGet("CustomerJourneySteps", (HttpContext context, string panel, int? issubstep) =>
                Program.Json(new JsonArray(JourneySteps(store, context.Session(), panel, issubstep == 1)
                    .Select(step => (JsonNode)Store.Copy(step)).ToArray())));

            // GET ?customerId&dealId&panel: the panel's sub-steps for the deal, each complete as its status flag says.
            api.MapGet("CustomerJourneySubStep", (HttpContext context, long? customerId, long? dealId, string panel) =>
            {
                JsonObject status = JourneyStatus(store, customerId ?? 0, dealId ?? 0);
                return Program.Json(new JsonArray(JourneySteps(store, context.Session(), panel ?? "", true).Select(step =>
                {
                    JsonObject subStep = Store.Copy(step);
                    subStep["CustomerId"] = customerId ?? 0;
                    subStep["DealId"] = dealId ?? 0;
                    subStep["IsComplete"] = Store.Text(step, "StatusFlag") is string flag && Store.Flag(status, flag);
                    return (JsonNode)subStep;
                }).ToArray()));
            });

            // GET ?personId&dealId&desklogVisitId: the customer's status on the journey.
            api.MapGet("CustomerJourneyStatus", (long? personId, long? dealId) => Program.Json(JourneyStatus(store, personId ?? 0, dealId ?? 0)));

            // POST: the panel the customer is on now, for the desk log.
            api.MapPost("CustomerJourneyPanel", async (HttpContext context) =>
            {
                JsonObject panel = await Program.Body(context.Request);
                if (panel == null) return Results.BadRequest();
                panel["Date"] = Store.Stamp(DateTime.Now);
                return Program.Json(Store.Copy(store.Add("customerjourneypanels", panel)));
            });
        }

        static IEnumerable<JsonObject> JourneySteps(Store store, Session session, string panel, bool subSteps)
        {
            return store.All("customerjourneysteps").Where(session.Sees)
                .Where(step => Store.Flag(step, "IsSubStep") == subSteps && (!subSteps || string.Equals(Store.Text(step, "Panel"), panel, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(step => Store.Number(step, "SortOrder"));
        }

        /// <summary>
        /// The app's CustomerJourneyStatus, from the customer, his deal (the one asked for, else his
        /// latest) and the records saved for it: the deal's sales steps (greeting, vehicle interest,
        /// test drive), its lot, test drives, trade-ins and appraisals, credit reports and
        /// applications, quotes, and the last panel the desk log was told of.
        /// </summary>
        public static JsonObject JourneyStatus(Store store, long personId, long dealId)
        {
            JsonObject customer = store.Find("customers", personId);
            JsonObject deal = dealId > 0 ? store.Find("opportunities", dealId)
                : store.All("opportunities").Where(record => Store.Number(record, "CustomerId") == personId).OrderByDescending(record => Store.Date(record, "DateIn")).FirstOrDefault();
            long id = deal == null ? 0 : Store.IdOf(deal);
            List<long> salesSteps = (Store.Field(deal, "SalesSteps") as JsonArray)?.Select(step => long.TryParse(step?.ToString(), out long number) ? number : 0).ToList() ?? new List<long>();
            JsonObject panel = store.All("customerjourneypanels")
                .Where(record => Store.Number(record, "PersonId") == personId && Store.Number(record, "DealId") == id).LastOrDefault();
            string panelName = Store.Text(panel, "PanelName");
            JsonObject step = store.All("customerjourneysteps").FirstOrDefault(record => !Store.Flag(record, "IsSubStep") && string.Equals(Store.Text(record, "StepDefault"), panelName, StringComparison.OrdinalIgnoreCase));
            bool tradeIn = ForDeal(store, "tradeins", id);
            return new JsonObject
            {
                ["FirstName"] = Store.Text(customer, "FirstName"),
                ["LastName"] = Store.Text(customer, "LastName"),
                ["ProspectIn"] = Store.Field(deal, "DateIn")?.DeepClone() ?? Store.Stamp(DateTime.MinValue),
                ["Status"] = Store.Text(deal, "Status"),
                ["Greeting"] = salesSteps.Contains(1),
                ["InventorySearch"] = salesSteps.Contains(2) || ForDeal(store, "virtuallot", id),
                ["Appraisal"] = ForDeal(store, "appraisals", id) || store.All("tradeins").Any(record => ForDeal(record, id) && Store.Number(record, "AppraisalValue") > 0),
                ["TradeIn"] = tradeIn,
                ["Demo"] = salesSteps.Contains(3) || ForDeal(store, "testdrives", id),
                ["OfferedCreditApp"] = ForDeal(store, "creditreports", id),
                ["CreditApp"] = ForDeal(store, "creditapplications", id),
                ["Quote"] = ForDeal(store, "quotes", id),
                ["Progress"] = Store.Text(step, "Title") ?? panelName,
            };
        }

        static bool ForDeal(Store store, string collection, long dealId)
        {
            return dealId > 0 && store.All(collection).Any(record => ForDeal(record, dealId));
        }

        /// <summary>A record of the deal, under whichever name its kind keeps the deal's id.</summary>
        public static bool ForDeal(JsonObject record, long dealId)
        {
            return dealId > 0 && new[] { "OpportunityId", "OpptyId", "DealId" }.Any(name => Store.Number(record, name) == dealId);
        }
    }
}
