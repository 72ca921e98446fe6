// Stands for the CRM server's paths of the deal's money: the service lane's equity leads
// (data/serviceequity.json: the customer's current vehicle, payment and payoff) and the lite quote
// that proposes the next vehicle with payments for each term of the chosen payment type and lender
// (litequotepaymenttypes.json, litequotelenders.json, the company's tax in dealsettings.json),
// computed by amortization; the company's worksheets (companyworksheets.json) made as HTML pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class DealRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            MapServiceEquity(api, store);
            MapWorksheets(api, store);
        }

        static void MapWorksheets(RouteGroupBuilder api, Store store)
        {
            // GET ?worksheetCategory: the company's worksheets of that category (CompanyWorksheet).
            api.MapGet("CompanyWorksheets", (HttpContext context, long? worksheetCategory) =>
                Program.Json(new JsonArray(store.All("companyworksheets").Where(context.Session().Sees)
                    .Where(sheet => worksheetCategory == null || Store.Number(sheet, "WorksheetCategory") == worksheetCategory)
                    .Select(sheet => (JsonNode)new JsonObject
                    {
                        ["Category"] = Store.Text(sheet, "Category"),
                        ["FileName"] = Store.Text(sheet, "FileName"),
                        ["Name"] = Store.Text(sheet, "Name"),
                    }).ToArray())));
        }

        static void MapServiceEquity(RouteGroupBuilder api, Store store)
        {
            // The customers seen in the service lane in the query's days (ServiceEquityEntry).
            api.MapGet("ServiceEquity", (HttpContext context) =>
            {
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                return Program.Json(new JsonArray(Store.Between(store.All("serviceequity").Where(context.Session().Sees), "ServiceDate", start, end)
                    .Select(entry => (JsonNode)new JsonObject
                    {
                        ["CustomerId"] = Store.Number(entry, "CustomerId"),
                        ["CustomerFullname"] = Store.Text(entry, "CustomerFullname"),
                        ["CustomerAppointment"] = Store.Flag(entry, "CustomerAppointment"),
                        ["Duration"] = Store.Text(entry, "Duration"),
                        ["ServiceDate"] = Store.Field(entry, "ServiceDate")?.DeepClone(),
                    }).ToArray()));
            });

            api.MapGet("LiteQuote/PaymentTypes", () => Program.Json(new JsonArray(store.All("litequotepaymenttypes").Select(type => (JsonNode)new JsonObject
            {
                ["PaymentTypeId"] = Store.Number(type, "PaymentTypeId"),
                ["PaymentName"] = Store.Text(type, "PaymentName"),
                ["isDefault"] = Store.Flag(type, "isDefault"),
            }).ToArray())));

            api.MapGet("LiteQuote/Lenders/ByPaymentType/{paymentTypeId:long}", (HttpContext context, long paymentTypeId) =>
                Program.Json(new JsonArray(Lenders(store, context.Session(), paymentTypeId).Select(lender => (JsonNode)new JsonObject
                {
                    ["LenderId"] = Store.Number(lender, "LenderId"),
                    ["LenderName"] = Store.Text(lender, "LenderName"),
                }).ToArray())));

            // POST (LiteQuoteRequest): the customer's next vehicle and its payments (LiteQuote).
            api.MapPost("LiteQuote/Customer/{customerId:long}", async (HttpContext context, long customerId) =>
            {
                JsonObject request = await Program.Body(context.Request);
                if (request == null) return Results.BadRequest();
                return Program.Json(LiteQuote(store, context.Session(), customerId, request));
            });

            // POST (LiteQuoteRequest): the named worksheet of the customer's lite quote as HTML (ServiceEquityWorksheetResponse).
            api.MapPost("EquityWorksheetByCustomer/{personId:long}/{name}", async (HttpContext context, long personId, string name) =>
            {
                JsonObject request = await Program.Body(context.Request);
                if (request == null) return Results.BadRequest();
                JsonObject quote = LiteQuote(store, context.Session(), personId, request);
                JsonObject worksheet = store.All("companyworksheets").Where(context.Session().Sees).FirstOrDefault(sheet => string.Equals(Store.Text(sheet, "FileName"), name, StringComparison.OrdinalIgnoreCase));
                string problem = Store.Text(quote, "FriendlyException") ?? (worksheet == null ? $"There is no worksheet named {name}." : null);
                return Program.Json(new JsonObject
                {
                    ["Worksheet"] = problem == null ? EquityWorksheet(store, worksheet, personId, quote) : null,
                    ["ErrorMessage"] = null,
                    ["FriendlyExceptionMessage"] = problem,
                });
            });
        }

        static IEnumerable<JsonObject> Lenders(Store store, Session session, long paymentTypeId)
        {
            return store.All("litequotelenders").Where(session.Sees)
                .Where(lender => (Store.Field(lender, "PaymentTypeIds") as JsonArray)?.Any(id => id?.GetValue<long>() == paymentTypeId) == true);
        }

        /// <summary>
        /// The lite quote: the next vehicle's price less discount, rebate, down payment and the
        /// trade's equity (its value less the payoff), taxed, financed at the lender's rate for the
        /// tier (or the rate entered for the column) over each of the payment type's terms. The
        /// chosen column stays chosen; with none, the term whose payment comes nearest the
        /// customer's current one.
        /// </summary>
        public static JsonObject LiteQuote(Store store, Session session, long customerId, JsonObject request)
        {
            JsonObject quote = new JsonObject { ["Tax"] = 0, ["NextVehicle"] = null, ["Payments"] = new JsonArray(), ["FriendlyException"] = null, ["Request"] = request.DeepClone() };
            JsonObject entry = store.All("serviceequity").Where(session.Sees).FirstOrDefault(record => Store.Number(record, "CustomerId") == customerId);
            JsonObject vehicle = entry == null ? null : store.Find("vehicles", Store.Number(entry, "NextVehicleId"));
            long paymentTypeId = Store.Number(request, "PaymentTypeId");
            JsonObject paymentType = store.All("litequotepaymenttypes").FirstOrDefault(type => Store.Number(type, "PaymentTypeId") == paymentTypeId);
            JsonObject lender = Lenders(store, session, paymentTypeId).FirstOrDefault(record => Store.Number(record, "LenderId") == Store.Number(request, "LenderId"));
            if (entry == null || vehicle == null)
            {
                quote["FriendlyException"] = "There is no service equity data for this customer.";
                return quote;
            }
            if (paymentType == null || lender == null)
            {
                quote["FriendlyException"] = "The lender does not offer this payment type.";
                return quote;
            }

            decimal tax = Amount(DealSettings(store, session), "TaxRate");
            decimal price = Amount(vehicle, "Price");
            decimal equity = Amount(entry, "TradeValue") - Amount(entry, "Payoff");
            decimal taxable = price - Amount(request, "Discount") - Amount(request, "Rebate");
            decimal financed = Math.Max(0, taxable * (1 + tax) - Amount(request, "DownPayment") - equity);
            decimal currentPayment = Amount(entry, "CurrentMonthPayment");
            int tier = Math.Clamp((int)Math.Max(1, Store.Number(request, "Tier")), 1, 4);
            decimal tierRate = decimal.Parse(((JsonArray)Store.Field(lender, "TierRates"))[tier - 1].ToString(), CultureInfo.InvariantCulture);
            Dictionary<long, decimal> entered = ((Store.Field(request, "PaymentRates") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                .GroupBy(rate => Store.Number(rate, "Column")).ToDictionary(group => group.Key, group => Amount(group.Last(), "Rate"));

            List<JsonObject> payments = new List<JsonObject>();
            int[] terms = ((JsonArray)Store.Field(paymentType, "Terms")).Select(term => term.GetValue<int>()).ToArray();
            for (int column = 0; column < terms.Length; column++)
            {
                int term = terms[column];
                decimal rate = entered.TryGetValue(column, out decimal typed) ? typed : tierRate + 0.25m * column;
                decimal residual = paymentTypeId == 713 ? 0 : Math.Round(price * (Amount(lender, "ResidualPercent") == 0 ? 40 : Amount(lender, "ResidualPercent")) / 100 * (1 - term / 240m), 0);
                decimal monthly = paymentTypeId == 714 ? LeasePayment(financed, residual, rate, term) : LoanPayment(financed, rate, term, residual);
                payments.Add(new JsonObject
                {
                    ["CurrentMonthPayment"] = currentPayment,
                    ["SellRate"] = rate,
                    ["Residual"] = residual,
                    ["FinanceAmount"] = Math.Round(financed, 2),
                    ["MonthlyPayment"] = monthly,
                    ["FinalPayment"] = residual,
                    ["Term"] = term,
                    ["TotalGross"] = Math.Round(monthly * term + residual - financed, 2),
                    ["Column"] = column,
                    ["Selected"] = false,
                });
            }
            long selected = Store.Number(request, "SelectedColumn");
            if (selected < 0 || selected >= payments.Count)
            {
                selected = Store.Number(payments.OrderBy(payment => Math.Abs(Amount(payment, "MonthlyPayment") - currentPayment)).First(), "Column");
            }
            payments[(int)selected]["Selected"] = true;

            quote["Tax"] = tax;
            quote["NextVehicle"] = new JsonObject
            {
                ["Year"] = Store.Number(vehicle, "Year"),
                ["Make"] = Store.Text(vehicle, "Make"),
                ["Model"] = Store.Text(vehicle, "Model"),
                ["Trim"] = Store.Text(vehicle, "Trim"),
                ["ExtColor"] = Store.Text(vehicle, "ExteriorColor"),
                ["VIN"] = Store.Text(vehicle, "Vin"),
                ["StockNumber"] = Store.Text(vehicle, "StockNumber"),
                ["VehicleId"] = Store.IdOf(vehicle),
            };
            quote["Payments"] = new JsonArray(payments.Select(payment => (JsonNode)payment).ToArray());
            return quote;
        }

        /// <summary>The monthly payment of a loan at the yearly rate (percent), less a balloon left at the end.</summary>
        public static decimal LoanPayment(decimal amount, decimal rate, int term, decimal balloon = 0)
        {
            if (term <= 0) return 0;
            double monthly = (double)rate / 1200;
            double present = (double)amount - (double)balloon / Math.Pow(1 + monthly, term);
            double payment = monthly == 0 ? present / term : present * monthly / (1 - Math.Pow(1 + monthly, -term));
            return Math.Round((decimal)payment, 2);
        }

        /// <summary>A lease's monthly payment: the depreciation over the term and the rent (money factor = rate / 2400).</summary>
        public static decimal LeasePayment(decimal capitalized, decimal residual, decimal rate, int term)
        {
            if (term <= 0) return 0;
            return Math.Round((capitalized - residual) / term + (capitalized + residual) * rate / 2400, 2);
        }

        public static JsonObject DealSettings(Store store, Session session)
        {
            return store.All("dealsettings").FirstOrDefault(settings => Store.Number(settings, "CompanyId") == session.CompanyId);
        }

        public static decimal Amount(JsonObject record, string name)
        {
            return decimal.TryParse(Store.Text(record, name), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal amount) ? amount : 0;
        }

        static string Money(decimal amount) => amount.ToString("C2", CultureInfo.GetCultureInfo("en-US"));

        static string EquityWorksheet(Store store, JsonObject worksheet, long personId, JsonObject quote)
        {
            JsonObject customer = store.Find("customers", personId);
            JsonObject vehicle = (JsonObject)quote["NextVehicle"];
            JsonObject selected = ((JsonArray)quote["Payments"]).OfType<JsonObject>().First(payment => Store.Flag(payment, "Selected"));
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><title>").Append(WebUtility.HtmlEncode(Store.Text(worksheet, "Name"))).Append("</title></head><body>");
            html.Append("<h1>").Append(WebUtility.HtmlEncode(Store.Text(worksheet, "Name"))).Append("</h1>");
            html.Append("<p>").Append(WebUtility.HtmlEncode(Store.Text(customer, "FullName"))).Append("</p>");
            html.Append("<p>").Append(WebUtility.HtmlEncode($"{Store.Text(vehicle, "Year")} {Store.Text(vehicle, "Make")} {Store.Text(vehicle, "Model")} {Store.Text(vehicle, "Trim")} (stock {Store.Text(vehicle, "StockNumber")})")).Append("</p>");
            html.Append("<table><tr><th>Term</th><th>Rate</th><th>Payment</th><th>Difference</th></tr>");
            foreach (JsonObject payment in ((JsonArray)quote["Payments"]).OfType<JsonObject>())
            {
                decimal monthly = Amount(payment, "MonthlyPayment");
                html.Append(Store.Flag(payment, "Selected") ? "<tr class=\"selected\">" : "<tr>")
                    .Append("<td>").Append(Store.Text(payment, "Term")).Append(" mo</td><td>").Append(Amount(payment, "SellRate").ToString("N2", CultureInfo.InvariantCulture))
                    .Append("%</td><td>").Append(Money(monthly)).Append("</td><td>").Append(Money(monthly - Amount(payment, "CurrentMonthPayment"))).Append("</td></tr>");
            }
            html.Append("</table><p>Chosen: ").Append(Store.Text(selected, "Term")).Append(" months at ").Append(Money(Amount(selected, "MonthlyPayment"))).Append("</p></body></html>");
            return html.ToString();
        }
    }
}
