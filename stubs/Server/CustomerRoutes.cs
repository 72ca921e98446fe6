// Stands for the CRM server's customer paths: the search by text, the customer, his deals
// (opportunities), their history and the prospects list, from customers.json and
// opportunities.json, and the plain look-up lists (positions, up types, relationship types).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class CustomerRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // Customers whose name, phone or e-mail hold the search's words, best matches first.
            api.MapGet("CustomerSearch", (HttpContext context, string search, int? skip, int? take, int? maxRows) =>
            {
                Session session = context.Session();
                string[] words = (search ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) return Program.Json(new JsonArray());
                List<JsonNode> found = store.All("customers").Where(session.Sees)
                    .Select(customer => (Customer: customer, Percentage: MatchPercentage(customer, words)))
                    .Where(match => match.Percentage > 0)
                    .OrderByDescending(match => match.Percentage).ThenBy(match => Store.Text(match.Customer, "LastName"))
                    .Take(maxRows ?? int.MaxValue).Skip(skip ?? 0).Take(take ?? int.MaxValue)
                    .Select(match => (JsonNode)Trimmed(store, match.Customer, match.Percentage)).ToList();
                return Program.Json(new JsonArray(found.ToArray()));
            });

            api.MapGet("Customer/{id:long}", (HttpContext context, long id) =>
                Program.Json(store.Find("customers", id) is JsonObject customer && context.Session().Sees(customer) ? CustomerAreaRoutes.WithCurrentDeal(store, Store.Copy(customer)) : null));

            api.MapPut("Customer", async (HttpContext context) =>
            {
                JsonObject customer = await Program.Body(context.Request);
                if (customer == null) return Results.BadRequest();
                customer["CompanyId"] = context.Session().CompanyId;
                customer["LastUpdated"] = Store.Stamp(DateTime.Now);
                CustomerAreaRoutes.NumberPhones(customer);
                return Program.Json(Store.Copy(store.Save("customers", customer)));
            });

            // The customer's deals, newest first.
            api.MapGet("CustomerHistory/{id:long}", (HttpContext context, long id) =>
                Program.Json(new JsonArray(store.All("opportunities").Where(context.Session().Sees)
                    .Where(deal => Store.Number(deal, "CustomerId") == id)
                    .OrderByDescending(deal => Store.Date(deal, "DateIn"))
                    .Select(deal => (JsonNode)new JsonObject
                    {
                        ["DealId"] = Store.IdOf(deal),
                        ["Salesperson"] = HomeRoutes.EmployeeName(store, Store.Number(deal, "PrimarySalespersonId")),
                        ["ProspectIn"] = Store.Field(deal, "DateIn")?.DeepClone(),
                        ["ClosedDate"] = Store.Field(deal, "ClosedDate")?.DeepClone(),
                        ["Status"] = Store.Text(deal, "Status"),
                        ["SubStatus"] = Store.Text(deal, "SubStatus"),
                        ["Company"] = Store.Text(store.All("companies").FirstOrDefault(company => Store.Number(company, "Id") == Store.Number(deal, "CompanyId")), "Name"),
                    }).ToArray())));

            // A new deal comes in now, with the id of its status (statuslist.json). (Answers before the plain POST.)
            api.MapPost("Opportunities", async (HttpContext context) =>
            {
                JsonObject deal = await Program.Body(context.Request);
                if (deal == null) return Results.BadRequest();
                deal["DateIn"] = Store.Stamp(DateTime.Now);
                deal["StatusId"] = StatusId(store, Store.Text(deal, "Status"));
                return Program.Json(Store.Copy(store.Add("opportunities", deal)));
            }).WithOrder(-1);

            // Deals: GET ?customerId[&Id] (the customer's current deal, one object), PUT, as stored.
            Program.MapRecords(api, store, "Opportunities", "opportunities", "DateIn", single: true);

            // Deals that came in over the query's dates, as the app's Prospects (PersonId: the
            // customer; nliColorId: the colour of the deal as a lead, which the app keeps the
            // prospects by: its status while it is active, Active or Active - Hot, and Active's
            // once it is closed), with their customer's name.
            api.MapGet("Prospects", (HttpContext context) =>
            {
                Session session = context.Session();
                long active = StatusId(store, "Active");
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                return Program.Json(new JsonArray(Store.Between(store.All("opportunities").Where(session.Sees), "DateIn", start, end)
                    .OrderByDescending(deal => Store.Date(deal, "DateIn"))
                    .Select(deal =>
                    {
                        JsonObject prospect = Store.Copy(deal);
                        prospect["PersonId"] = Store.Number(deal, "CustomerId");
                        prospect["nliColorId"] = Store.Text(deal, "Status") == "Active" ? Store.Number(deal, "StatusId") : active;
                        prospect["CustomerName"] = HomeRoutes.CustomerName(store, Store.Number(deal, "CustomerId"));
                        prospect["Salesperson"] = HomeRoutes.EmployeeName(store, Store.Number(deal, "PrimarySalespersonId"));
                        return (JsonNode)prospect;
                    }).ToArray()));
            });

            Program.MapRecords(api, store, "Positions", "positions");
            Program.MapRecords(api, store, "UpTypes", "uptypes");
            Program.MapRecords(api, store, "RelationshipTypes", "relationshiptypes");
        }

        /// <summary>The id of the status of that name (statuslist.json), 0 for none.</summary>
        static long StatusId(Store store, string name)
        {
            return store.All("statuslist").Where(status => Store.Text(status, "Name") == name).Select(Store.IdOf).FirstOrDefault();
        }

        /// <summary>100 when the words make the whole name; else the share of words found in the customer's fields.</summary>
        static int MatchPercentage(JsonObject customer, string[] words)
        {
            string first = Store.Text(customer, "FirstName") ?? "", last = Store.Text(customer, "LastName") ?? "";
            if (string.Equals(string.Join(" ", words), first + " " + last, StringComparison.OrdinalIgnoreCase)) return 100;
            string phones = string.Concat((Store.Field(customer, "Phones") as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(phone => Digits(Store.Text(phone, "PhoneNumber")) + " "));
            string emails = string.Concat((Store.Field(customer, "EmailAddresses") as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(email => Store.Text(email, "Email") + " "));
            int matched = words.Count(word =>
                first.StartsWith(word, StringComparison.OrdinalIgnoreCase) || last.StartsWith(word, StringComparison.OrdinalIgnoreCase)
                || (Digits(word).Length >= 3 && phones.Contains(Digits(word)))
                || (word.Length >= 3 && emails.Contains(word, StringComparison.OrdinalIgnoreCase)));
            return matched * 99 / words.Length;
        }

        static string Digits(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>The app's TrimmedCustomer: the customer with his latest deal's status and the match as text ("100%").</summary>
        static JsonObject Trimmed(Store store, JsonObject customer, int percentage)
        {
            long id = Store.IdOf(customer);
            JsonObject deal = store.All("opportunities").Where(opportunity => Store.Number(opportunity, "CustomerId") == id)
                .OrderByDescending(opportunity => Store.Date(opportunity, "DateIn")).FirstOrDefault();
            JsonObject phone = (Store.Field(customer, "Phones") as JsonArray)?.OfType<JsonObject>().FirstOrDefault();
            JsonObject email = (Store.Field(customer, "EmailAddresses") as JsonArray)?.OfType<JsonObject>().FirstOrDefault();
            JsonObject address = Store.Field(customer, "PostalAddress") as JsonObject;
            return new JsonObject
            {
                ["CustomerId"] = id,
                ["PersonId"] = id,
                ["FirstName"] = Store.Text(customer, "FirstName"),
                ["LastName"] = Store.Text(customer, "LastName"),
                ["FullName"] = Store.Text(customer, "FirstName") + " " + Store.Text(customer, "LastName"),
                ["PrimaryPhone"] = Store.Text(phone, "FullNumber"),
                ["PrimaryEmail"] = Store.Text(email, "Email"),
                ["City"] = Store.Text(address, "City"),
                ["State"] = Store.Text(address, "State"),
                ["OpportunityId"] = deal == null ? null : Store.IdOf(deal),
                ["OpportunityStatusId"] = deal == null ? null : Store.Number(deal, "StatusId"),
                ["OpportunityStatus"] = Store.Text(deal, "Status"),
                ["MatchPercentage"] = percentage + "%",
            };
        }
    }
}
