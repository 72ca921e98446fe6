// Stands for the CRM server's trade-in and appraisal paths: the VIN search (vehicles.json and
// the trade-ins), the trade-ins of deals and wholesale buys
// (tradeins.json, each deal's TradeIns joined from them), their appraisals (appraisals.json),
// the book values computed from the vehicle's year, make, model and mileage, the appraisal log,
// the damage marked on them (tradeindamages.json) and the books' options (bookoptions.json);
// ApplicationSetting/4736 is DealRoutes'.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class TradeRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            foreach (JsonObject deal in store.All("opportunities"))
            {
                JoinTradeIns(store, Store.IdOf(deal));
            }

            // What the dealer already knows of a VIN: a vehicle in stock, a trade-in, a vehicle sold.
            api.MapGet("VINSearch", (HttpContext context, string VIN) =>
            {
                Session session = context.Session();
                JsonObject search = new JsonObject { ["VIN"] = VIN };
                JsonObject stock = store.All("vehicles").Where(session.Sees)
                    .FirstOrDefault(vehicle => SameVin(vehicle, VIN) && Store.Flag(vehicle, "InStock"));
                if (stock != null)
                {
                    search["InventoryVehicle"] = new JsonObject
                    {
                        ["VehicleId"] = Store.IdOf(stock),
                        ["VehicleOwnerId"] = 0,
                        ["StockNumber"] = Store.Text(stock, "StockNumber"),
                        ["Acquired"] = Store.Field(stock, "Acquired")?.DeepClone(),
                    };
                }
                JsonObject trade = store.All("tradeins").Where(session.Sees)
                    .Where(tradeIn => SameVin(tradeIn, VIN) && Store.Flag(tradeIn, "IsActive") && !Store.Flag(tradeIn, "VinSearchCleared"))
                    .OrderByDescending(Store.IdOf).FirstOrDefault();
                if (trade != null)
                {
                    long ownerId = Store.Number(trade, "VehicleOwnerId");
                    search["TradeInVehicle"] = new JsonObject
                    {
                        ["VehicleId"] = Store.IdOf(trade),
                        ["VehicleOwnerId"] = ownerId,
                        ["PersonId"] = ownerId == 0 ? null : ownerId,
                        ["CustomerName"] = ownerId == 0 ? null : HomeRoutes.CustomerName(store, ownerId),
                        ["AppraisedDate"] = Store.Field(trade, "EntryDate")?.DeepClone(),
                        ["DealId"] = Store.Number(trade, "OpportunityId") == 0 ? null : Store.Number(trade, "OpportunityId"),
                    };
                }
                return Program.Json(search);
            });

            // A new appraisal of the VIN is wanted: its earlier trade-ins no longer answer the search.
            api.MapDelete("VINSearch", (HttpContext context, string VIN) =>
            {
                lock (store.Gate)
                {
                    foreach (JsonObject trade in store.All("tradeins").Where(context.Session().Sees).Where(tradeIn => SameVin(tradeIn, VIN)))
                    {
                        trade["VinSearchCleared"] = true;
                    }
                }
                return Results.Ok();
            });

            // The trade's book values by condition, from its year, make, model and mileage.
            api.MapGet("VehicleValuation", (HttpContext context, string VIN, int? Mileage) =>
            {
                JsonObject vehicle = ByVin(store, context.Session(), VIN);
                return vehicle == null ? Results.NotFound() : Program.Json(new JsonArray(Valuations(store, vehicle, Mileage).Select(value => (JsonNode)value).ToArray()));
            });

            // A trade-in: GET ?vehicleId | ?tradeInId | ?opportunityId (one object), POST, PUT.
            api.MapGet("TradeIn", (HttpContext context, long? vehicleId, long? tradeInId, long? opportunityId) =>
            {
                JsonObject trade = store.All("tradeins").Where(context.Session().Sees).Where(tradeIn =>
                        (vehicleId == null || Store.IdOf(tradeIn) == vehicleId)
                        && (tradeInId == null || Store.Number(tradeIn, "TradeInId") == tradeInId)
                        && (opportunityId == null || Store.Number(tradeIn, "OpportunityId") == opportunityId))
                    .OrderByDescending(Store.IdOf).FirstOrDefault();
                return Program.Json(trade == null ? null : Store.Copy(trade));
            });
            api.MapPost("TradeIn", async (HttpContext context) => await Program.Body(context.Request) is JsonObject trade ? Program.Json(Store.Copy(SaveTradeIn(store, context.Session(), trade))) : Results.BadRequest());
            api.MapPut("TradeIn", async (HttpContext context) => await Program.Body(context.Request) is JsonObject trade ? Program.Json(Store.Copy(SaveTradeIn(store, context.Session(), trade))) : Results.BadRequest());

            // The deal as the app puts it: its new trade-ins are stored and numbered first, so
            // the deal read back lists them under their ids. (Answers before the plain PUT.)
            api.MapPut("Opportunities", async (HttpContext context) =>
            {
                JsonObject deal = await Program.Body(context.Request);
                if (deal == null) return Results.BadRequest();
                Session session = context.Session();
                JsonArray trades = Store.Field(deal, "TradeIns") as JsonArray ?? new JsonArray();
                foreach (JsonObject trade in trades.OfType<JsonObject>().ToList())
                {
                    trade["OpportunityId"] = Store.IdOf(deal);
                    JsonObject saved = SaveTradeIn(store, session, Store.Copy(trade), join: false);
                    if (Store.Field(deal, "TradeIn") is JsonObject current && Store.IdOf(current) == 0 && Store.IdOf(trade) == 0 && SameVehicle(current, trade))
                    {
                        deal["TradeIn"] = Store.Copy(saved);
                    }
                }
                JsonObject stored = store.Save("opportunities", deal);
                JoinTradeIns(store, Store.IdOf(stored));
                return Program.Json(Store.Copy(store.Find("opportunities", Store.IdOf(stored))));
            }).WithOrder(-1);

            // The vehicle's appraisal (GET ?vehicleId: the newest, or a new one not yet valued), POST (now, by the user), PUT.
            api.MapGet("Appraisals", (HttpContext context, long vehicleId) =>
            {
                Session session = context.Session();
                JsonObject appraisal = store.All("appraisals").Where(session.Sees).Where(record => Store.Number(record, "VehicleId") == vehicleId && Store.Flag(record, "Active"))
                    .OrderByDescending(record => Store.Date(record, "Date")).FirstOrDefault();
                return Program.Json(appraisal != null ? Store.Copy(appraisal) : new JsonObject
                {
                    ["id"] = 0,
                    ["VehicleId"] = vehicleId,
                    ["CompanyId"] = session.CompanyId,
                    ["AppraiserUserId"] = session.CurrentUserId,
                    ["AppraiserName"] = HomeRoutes.EmployeeName(store, session.CurrentUserId),
                    ["Active"] = true,
                    ["Date"] = Store.Stamp(DateTime.Now),
                    ["Value"] = 0,
                });
            });
            api.MapPost("Appraisals", async (HttpContext context) =>
            {
                JsonObject appraisal = await Program.Body(context.Request);
                if (appraisal == null) return Results.BadRequest();
                appraisal["CompanyId"] = context.Session().CompanyId;
                appraisal["Date"] = Store.Stamp(DateTime.Now);
                appraisal["Active"] = true;
                return Program.Json(Store.Copy(store.Add("appraisals", appraisal)));
            });
            api.MapPut("Appraisals", async (HttpContext context) =>
            {
                JsonObject appraisal = await Program.Body(context.Request);
                if (appraisal == null) return Results.BadRequest();
                appraisal["Date"] = Store.Stamp(DateTime.Now);
                return Program.Json(Store.Copy(store.Save("appraisals", appraisal)));
            });

            // The vehicle's books (BlackBook, Kelly Blue Book) for its mileage.
            api.MapGet("VehicleValuations", (HttpContext context, string VIN, int? Mileage) =>
            {
                JsonObject vehicle = ByVin(store, context.Session(), VIN);
                return vehicle == null ? Results.NotFound() : Program.Json(new JsonArray(Books.Select(book => (JsonNode)Book(store, vehicle, Mileage, book))
                    .Where(book => ((Store.Field(book.AsObject(), "Trims") as JsonArray)?[0]?["Values"] as JsonArray)?.Count > 0).ToArray()));
            });

            // Kelly Blue Book: the book handed in with the option of the code chosen or dropped, valued again.
            api.MapPost("KBB/AddOption/{code}", async (HttpContext context, string code) => await Program.Body(context.Request) is JsonObject book ? Program.Json(ChooseOption(book, code, true)) : Results.BadRequest());
            api.MapPost("KBB/RemoveOption/{code}", async (HttpContext context, string code) => await Program.Body(context.Request) is JsonObject book ? Program.Json(ChooseOption(book, code, false)) : Results.BadRequest());

            // The VIN's history as the dealer's records tell it: its owners, the damage marked
            // on its trade-ins, its latest mileage and the number of records.
            api.MapGet("VehicleHistory", (HttpContext context, string VIN) =>
            {
                List<JsonObject> trades = store.All("tradeins").Where(context.Session().Sees).Where(trade => SameVin(trade, VIN)).ToList();
                if (trades.Count == 0) return Results.NotFound();
                List<long> tradeIds = trades.Select(trade => Store.Number(trade, "TradeInId")).ToList();
                int damages = store.All("tradeindamages").Count(damage => tradeIds.Contains(Store.Number(damage, "TradeInId")));
                int appraisals = store.All("appraisals").Count(appraisal => trades.Any(trade => Store.IdOf(trade) == Store.Number(appraisal, "VehicleId")));
                JsonObject latest = trades.OrderByDescending(trade => Store.Date(trade, "EntryDate")).First();
                return Program.Json(new JsonObject
                {
                    ["id"] = Store.IdOf(latest),
                    ["CarfaxResults"] = new JsonObject
                    {
                        ["id"] = Store.IdOf(latest),
                        ["NumberOfOwners"] = trades.Select(trade => Store.Number(trade, "VehicleOwnerId")).Where(owner => owner != 0).Distinct().Count(),
                        ["AccidentExists"] = damages > 0,
                        ["IncidentExists"] = damages > 0,
                        ["MostRecentMileage"] = Store.Number(latest, "EstimatedMileage"),
                        ["LastRecordDate"] = Store.Field(latest, "EntryDate")?.DeepClone(),
                        ["NumberOfRecords"] = trades.Count + appraisals + damages,
                        ["ReportLink"] = null,
                    },
                });
            });

            // Manheim's auction prices for the VIN (the product Manheim): this week's average is
            // the wholesale average book value, above and below 8% off it.
            api.MapGet("Manheim", (HttpContext context, string VIN) =>
            {
                Session session = context.Session();
                if (!HasProduct(store, session, "Manheim")) return Results.StatusCode(StatusCodes.Status403Forbidden);
                JsonObject vehicle = ByVin(store, session, VIN);
                decimal average = Valuations(store, vehicle ?? new JsonObject(), null).Where(value => Store.Text(value, "ValueName") == "BlackBook Wholesale Average").Select(value => (decimal)Store.Number(value, "Value")).FirstOrDefault();
                int age = vehicle == null ? 0 : Math.Max(1, DateTime.Today.Year - (int)Store.Number(vehicle, "Year"));
                return Program.Json(new JsonObject
                {
                    ["PriceData"] = average <= 0 ? null : new JsonObject
                    {
                        ["CurrentWeekAuctionAverage"] = average,
                        ["CurrentWeekAuctionAbove"] = Math.Round(average * 1.08m, 0),
                        ["CurrentWeekAuctionBelow"] = Math.Round(average * 0.92m, 0),
                        ["AverageAuctionMileage"] = 12000 * age,
                    },
                    ["VehicleStyles"] = new JsonArray(),
                });
            });

            // The market (the product VenMktData): the vehicles of the make and model within five
            // model years in the company's stock, by trim and all, with the radii to choose.
            api.MapGet("MarketVehicles", (HttpContext context, int year, string make, string model, int? radius) =>
            {
                Session session = context.Session();
                if (!HasProduct(store, session, "VenMktData")) return Results.StatusCode(StatusCodes.Status403Forbidden);
                JsonObject company = store.Find("companies", session.CompanyId);
                List<JsonObject> listed = store.All("vehicles").Where(vehicle => Store.Flag(vehicle, "InStock") && Math.Abs(Store.Number(vehicle, "Year") - year) <= 5
                    && string.Equals(Store.Text(vehicle, "Make"), make, StringComparison.OrdinalIgnoreCase) && string.Equals(Store.Text(vehicle, "Model"), model, StringComparison.OrdinalIgnoreCase)).ToList();
                JsonNode Listing(JsonObject vehicle) => new JsonObject
                {
                    ["id"] = Store.IdOf(vehicle),
                    ["Trim"] = Store.Text(vehicle, "Trim"),
                    ["Source"] = "Dealer",
                    ["Mileage"] = Store.Number(vehicle, "Mileage"),
                    ["Company"] = Store.Text(vehicle, "Company"),
                    ["Locale"] = Store.Text((Store.Field(company, "PostalAddresses") as JsonArray)?.OfType<JsonObject>().FirstOrDefault(), "City"),
                    ["Distance"] = 0,
                    ["URL"] = null,
                    ["Price"] = Store.Number(vehicle, "Price"),
                    ["Entry"] = Store.Stamp(DateTime.Today.AddDays(-Store.Number(vehicle, "Age"))),
                    ["LastScan"] = Store.Stamp(DateTime.Today),
                };
                JsonArray trims = new JsonArray(new JsonObject { ["Trim"] = "ALL", ["Vehicles"] = new JsonArray(listed.Select(Listing).ToArray()) });
                foreach (IGrouping<string, JsonObject> trim in listed.GroupBy(vehicle => Store.Text(vehicle, "Trim")))
                {
                    trims.Add(new JsonObject { ["Trim"] = trim.Key, ["Vehicles"] = new JsonArray(trim.Select(Listing).ToArray()) });
                }
                return Program.Json(new JsonObject { ["Trims"] = trims, ["Radii"] = new JsonArray(25, 50, 100, 250) });
            });

            // The damage marked on a trade-in: GET ?TradeInId, PUT (new, as the app sends it) and
            // POST (changed) both save, DELETE /{id}. A photo stays with its damage as sent.
            api.MapGet("TradeInDamage", (HttpContext context, long TradeInId) =>
                Program.Json(new JsonArray(store.All("tradeindamages").Where(damage => Store.Number(damage, "TradeInId") == TradeInId)
                    .OrderBy(Store.IdOf).Select(damage => (JsonNode)Store.Copy(damage)).ToArray())));
            api.MapPut("TradeInDamage", async (HttpContext context) => await Program.Body(context.Request) is JsonObject damage ? Program.Json(Store.Copy(store.Save("tradeindamages", damage))) : Results.BadRequest());
            api.MapPost("TradeInDamage", async (HttpContext context) => await Program.Body(context.Request) is JsonObject damage ? Program.Json(Store.Copy(store.Save("tradeindamages", damage))) : Results.BadRequest());
            api.MapDelete("TradeInDamage/{id:long}", (long id) => store.Remove("tradeindamages", id) ? Results.Ok() : Results.NotFound());

            // The vehicles that a customer owns (customervehicles.json), for the trade's owned-vehicle
            // popup: each as a trade-in not yet saved, without the record's own id, its mileage as the trade-in's EstimatedMileage.
            api.MapGet("CustomerVehicles", (HttpContext context, long customerId) =>
                Program.Json(new JsonArray(store.All("customervehicles").Where(context.Session().Sees)
                    .Where(vehicle => Store.Number(vehicle, "VehicleOwnerId") == customerId)
                    .Select(vehicle => { JsonObject owned = Store.Copy(vehicle); owned.Remove("id"); owned["EstimatedMileage"] = Store.Number(vehicle, "Mileage"); return (JsonNode)owned; }).ToArray())));

            // The trade-ins entered over the days asked (Today sends start = end = now), as the
            // app's AppraisalLogEntry.
            api.MapGet("AppraisalLogEntries", (HttpContext context) =>
            {
                Session session = context.Session();
                (DateTime? start, DateTime? end) = Store.Range(context.Request.Query);
                return Program.Json(new JsonArray(Store.Between(store.All("tradeins").Where(session.Sees).Where(trade => Store.Flag(trade, "IsActive")), "EntryDate", start, end)
                    .OrderByDescending(trade => Store.Date(trade, "EntryDate"))
                    .Select(trade => (JsonNode)LogEntry(store, trade)).ToArray()));
            });
        }

        /// <summary>
        /// Stores the trade-in (numbered when new: its vehicle and trade-in ids are its id) and
        /// lists it on its deal; a deal it leaves (removed: another OpportunityId) no longer does.
        /// </summary>
        static JsonObject SaveTradeIn(Store store, Session session, JsonObject trade, bool join = true)
        {
            bool added = Store.IdOf(trade) == 0;
            long leftDeal = added ? 0 : Store.Number(store.Find("tradeins", Store.IdOf(trade)), "OpportunityId");
            trade["CompanyId"] = session.CompanyId;
            trade["ChildCompanyId"] = session.ChildCompanyId;
            if (added)
            {
                trade["Id"] = 0;
                trade["EntryDate"] = Store.Stamp(DateTime.Now);
                trade["AppraiserUserId"] = session.CurrentUserId;
            }
            JsonObject saved = store.Save("tradeins", trade);
            if (added)
            {
                lock (store.Gate)
                {
                    saved["TradeInId"] = Store.IdOf(saved);
                    saved["TradeInVehicleId"] = Store.IdOf(saved);
                }
            }
            if (join)
            {
                JoinTradeIns(store, Store.Number(saved, "OpportunityId"));
                if (leftDeal != Store.Number(saved, "OpportunityId"))
                {
                    JoinTradeIns(store, leftDeal);
                }
            }
            return saved;
        }

        /// <summary>The deal lists its active trade-ins as they are stored, and its current one as stored (with none, its newest).</summary>
        static void JoinTradeIns(Store store, long opportunityId)
        {
            JsonObject deal = opportunityId == 0 ? null : store.Find("opportunities", opportunityId);
            if (deal == null) return;
            List<JsonObject> trades = store.All("tradeins").Where(trade => Store.Number(trade, "OpportunityId") == opportunityId && Store.Flag(trade, "IsActive")).ToList();
            lock (store.Gate)
            {
                deal["TradeIns"] = new JsonArray(trades.Select(trade => (JsonNode)Store.Copy(trade)).ToArray());
                if (Store.Field(deal, "TradeIn") is JsonObject current && Store.IdOf(current) != 0)
                {
                    JsonObject stored = trades.FirstOrDefault(trade => Store.IdOf(trade) == Store.IdOf(current));
                    deal["TradeIn"] = stored == null ? null : Store.Copy(stored);
                }
                else if (Store.Field(deal, "TradeIn") == null && trades.Count > 0)
                {
                    deal["TradeIn"] = Store.Copy(trades.OrderByDescending(Store.IdOf).First());
                }
            }
        }

        static bool HasProduct(Store store, Session session, string product)
        {
            return (Store.Field(store.Find("companies", session.CompanyId), "Products") as JsonArray)?.Any(name => name?.ToString() == product) == true;
        }

        static bool SameVin(JsonObject record, string vin)
        {
            return !string.IsNullOrEmpty(vin) && string.Equals(Store.Text(record, "Vin"), vin.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static bool SameVehicle(JsonObject one, JsonObject other)
        {
            return new[] { "Vin", "Year", "Make", "Model", "Trim" }.All(field => Store.Text(one, field) == Store.Text(other, field));
        }

        /// <summary>The vehicles that the server knows by year, make, model and trim, with their list prices.</summary>
        static IEnumerable<JsonObject> Catalogue(Store store)
        {
            return store.All("vehicles").Where(vehicle => Store.Number(vehicle, "Year") > 0 && !string.IsNullOrEmpty(Store.Text(vehicle, "Model")));
        }

        /// <summary>The vehicle of a VIN: the newest trade-in of it, else the catalogue's.</summary>
        public static JsonObject ByVin(Store store, Session session, string vin)
        {
            return store.All("tradeins").Where(session.Sees).Where(trade => SameVin(trade, vin)).OrderByDescending(Store.IdOf).FirstOrDefault()
                ?? store.All("vehicles").FirstOrDefault(vehicle => SameVin(vehicle, vin))
                ?? DecodeVin(store, session, vin);
        }

        // The model years of a VIN's 10th character, from 1980 on; the letters repeat each 30 years.
        const string YearCodes = "ABCDEFGHJKLMNPRSTVWXY123456789";

        /// <summary>The records that a VIN is decoded from: the vehicles in stock, the trade-ins and the customers' vehicles.</summary>
        public static IEnumerable<JsonObject> DecodedFrom(Store store)
        {
            return store.All("vehicles").Concat(store.All("tradeins")).Concat(store.All("customervehicles"));
        }

        /// <summary>
        /// A VIN decoded from the VINs that the dealer's records hold (its vehicles, trade-ins and
        /// customers' vehicles): those of the same line (the first 5 characters) give the make, the
        /// model and the class, of the same line and body (the first 7) the
        /// trim, of the model year nearest; the 10th character gives the year, the latest not past
        /// next year. The trims of that year, make and model come with it, as the app's Vehicle.
        /// None when the VIN's line is not known.
        /// </summary>
        public static JsonObject DecodeVin(Store store, Session session, string vin)
        {
            vin = vin?.Trim().ToUpperInvariant();
            int code = vin?.Length == 17 ? YearCodes.IndexOf(vin[9]) : -1;
            if (code < 0) return null;
            int year = 1980 + code;
            while (year + 30 <= DateTime.Today.Year + 1) year += 30;

            List<JsonObject> known = DecodedFrom(store).Where(session.Sees)
                .Where(record => Store.Text(record, "Vin")?.Length == 17 && !string.IsNullOrEmpty(Store.Text(record, "Model"))).ToList();
            IEnumerable<JsonObject> Sharing(int length) => known.Where(record => string.Compare(Store.Text(record, "Vin"), 0, vin, 0, length, StringComparison.OrdinalIgnoreCase) == 0)
                .OrderBy(record => Math.Abs(Store.Number(record, "Year") - year));
            JsonObject line = Sharing(5).FirstOrDefault();
            if (line == null) return null;
            JsonObject body = Sharing(7).FirstOrDefault();
            string make = Store.Text(line, "Make"), model = Store.Text(line, "Model");
            JsonObject catalogued = store.All("vehicles").FirstOrDefault(vehicle => Store.Text(vehicle, "Make") == make && Store.Text(vehicle, "Model") == model);

            return new JsonObject
            {
                ["Vin"] = vin,
                ["Year"] = year,
                ["MakeId"] = catalogued == null ? null : Store.Number(catalogued, "MakeId"),
                ["Make"] = make,
                ["ModelId"] = catalogued == null ? null : Store.Number(catalogued, "ModelId"),
                ["Model"] = model,
                ["Trim"] = body == null ? null : Store.Text(body, "Trim"),
                ["Class"] = Store.Field(line, "Class")?.DeepClone(),
                ["NewUsed"] = "Used",
                ["InStock"] = false,
                ["VehicleTrims"] = new JsonArray(store.All("vehicletrims")
                    .Where(trim => Store.Number(trim, "Year") == year && Store.Text(trim, "Make") == make && Store.Text(trim, "Model") == model)
                    .OrderBy(trim => Store.Text(trim, "Trim")).Select(trim => (JsonNode)Store.Copy(trim)).ToArray()),
            };
        }

        // Book values: the model's newest list price (MSRP) loses 12% a year of age; a book's
        // category and condition scale it, and each mile under or over 12,000 a year adds or
        // takes 5 cents. The books by the name the app shows and the first word of their values.
        static readonly (string Name, string Prefix)[] Books = { ("BlackBook", "BlackBook"), ("Kelly Blue Book", "KBB") };

        static readonly (string Book, string Category, string Condition, int Type, decimal Factor)[] Conditions =
        {
            ("BlackBook", "Retail", "Xtr-Clean", 785, 1.10m), ("BlackBook", "Retail", "Clean", 786, 1.00m), ("BlackBook", "Retail", "Average", 787, 0.90m), ("BlackBook", "Retail", "Rough", 788, 0.75m),
            ("BlackBook", "Wholesale", "Xtr-Clean", 2956, 0.88m), ("BlackBook", "Wholesale", "Clean", 2957, 0.80m), ("BlackBook", "Wholesale", "Average", 2958, 0.72m), ("BlackBook", "Wholesale", "Rough", 2959, 0.60m),
            ("BlackBook", "Loan", null, 2960, 0.85m),
            ("KBB", "Trade-In", "Excellent", 3101, 0.82m), ("KBB", "Trade-In", "Good", 3102, 0.76m), ("KBB", "Trade-In", "Fair", 3103, 0.68m),
            ("KBB", "Retail", "Excellent", 3111, 1.05m), ("KBB", "Retail", "Good", 3112, 0.98m), ("KBB", "Retail", "Fair", 3113, 0.90m),
            ("KBB", "Private-Party", "Good", 3121, 0.90m),
        };

        /// <summary>The vehicle's values of one book in the app's VehicleValuation shape; none when its model has no list price.</summary>
        public static List<JsonObject> Valuations(Store store, JsonObject vehicle, int? mileage, string book = "BlackBook")
        {
            decimal basis = BasisValue(store, vehicle);
            if (basis <= 0) return new List<JsonObject>();
            int age = Math.Max(0, DateTime.Today.Year - (int)Store.Number(vehicle, "Year"));
            long miles = mileage ?? Store.Number(vehicle, "EstimatedMileage");
            decimal mileageValue = Math.Round((12000m * Math.Max(age, 1) - miles) * 0.05m, 0);
            return Conditions.Where(condition => condition.Book == book).Select(condition => new JsonObject
            {
                ["ValueName"] = condition.Book + " " + condition.Category + (condition.Condition == null ? "" : " " + condition.Condition),
                ["ValueType"] = condition.Type,
                ["Value"] = Math.Round(basis * condition.Factor / 25m, 0) * 25m,
                ["MileageValue"] = mileageValue,
                ["EquipmentValue"] = 0,
            }).ToList();
        }

        /// <summary>
        /// The vehicle's books as the app's BookValuations: one trim (its own) with the book's
        /// values and, for each option of bookoptions.json, what it adds to each value.
        /// </summary>
        static JsonObject Book(Store store, JsonObject vehicle, int? mileage, (string Name, string Prefix) book)
        {
            List<JsonObject> values = Valuations(store, vehicle, mileage, book.Prefix);
            JsonArray equipment = new JsonArray(store.All("bookoptions").Select(option => (JsonNode)new JsonObject
            {
                ["Description"] = Store.Text(option, "Description"),
                ["Code"] = Store.Text(option, "Code"),
                ["EquipmentType"] = Store.Text(option, "EquipmentType"),
                ["Selected"] = Store.Flag(option, "Standard") || Store.Flag(option, "Selected"),
                ["Standard"] = Store.Flag(option, "Standard"),
                ["Enabled"] = !Store.Flag(option, "Standard"),
                ["ParentIsSelected"] = false,
                ["ValueContainsIncludesPrice"] = false,
                ["Values"] = new JsonArray(values.Select(value => (JsonNode)new JsonObject
                {
                    ["ValueName"] = Store.Text(value, "ValueName"),
                    ["ValueType"] = Store.Number(value, "ValueType"),
                    ["Value"] = Store.Number(option, "Value"),
                }).ToArray()),
            }).ToArray());
            return new JsonObject
            {
                ["Source"] = Array.IndexOf(Books, book) + 1,
                ["Name"] = book.Name,
                ["VehicleId"] = Store.IdOf(vehicle),
                ["Year"] = Store.Text(vehicle, "Year"),
                ["Make"] = Store.Text(vehicle, "Make"),
                ["Model"] = Store.Text(vehicle, "Model"),
                ["VIN"] = Store.Text(vehicle, "Vin"),
                ["IsVisible"] = false,
                ["Trims"] = new JsonArray(new JsonObject
                {
                    ["Trim"] = Store.Text(vehicle, "Trim") ?? "",
                    ["Selected"] = true,
                    ["Values"] = new JsonArray(values.Select(value => (JsonNode)value).ToArray()),
                    ["Equipment"] = equipment,
                }),
            };
        }

        /// <summary>
        /// The book with the option of this code chosen or not on its selected trim, and each
        /// value's EquipmentValue the sum of what its chosen options (not standard) add.
        /// </summary>
        static JsonObject ChooseOption(JsonObject book, string code, bool selected)
        {
            JsonArray trims = Store.Field(book, "Trims") as JsonArray ?? new JsonArray();
            JsonObject trim = trims.OfType<JsonObject>().FirstOrDefault(candidate => Store.Flag(candidate, "Selected")) ?? trims.OfType<JsonObject>().FirstOrDefault();
            if (trim == null) return book;
            List<JsonObject> equipment = (Store.Field(trim, "Equipment") as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
            foreach (JsonObject option in equipment.Where(option => string.Equals(Store.Text(option, "Code"), code, StringComparison.OrdinalIgnoreCase) && !Store.Flag(option, "Standard")))
            {
                option["Selected"] = selected;
            }
            foreach (JsonObject value in (Store.Field(trim, "Values") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                value["EquipmentValue"] = equipment.Where(option => Store.Flag(option, "Selected") && !Store.Flag(option, "Standard"))
                    .SelectMany(option => (Store.Field(option, "Values") as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                    .Where(optionValue => Store.Number(optionValue, "ValueType") == Store.Number(value, "ValueType"))
                    .Sum(optionValue => Store.Number(optionValue, "Value"));
            }
            return book;
        }

        /// <summary>The vehicle's value before condition: its model's newest MSRP, depreciated by age.</summary>
        static decimal BasisValue(Store store, JsonObject vehicle)
        {
            JsonObject listed = Catalogue(store).Where(known => string.Equals(Store.Text(known, "Make"), Store.Text(vehicle, "Make"), StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Store.Text(known, "Model"), Store.Text(vehicle, "Model"), StringComparison.OrdinalIgnoreCase) && Store.Number(known, "MSRP") > 0)
                .OrderByDescending(known => Store.Number(known, "Year")).FirstOrDefault();
            if (listed == null) return 0;
            int age = Math.Max(0, DateTime.Today.Year - (int)Store.Number(vehicle, "Year"));
            return Store.Number(listed, "MSRP") * (decimal)Math.Pow(0.88, age);
        }

        /// <summary>
        /// The trade-in as a row of the appraisal log: its owner ("Last, First": the vehicle's
        /// owner or its deal's customer; none for a wholesale buy), appraiser and latest appraised value, its deal's salesperson, whether
        /// the owner is in the showroom today, and its status (Won when the deal is sold,
        /// Appraised when valued, else Pending).
        /// </summary>
        static JsonObject LogEntry(Store store, JsonObject trade)
        {
            JsonObject deal = Store.Number(trade, "OpportunityId") == 0 ? null : store.Find("opportunities", Store.Number(trade, "OpportunityId"));
            long ownerId = Store.Number(trade, "VehicleOwnerId") != 0 ? Store.Number(trade, "VehicleOwnerId") : Store.Number(deal, "CustomerId");
            JsonObject owner = ownerId == 0 ? null : store.Find("customers", ownerId);
            JsonObject appraisal = store.All("appraisals").Where(record => Store.Number(record, "VehicleId") == Store.IdOf(trade) && Store.Flag(record, "Active"))
                .OrderByDescending(record => Store.Date(record, "Date")).FirstOrDefault();
            decimal appraised = decimal.TryParse(Store.Text(appraisal, "Value"), out decimal value) ? value : 0;
            bool inShowroom = owner != null && Store.Between(store.All("desklogentries"), "Entry", DateTime.Today, DateTime.Today)
                .Any(entry => Store.Number(entry, "CustomerID") == ownerId && Store.Text(entry, "Source") == "Showroom" && !Store.Flag(entry, "LeftShowroom"));
            string status = appraised <= 0 ? "Pending" : Store.Text(deal, "Status") == "Sold" ? "Won" : "Appraised";
            return new JsonObject
            {
                ["id"] = Store.IdOf(trade),
                ["Owner"] = owner == null ? null : Store.Text(owner, "LastName") + ", " + Store.Text(owner, "FirstName"),
                ["Appraiser"] = appraisal == null ? null : Store.Text(appraisal, "AppraiserName"),
                ["Year"] = Store.Text(trade, "Year"),
                ["Make"] = Store.Text(trade, "Make"),
                ["Model"] = Store.Text(trade, "Model"),
                ["Series"] = Store.Text(trade, "Trim"),
                ["Mileage"] = Store.Number(trade, "EstimatedMileage").ToString(),
                ["Vin"] = Store.Text(trade, "Vin"),
                ["Salesperson"] = deal == null ? null : HomeRoutes.EmployeeName(store, Store.Number(deal, "PrimarySalespersonId")),
                ["Status"] = status,
                ["IsInShowroom"] = inShowroom,
                ["OpportunityId"] = deal == null ? null : Store.IdOf(deal),
                ["EntryDate"] = Store.Field(trade, "EntryDate")?.DeepClone(),
                ["AppraisedValue"] = appraised,
                ["BookValue"] = Store.Field(trade, "BookValue")?.DeepClone(),
            };
        }
    }
}
