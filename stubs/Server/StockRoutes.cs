// Stands for the CRM server's stock paths: the dealer's inventory and its vehicles from
// vehicles.json, found by id, VIN or stock number (a VIN not in stock decoded: TradeRoutes.DecodeVin), and the
// years, makes and models that they, the trade-ins and the customers' vehicles give.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class StockRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // The company's vehicles in stock (the app filters the list on the device).
            api.MapGet("Inventory", (HttpContext context) =>
                Program.Json(new JsonArray(Store.Matching(store.All("vehicles").Where(context.Session().Sees), context.Request.Query)
                    .Where(vehicle => Store.Flag(vehicle, "InStock")).Select(vehicle => (JsonNode)Store.Copy(vehicle)).ToArray())));

            api.MapGet("Inventory/VIN/{vin}", (HttpContext context, string vin) => Program.Json(ByVin(store, context, vin)));

            // GET ?vin | ?stockNumber | ?vehicleId, GET /{id}; with none of them, no vehicle.
            api.MapGet("Vehicles", (HttpContext context) =>
            {
                string vehicleId = context.Request.Query["vehicleId"];
                bool asked = new[] { "vin", "stockNumber" }.Any(name => !string.IsNullOrEmpty(context.Request.Query[name])) || (!string.IsNullOrEmpty(vehicleId) && vehicleId != "0");
                JsonObject vehicle = !asked ? null : Store.Matching(store.All("vehicles").Where(context.Session().Sees), context.Request.Query, "vehicleId", "companyId", "childCompanyId")
                    .FirstOrDefault(record => string.IsNullOrEmpty(vehicleId) || vehicleId == "0" || Store.IdOf(record).ToString() == vehicleId);
                // A VIN that no vehicle of the stock holds (a trade-in, a customer's vehicle) is decoded.
                if (vehicle == null && !string.IsNullOrEmpty(context.Request.Query["vin"]))
                    vehicle = TradeRoutes.DecodeVin(store, context.Session(), context.Request.Query["vin"]);
                return Program.Json(vehicle == null ? null : Store.Copy(vehicle));
            });
            api.MapGet("Vehicles/{id:long}", (long id) => Program.Json(store.Find("vehicles", id) is JsonObject vehicle ? Store.Copy(vehicle) : null));

            // The catalogue: the years, makes and models of the records that a VIN is decoded from
            // (TradeRoutes.DecodeVin), each make and model with the stock's id of it.
            api.MapGet("VehicleYears", (HttpContext context) =>
                Program.Json(new JsonArray(Known(store).Select(vehicle => Store.Number(vehicle, "Year")).Distinct().OrderByDescending(year => year)
                    .Select(year => (JsonNode)new JsonObject { ["Year"] = year }).ToArray())));

            api.MapGet("VehicleMakes", (HttpContext context, int year) =>
                Program.Json(new JsonArray(Known(store).Where(vehicle => Store.Number(vehicle, "Year") == year)
                    .GroupBy(vehicle => Store.Text(vehicle, "Make")).OrderBy(group => group.Key)
                    .Select(group => (JsonNode)new JsonObject { ["id"] = StockId(store, "Make", group.Key), ["Make"] = group.Key }).ToArray())));

            api.MapGet("VehicleModels", (HttpContext context, int year, long makeID) =>
                Program.Json(new JsonArray(Known(store).Where(vehicle => Store.Number(vehicle, "Year") == year && StockId(store, "Make", Store.Text(vehicle, "Make")) == makeID)
                    .GroupBy(vehicle => Store.Text(vehicle, "Model")).OrderBy(group => group.Key)
                    .Select(group => (JsonNode)new JsonObject { ["id"] = StockId(store, "Model", group.Key), ["Model"] = group.Key }).ToArray())));
        }

        /// <summary>The records that a VIN is decoded from (TradeRoutes.DecodedFrom) that have a year, make and model.</summary>
        public static IEnumerable<JsonObject> Known(Store store)
        {
            return TradeRoutes.DecodedFrom(store).Where(record => Store.Number(record, "Year") > 0 && !string.IsNullOrEmpty(Store.Text(record, "Make")) && !string.IsNullOrEmpty(Store.Text(record, "Model")));
        }

        /// <summary>The stock's id of a make or model (its MakeId or ModelId), by name.</summary>
        static long StockId(Store store, string field, string name)
        {
            return store.All("vehicles").Where(vehicle => Store.Text(vehicle, field) == name).Select(vehicle => Store.Number(vehicle, field + "Id")).FirstOrDefault();
        }

        static JsonObject ByVin(Store store, HttpContext context, string vin)
        {
            JsonObject vehicle = store.All("vehicles").Where(context.Session().Sees)
                .FirstOrDefault(record => string.Equals(Store.Text(record, "Vin"), vin, StringComparison.OrdinalIgnoreCase));
            return vehicle == null ? null : Store.Copy(vehicle);
        }
    }
}
