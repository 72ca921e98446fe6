// Stands for the CRM server's paths of the showroom journey and the vehicles a customer looks at:
// the company's journey steps and sub-steps (data/customerjourneysteps.json), the customer's
// status on them computed from his deal's records, and the panel the desk log shows him on; the
// deal's virtual lot (its sought vehicles, kept on the opportunity), the vehicles' inventory items
// and their window stickers, made as PDF files from the vehicle's record.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    /// <summary>
    /// Maps vehicle and showroom-journey routes onto the API group, over JSON records in the shared
    /// Store. The lot routes keep a deal's vehicles in its opportunity's SoughtVehicles array under
    /// store.Gate. They number a new one past the highest lot id of any deal, and copy the one
    /// flagged primary into SoughtVehicle. JourneyStatus takes the deal asked for, else the
    /// customer's latest by DateIn. It sets its flags from the deal's sales-step numbers and from
    /// records of several collections that name the deal by OpportunityId, OpptyId or DealId.
    /// Inventory items match by InventoryItemTypeId, and a type name counts as its 1-based place in
    /// ItemTypes.
    /// </summary>
    public static class VehicleRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            MapJourney(api, store);
            MapLot(api, store);
            MapInventoryItems(api, store);
            MapSharedInventory(api, store);
            MapTrims(api, store);
            MapSearchFilter(api, store);
            MapBrochures(api, store);
            MapPhotos(api, store);

            // PUT: a finished test drive's summary with its route, kept with the deal's test drives under a new TestDriveId (or saved in place of its own).
            api.MapPut("TestDrive", async (HttpContext context) =>
            {
                JsonObject drive = await Program.Body(context.Request);
                if (drive == null) return Results.BadRequest();
                long id = Store.Number(drive, "TestDriveId");
                if (id > 0) drive["id"] = id;
                JsonObject saved = store.Save("testdrives", drive);
                saved["TestDriveId"] = Store.IdOf(saved);
                saved["IsActive"] = true;
                return Program.Json(Store.Copy(saved));
            });
        }

        static void MapBrochures(RouteGroupBuilder api, Store store)
        {
            // POST ByBrochure (eBrochureData): the options of the brochure's trim (its Acode), by group, those chosen before marked.
            api.MapPost("VehicleAutoDataOptionMap/ByBrochure", async (HttpContext context) =>
            {
                JsonObject brochure = await Program.Body(context.Request);
                if (brochure == null) return Results.BadRequest();
                JsonObject inner = Store.Field(brochure, "eBrochure") as JsonObject;
                string acode = Store.Text(inner, "Acode");
                List<string> chosen = ((Store.Field(inner, "SelectedVehicleOptions") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>()).Select(option => Store.Text(option, "OptCode")).ToList();
                JsonObject groups = new JsonObject();
                foreach (IGrouping<string, JsonObject> group in store.All("autodataoptions").Where(option => string.Equals(Store.Text(option, "Acode"), acode, StringComparison.OrdinalIgnoreCase)).GroupBy(option => Store.Text(option, "Group")))
                {
                    groups[group.Key] = new JsonArray(group.Select(option =>
                    {
                        JsonObject copy = Store.Copy(option);
                        copy["VehicleId"] = Store.Field(brochure, "VehicleId")?.DeepClone();
                        copy["Selected"] = chosen.Contains(Store.Text(option, "OptCode"));
                        return (JsonNode)copy;
                    }).ToArray());
                }
                return Program.Json(groups);
            });

            // POST /UpdateVehicle (eBrochureData): the stock vehicle's trim, colours and options as the brochure shows them.
            api.MapPost("Brochure/UpdateVehicle", async (HttpContext context) =>
            {
                JsonObject brochure = await Program.Body(context.Request);
                if (brochure == null) return Results.BadRequest();
                JsonObject inner = Store.Field(brochure, "eBrochure") as JsonObject;
                long vehicleId = Store.Number(brochure, "VehicleId");
                JsonObject earlier = store.All("brochurevehicles").FirstOrDefault(record => Store.Number(record, "VehicleId") == vehicleId);
                store.Save("brochurevehicles", new JsonObject
                {
                    ["id"] = earlier == null ? 0 : Store.IdOf(earlier),
                    ["VehicleId"] = vehicleId,
                    ["Acode"] = Store.Text(inner, "Acode"),
                    ["ExteriorColorId"] = Store.Text(inner, "ExteriorColorId"),
                    ["InteriorColorId"] = Store.Text(inner, "InteriorColorId"),
                    ["SelectedVehicleOptions"] = Store.Field(inner, "SelectedVehicleOptions")?.DeepClone(),
                });
                return Program.Json(brochure);
            });

            // POST (eBrochureData): the brochure saved under its id, with its preview address and the merge code that puts its link in an e-mail.
            api.MapPost("Brochure", async (HttpContext context) =>
            {
                JsonObject brochure = await Program.Body(context.Request);
                if (brochure == null) return Results.BadRequest();
                JsonObject inner = Store.Field(brochure, "eBrochure") as JsonObject ?? new JsonObject();
                brochure["eBrochure"] = inner;
                brochure["CompanyId"] = context.Session().CompanyId;
                inner["CompanyId"] = context.Session().CompanyId;
                long id = Store.Number(inner, "Id");
                brochure["id"] = id;
                JsonObject saved = store.Save("brochures", brochure);
                id = Store.IdOf(saved);
                inner["Id"] = id;
                string preview = $"{context.Request.Scheme}://{context.Request.Host}/ebrochure/{id}";
                saved["PreviewUrl"] = preview;
                saved["MergeCode"] = $"[eBrochure:{id}]";
                saved["EncodedMergeCode"] = $"<a href=\"{preview}\">Your {Store.Text(saved, "Year")} {Store.Text(saved, "Make")} {Store.Text(saved, "Model")} eBrochure</a>";
                return Program.Json(Store.Copy(saved));
            });
        }

        /// <summary>The brochure's page as the customer's browser shows it: the vehicle, the chosen options, the message and the price when shown.</summary>
        public static IResult BrochurePage(Store store, long id)
        {
            JsonObject brochure = store.Find("brochures", id);
            if (brochure == null) return Results.NotFound();
            JsonObject inner = Store.Field(brochure, "eBrochure") as JsonObject;
            string Encode(string text) => System.Net.WebUtility.HtmlEncode(text ?? "");
            StringBuilder page = new StringBuilder("<!DOCTYPE html><html><body>");
            page.Append($"<h1>{Encode(Store.Text(brochure, "Year"))} {Encode(Store.Text(brochure, "Make"))} {Encode(Store.Text(brochure, "Model"))} {Encode(Store.Text(brochure, "Trim"))}</h1>");
            page.Append($"<p>{Encode(Store.Text(inner, "Text") ?? Store.Text(brochure, "Text"))}</p><ul>");
            foreach (JsonObject option in (Store.Field(inner, "SelectedVehicleOptions") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                page.Append($"<li>{Encode(Store.Text(option, "Title"))}</li>");
            page.Append("</ul>");
            if (Store.Flag(inner, "ShowPrice") || Store.Flag(brochure, "ShowPrice"))
                page.Append($"<p>Internet price {Encode(Store.Text(brochure, "InternetPrice"))}</p>");
            page.Append("</body></html>");
            return Results.Content(page.ToString(), "text/html");
        }

        /// <summary>The pages a browser or an image view opens without the app's session: a brochure's page and a stock photo's picture.</summary>
        public static void MapPages(IEndpointRouteBuilder app, Store store)
        {
            app.MapGet("/ebrochure/{id:long}", (long id) => BrochurePage(store, id));
            app.MapGet("/vehiclephotos/{id:long}.jpg", (long id) =>
                store.Find("vehiclephotopictures", id) is JsonObject picture && Store.Text(picture, "base64Image") is string data
                    ? Results.File(Convert.FromBase64String(data), "image/jpeg") : Results.NotFound());
        }

        static void MapPhotos(RouteGroupBuilder api, Store store)
        {
            // GET ?vehicleId: the vehicle's stock photos in their order.
            api.MapGet("VehiclePhoto", (HttpContext context, long? vehicleId) =>
                Program.Json(new JsonArray(store.All("vehiclephotos").Where(photo => Store.Number(photo, "VehicleId") == vehicleId && Store.Flag(photo, "Active"))
                    .OrderBy(photo => Store.Number(photo, "Order")).Select(photo => (JsonNode)Store.Copy(photo)).ToArray())));

            // POST: a new photo; its picture is kept apart and served at its PhotoURL.
            api.MapPost("VehiclePhoto", async (HttpContext context) =>
            {
                JsonObject photo = await Program.Body(context.Request);
                if (photo == null) return Results.BadRequest();
                string picture = Store.Text(photo, "base64Image");
                photo.Remove("base64Image");
                photo["Id"] = 0;
                JsonObject saved = store.Add("vehiclephotos", photo);
                long id = Store.IdOf(saved);
                saved["id"] = id;
                saved["Id"] = id;
                store.Save("vehiclephotopictures", new JsonObject { ["id"] = id, ["base64Image"] = picture });
                saved["PhotoURL"] = $"{context.Request.Scheme}://{context.Request.Host}/vehiclephotos/{id}.jpg";
                return Program.Json(Store.Copy(saved));
            });

            // PUT [photos]: each saved (its label, order, export and active flags); the list comes back as saved.
            api.MapPut("VehiclePhoto", async (HttpContext context) =>
            {
                using System.IO.StreamReader reader = new System.IO.StreamReader(context.Request.Body);
                if (JsonNode.Parse(await reader.ReadToEndAsync()) is not JsonArray photos) return Results.BadRequest();
                JsonArray saved = new JsonArray();
                foreach (JsonObject photo in photos.OfType<JsonObject>().ToList())
                {
                    photos.Remove(photo);
                    photo.Remove("base64Image");
                    if (store.Find("vehiclephotos", Store.IdOf(photo)) is JsonObject stored)
                    {
                        photo["PhotoURL"] = Store.Field(stored, "PhotoURL")?.DeepClone();
                        saved.Add(Store.Copy(store.Save("vehiclephotos", photo)));
                    }
                }
                return Program.Json(saved);
            });
        }

        static void MapSearchFilter(RouteGroupBuilder api, Store store)
        {
            // GET ?customerId: the customer's saved vehicle search (greet), or a blank one (MakeId 0: none saved).
            api.MapGet("NorsaLinSearchFilter", (long? customerId) =>
                Program.Json(store.All("norsalinsearchfilters").LastOrDefault(filter => Store.Number(filter, "CustomerId") == customerId) is JsonObject saved
                    ? Store.Copy(saved)
                    : new JsonObject { ["id"] = 0, ["CustomerId"] = customerId ?? 0, ["MakeId"] = 0, ["Model"] = "", ["MinPrice"] = 0, ["MaxPrice"] = 0, ["VehicleConditionId"] = 0, ["IsActive"] = true }));

            // PUT: the customer's search saved in place of his earlier one.
            api.MapPut("NorsaLinSearchFilter", async (HttpContext context) =>
            {
                JsonObject filter = await Program.Body(context.Request);
                if (filter == null) return Results.BadRequest();
                JsonObject earlier = store.All("norsalinsearchfilters").LastOrDefault(saved => Store.Number(saved, "CustomerId") == Store.Number(filter, "CustomerId"));
                if (earlier != null) filter["id"] = Store.IdOf(earlier);
                filter["IsActive"] = true;
                return Program.Json(Store.Copy(store.Save("norsalinsearchfilters", filter)));
            });
        }

        static void MapTrims(RouteGroupBuilder api, Store store)
        {
            // GET ?year&Model&make: the trims of that year, make and model (VehicleTrimWithAcode: the same, each with its Acode);
            // a trim that only a trade-in or a customer's vehicle holds (StockRoutes.Known) by its name alone.
            foreach (string path in new[] { "VehicleTrims", "VehicleTrimWithAcode" })
            {
                api.MapGet(path, (HttpContext context) =>
                {
                    IQueryCollection query = context.Request.Query;
                    bool Same(JsonObject record) => Store.Text(record, "Year") == query["year"].ToString()
                        && string.Equals(Store.Text(record, "Make"), query["make"].ToString(), StringComparison.OrdinalIgnoreCase)
                        && string.Equals(Store.Text(record, "Model"), query["Model"].ToString(), StringComparison.OrdinalIgnoreCase);
                    List<JsonObject> trims = store.All("vehicletrims").Where(Same).Select(Store.Copy).ToList();
                    trims.AddRange(StockRoutes.Known(store).Where(Same).Select(record => Store.Text(record, "Trim")).Distinct()
                        .Where(name => !string.IsNullOrEmpty(name) && !trims.Any(trim => Store.Text(trim, "Trim") == name)).Select(name => new JsonObject { ["Trim"] = name }).ToList());
                    return Program.Json(new JsonArray(trims.OrderBy(trim => Store.Text(trim, "Trim")).Select(trim => (JsonNode)trim).ToArray()));
                });
            }

            // GET ?trimId, GET /ByAcode/{acode}: the trim's manufacturer data.
            api.MapGet("VehicleManufactureData", (long? trimId) =>
                Program.Json(store.All("vehiclemanufacturedata").FirstOrDefault(data => Store.Number(data, "TrimId") == trimId) is JsonObject data ? Store.Copy(data) : null));
            api.MapGet("VehicleManufactureData/ByAcode/{acode}", (string acode) =>
                Program.Json(store.All("vehiclemanufacturedata").FirstOrDefault(data => string.Equals(Store.Text(data, "Acode"), acode, StringComparison.OrdinalIgnoreCase)) is JsonObject data ? Store.Copy(data) : null));
        }

        static void MapSharedInventory(RouteGroupBuilder api, Store store)
        {
            // The dealers of the session's company whose stock it may show: each child company, as the app's SharedInventoryCompany.
            api.MapGet("SharedInventoryCompany", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("companies").Where(company => Store.Number(company, "Id") == context.Session().CompanyId)
                    .Select(company => (JsonNode)new JsonObject { ["CompanyId"] = Store.Number(company, "ChildId"), ["Company"] = Store.Text(company, "Name") }).ToArray())));

            // POST [SharedInventoryCompany]: the vehicles in stock of the dealers chosen.
            api.MapPost("Inventory", async (HttpContext context) =>
            {
                using System.IO.StreamReader reader = new System.IO.StreamReader(context.Request.Body);
                JsonArray dealers = JsonNode.Parse(await reader.ReadToEndAsync()) as JsonArray;
                if (dealers == null) return Results.BadRequest();
                List<long> chosen = dealers.OfType<JsonObject>().Select(dealer => Store.Number(dealer, "CompanyId")).ToList();
                long companyId = context.Session().CompanyId;
                return Program.Json(new JsonArray(store.All("vehicles")
                    .Where(vehicle => Store.Number(vehicle, "CompanyId") == companyId && chosen.Contains(Store.Number(vehicle, "ChildCompanyId")) && Store.Flag(vehicle, "InStock"))
                    .Select(vehicle => (JsonNode)Store.Copy(vehicle)).ToArray()));
            });
        }

        static void MapLot(RouteGroupBuilder api, Store store)
        {
            // POST: a vehicle added to the deal's lot; the first one is the deal's primary vehicle.
            api.MapPost("VirtualLot", async (HttpContext context) =>
            {
                JsonObject vehicle = await Program.Body(context.Request);
                if (vehicle == null) return Results.BadRequest();
                lock (store.Gate)
                {
                    JsonObject deal = store.Find("opportunities", Store.Number(vehicle, "OpportunityId"));
                    if (deal == null) return Results.NotFound();
                    long id = store.All("opportunities").SelectMany(record => SoughtVehicles(record)).Select(Store.IdOf).DefaultIfEmpty(0).Max() + 1;
                    vehicle["id"] = id;
                    vehicle["SoughtVehicleId"] = id;
                    JsonArray lot = Lot(deal);
                    lot.Add(vehicle);
                    if (Store.Field(deal, "SoughtVehicle") is not JsonObject || Store.Flag(vehicle, "IsPrimaryVehicle"))
                    {
                        MakePrimary(deal, lot, vehicle);
                    }
                    return Program.Json(Store.Copy(vehicle));
                }
            });

            // PUT: a lot vehicle saved; the one marked primary becomes the deal's primary vehicle.
            api.MapPut("VirtualLot", async (HttpContext context) =>
            {
                JsonObject vehicle = await Program.Body(context.Request);
                if (vehicle == null) return Results.BadRequest();
                lock (store.Gate)
                {
                    long id = Store.IdOf(vehicle);
                    JsonObject deal = DealOfLotVehicle(store, Store.Number(vehicle, "OpportunityId"), id);
                    if (deal == null) return Results.NotFound();
                    JsonArray lot = Lot(deal);
                    int index = lot.Select(node => Store.IdOf(node.AsObject())).ToList().IndexOf(id);
                    if (index < 0) return Results.NotFound();
                    lot[index] = vehicle;
                    if (Store.Flag(vehicle, "IsPrimaryVehicle"))
                    {
                        MakePrimary(deal, lot, vehicle);
                    }
                    return Program.Json(Store.Copy(vehicle));
                }
            });

            // DELETE ?companyId&childCompanyId&soughtVehicleId&opptyId: a vehicle off the lot; when it was the primary one, the next takes its place.
            api.MapDelete("VirtualLot", (long? soughtVehicleId, long? opptyId) =>
            {
                lock (store.Gate)
                {
                    JsonObject deal = DealOfLotVehicle(store, opptyId ?? 0, soughtVehicleId ?? 0);
                    JsonArray lot = deal == null ? null : Lot(deal);
                    JsonNode found = lot?.FirstOrDefault(node => Store.IdOf(node.AsObject()) == soughtVehicleId);
                    if (found == null) return Results.NotFound();
                    lot.Remove(found);
                    if (Store.Field(deal, "SoughtVehicle") is JsonObject primary && Store.IdOf(primary) == soughtVehicleId)
                    {
                        if (lot.FirstOrDefault() is JsonObject next)
                            MakePrimary(deal, lot, next);
                        else
                            deal["SoughtVehicle"] = null;
                    }
                    return Results.Ok();
                }
            });
        }

        static void MakePrimary(JsonObject deal, JsonArray lot, JsonObject vehicle)
        {
            foreach (JsonObject other in lot.OfType<JsonObject>())
                other["IsPrimaryVehicle"] = other == vehicle;
            deal["SoughtVehicle"] = Store.Copy(vehicle);
        }

        static IEnumerable<JsonObject> SoughtVehicles(JsonObject deal)
        {
            return (Store.Field(deal, "SoughtVehicles") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>();
        }

        static JsonArray Lot(JsonObject deal)
        {
            if (Store.Field(deal, "SoughtVehicles") is not JsonArray lot)
            {
                lot = new JsonArray();
                deal["SoughtVehicles"] = lot;
            }
            return lot;
        }

        /// <summary>The deal named, else the one whose lot holds the vehicle.</summary>
        static JsonObject DealOfLotVehicle(Store store, long dealId, long soughtVehicleId)
        {
            return (dealId > 0 ? store.Find("opportunities", dealId) : null)
                ?? store.All("opportunities").FirstOrDefault(deal => SoughtVehicles(deal).Any(vehicle => Store.IdOf(vehicle) == soughtVehicleId));
        }

        /// <summary>The app's InventoryItem.ItemTypes, numbered from 1.</summary>
        static readonly string[] ItemTypes =
        {
            "WindowStickerUrl", "APlanPrice", "XPlanPrice", "PEPCode", "Rebate1", "MScanVehicleId", "MScanOptionCode", "ImportedImagesTimestamp", "IsEZTransfer",
            "VehHoldExpiration", "OffRoadVehicle", "ChromeID", "EcomPhoneDeskingPrice", "EcomEmailPrice", "CostcoEmailPrice", "CostcoDeskingPrice", "Warranty",
            "UniqueID", "MSRPEmailPrice", "DealerPACode",
        };

        static void MapInventoryItems(RouteGroupBuilder api, Store store)
        {
            // GET /VIN/{vin}/{type}, /{vehicleId}/{type}: the vehicle's item of that type (by name or number); /VIN/{vin}, ?vehicleId: all its items.
            api.MapGet("InventoryItem/VIN/{vin}/{type}", (HttpContext context, string vin, string type) => Program.Json(Item(Vehicle(store, context, vin, 0), type)));
            api.MapGet("InventoryItem/{vehicleId:long}/{type}", (HttpContext context, long vehicleId, string type) => Program.Json(Item(Vehicle(store, context, null, vehicleId), type)));
            api.MapGet("InventoryItem/VIN/{vin}", (HttpContext context, string vin) => Program.Json(Items(Vehicle(store, context, vin, 0))));
            api.MapGet("InventoryItem", (HttpContext context, long? vehicleId) => Program.Json(Items(Vehicle(store, context, null, vehicleId ?? 0))));

            // GET Helper/GetPDF/File.pdf?base64Url: the PDF at the address (its Base64, made safe for a query as UriUtils does); a window sticker is made from its vehicle.
            api.MapGet("Helper/GetPDF/File.pdf", (HttpContext context, string base64Url) =>
            {
                string address;
                try
                {
                    address = Encoding.UTF8.GetString(Convert.FromBase64String((base64Url ?? "").Replace("||PLUS||", "+").Replace("||FWSLH||", "/").Replace("||EQLS||", "=")));
                }
                catch (FormatException)
                {
                    return Results.BadRequest();
                }
                JsonObject vehicle = store.All("vehicles").Where(context.Session().Sees).FirstOrDefault(record =>
                    (Store.Field(record, "InventoryItems") as JsonArray)?.OfType<JsonObject>().Any(item => Store.Number(item, "InventoryItemTypeId") == 1 && Store.Text(item, "Value") == address) == true);
                return vehicle == null ? Results.NotFound() : Results.File(WindowSticker(vehicle), "application/pdf", "File.pdf");
            });
        }

        static JsonObject Vehicle(Store store, HttpContext context, string vin, long vehicleId)
        {
            return store.All("vehicles").Where(context.Session().Sees).FirstOrDefault(vehicle => vin != null
                ? string.Equals(Store.Text(vehicle, "Vin"), vin, StringComparison.OrdinalIgnoreCase)
                : Store.IdOf(vehicle) == vehicleId);
        }

        static JsonArray Items(JsonObject vehicle)
        {
            return vehicle == null ? null : new JsonArray((Store.Field(vehicle, "InventoryItems") as JsonArray)?.Select(item => item.DeepClone()).ToArray() ?? new JsonNode[0]);
        }

        static JsonObject Item(JsonObject vehicle, string type)
        {
            int number = int.TryParse(type, out int parsed) ? parsed : Array.FindIndex(ItemTypes, name => string.Equals(name, type, StringComparison.OrdinalIgnoreCase)) + 1;
            JsonObject item = (Store.Field(vehicle, "InventoryItems") as JsonArray)?.OfType<JsonObject>().FirstOrDefault(record => Store.Number(record, "InventoryItemTypeId") == number);
            return item == null ? null : Store.Copy(item);
        }

        /// <summary>A one-page PDF: the vehicle's year, make, model, trim, VIN, stock number, colours, mileage and prices.</summary>
        public static byte[] WindowSticker(JsonObject vehicle)
        {
            string[] lines =
            {
                $"{Store.Text(vehicle, "Year")} {Store.Text(vehicle, "Make")} {Store.Text(vehicle, "Model")} {Store.Text(vehicle, "Trim")}",
                $"VIN {Store.Text(vehicle, "Vin")}   Stock {Store.Text(vehicle, "StockNumber")}",
                $"Exterior {Store.Text(vehicle, "ExteriorColor")}   Interior {Store.Text(vehicle, "InteriorColor")}   Miles {Store.Text(vehicle, "Mileage")}",
                $"MSRP {Store.Text(vehicle, "MSRP")}   Price {Store.Text(vehicle, "RetailPrice") ?? Store.Text(vehicle, "Price")}",
            };
            return Pdf(lines, 14, 20);
        }

        /// <summary>A one-page PDF of the lines, in Helvetica of the size given, each line the leading below the last.</summary>
        public static byte[] Pdf(string[] lines, int fontSize = 12, int leading = 18)
        {
            StringBuilder content = new StringBuilder($"BT /F1 {fontSize} Tf 50 740 Td {leading} TL\n");
            foreach (string line in lines)
                content.Append('(').Append((line ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.ASCII.GetByteCount(content.ToString())} >>\nstream\n{content}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int index = 0; index < objects.Length; index++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append($"{index + 1} 0 obj\n{objects[index]}\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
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
                ["InventorySearch"] = salesSteps.Contains(2) || SoughtVehicles(deal).Any(),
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
