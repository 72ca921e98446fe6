// Stands for the CRM server's media and notification paths: where a push notification leads
// (Notification/NavigationDetails), from pushnotifications.json (the notifications the server
// sent: to which user, of which kind, about which customer or e-mail), the subscribers of
// notificationsubscribers.json and customers.json; the company's licence scan products
// (LicenseScanProductPermissions, licensescanproducts.json; their credentials stay empty).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class MediaRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // The session company's licence scan products and whether it may scan (one object).
            api.MapGet("LicenseScanProductPermissions", (HttpContext context) =>
            {
                JsonObject permissions = store.All("licensescanproducts").FirstOrDefault(context.Session().Sees);
                return Program.Json(permissions == null ? new JsonObject { ["ScanProducts"] = new JsonArray(), ["CanScan"] = false } : Store.Copy(permissions));
            });

            // The notification that the device received (its Parameter, the message's "messagetwo",
            // is the notification's id; else the newest of its kind sent to the token's user) and
            // where it leads: its user, customer (by id and name) and e-mail.
            api.MapPost("Notification/NavigationDetails/ByNotificationNavigationRequest", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request);
                JsonObject received = Store.Field(request, "Notification") as JsonObject;
                if (received == null) return Results.BadRequest();
                string token = Store.Text(request, "Token");
                JsonObject subscriber = store.All("notificationsubscribers").LastOrDefault(record => !string.IsNullOrEmpty(token) && Store.Text(record, "Token") == token);
                long userId = subscriber != null ? Store.Number(subscriber, "UserId") : context.Session().CurrentUserId;
                long parameter = Store.Number(received, "Parameter");
                JsonObject sent = parameter != 0
                    ? store.Find("pushnotifications", parameter)
                    : store.All("pushnotifications")
                        .Where(record => Store.Number(record, "UserId") == userId && Store.Number(record, "EventTypeId") == Store.Number(received, "EventTypeId"))
                        .OrderByDescending(Store.IdOf).FirstOrDefault();
                if (sent == null) return Results.NotFound();
                JsonObject customer = store.Find("customers", Store.Number(sent, "CustomerId"));
                return Program.Json(new JsonObject
                {
                    ["UserId"] = Store.Number(sent, "UserId"),
                    ["CustomerId"] = Store.Number(sent, "CustomerId"),
                    ["CustomerName"] = customer == null ? null : $"{Store.Text(customer, "FirstName")} {Store.Text(customer, "LastName")}".Trim(),
                    ["MessageId"] = Store.Number(sent, "MessageId") is long messageId && messageId != 0 ? JsonValue.Create(messageId) : null,
                });
            });
        }
    }
}
