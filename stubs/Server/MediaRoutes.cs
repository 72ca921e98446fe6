// Stands for the CRM server's media and notification paths: where a push notification leads
// (Notification/NavigationDetails), from pushnotifications.json (the notifications the server
// sent: to which user, of which kind, about which customer or e-mail), the subscribers of
// notificationsubscribers.json and customers.json; the company's licence scan products
// (LicenseScanProductPermissions, licensescanproducts.json; their credentials stay empty); the
// customers' videos (MobileVideo, mobilevideos.json). MapStorage stands for Amazon S3 as
// FileService's AWSSDK.S3 calls it, path-style under /s3/{bucket}/{key} (the SDK's endpoint
// setting, AWS_ENDPOINT_URL_S3, points it here): put, get, head, copy and delete of objects with
// their metadata (s3objects.json, the content in Base64). Anyone may read and write (no keys).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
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

            // The customer's active videos; each with its address in the storage.
            api.MapGet("MobileVideo", (HttpContext context, long? customerId) =>
                Program.Json(new JsonArray(store.All("mobilevideos").Where(context.Session().Sees)
                    .Where(video => Store.Number(video, "CustomerId") == customerId && Store.Flag(video, "IsActive"))
                    .Select(video => (JsonNode)Video(context, store, video)).ToArray())));

            // A sent video: saved under its id (a new one under a new id) for the customer that its
            // UniquePathPart ("companyId/customerId") names; the device's paths and its screen's
            // state (selection, busy) stay on the device.
            api.MapPost("MobileVideo", async (HttpContext context) =>
            {
                JsonObject video = await Program.Body(context.Request);
                if (video == null || !long.TryParse(Store.Text(video, "UniquePathPart")?.Split('/').Last(), out long customerId)) return Results.BadRequest();
                foreach (string local in new[] { "LocalPath", "LocalFile", "Base64Data", "Data", "RemotePath", "AttachmentURL", "IsSelected", "IsBusy", "IsBusyText", "IsEnabled", "TrimButton" })
                    video.Remove(local);
                video["CustomerId"] = customerId;
                video["CompanyId"] = context.Session().CompanyId;
                video["Created"] = Store.Stamp(DateTime.Now);
                video["IsSaved"] = true;
                return Program.Json(Video(context, store, store.Save("mobilevideos", video)));
            });

            api.MapDelete("MobileVideo", (long? videoId) =>
            {
                JsonObject video = store.Find("mobilevideos", videoId ?? 0);
                if (video == null) return Results.NotFound();
                video["IsActive"] = false;
                return Results.Ok();
            });
        }

        /// <summary>A video as the app reads it: its address in the storage, under its RemoteKey.</summary>
        static JsonObject Video(HttpContext context, Store store, JsonObject record)
        {
            JsonObject video = Store.Copy(record);
            string bucket = Store.Text(Store.Field(Store.Field(store.All("frameworksettings").FirstOrDefault(), "Settings") as JsonObject ?? store.All("frameworksettings").FirstOrDefault(), "AWS") as JsonObject, "S3Bucket");
            string address = $"{context.Request.Scheme}://{context.Request.Host}/s3/{bucket}/{Store.Text(video, "UniquePathPart")}_{Store.Text(video, "FileName")}";
            video["RemotePath"] = address;
            video["AttachmentURL"] = address;
            return video;
        }

        public static void MapStorage(IEndpointRouteBuilder app, Store store)
        {
            JsonObject Find(string bucket, string key) => store.All("s3objects").LastOrDefault(item => Store.Text(item, "Bucket") == bucket && Store.Text(item, "Key") == key);

            IResult NoSuchKey(string key) => Results.Text($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>NoSuchKey</Code><Message>The specified key does not exist.</Message><Key>{key}</Key></Error>", "application/xml", statusCode: 404);

            IResult Read(HttpContext context, string bucket, string key, bool body)
            {
                JsonObject item = Find(bucket, key);
                if (item == null) return NoSuchKey(key);
                byte[] data = Convert.FromBase64String(Store.Text(item, "Content") ?? "");
                context.Response.Headers["ETag"] = Store.Text(item, "ETag");
                context.Response.Headers["Last-Modified"] = (Store.Date(item, "LastModified") ?? DateTime.Now).ToUniversalTime().ToString("R");
                foreach (KeyValuePair<string, JsonNode> meta in (Store.Field(item, "Metadata") as JsonObject) ?? new JsonObject())
                    context.Response.Headers["x-amz-meta-" + meta.Key] = meta.Value?.ToString();
                string type = Store.Text(item, "ContentType") ?? "application/octet-stream";
                if (!body)
                {
                    context.Response.ContentLength = data.Length;
                    context.Response.ContentType = type;
                    return Results.Ok();
                }
                return Results.Bytes(data, type);
            }

            JsonObject Write(string bucket, string key, byte[] data, string type, JsonObject metadata)
            {
                JsonObject item = Find(bucket, key) ?? new JsonObject { ["Bucket"] = bucket, ["Key"] = key };
                item["Content"] = Convert.ToBase64String(data);
                item["ContentType"] = type;
                item["ETag"] = "\"" + Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant() + "\"";
                item["LastModified"] = Store.Stamp(DateTime.Now);
                item["Metadata"] = metadata;
                return Store.IdOf(item) == 0 ? store.Add("s3objects", item) : item;
            }

            JsonObject Metadata(HttpRequest request) => new JsonObject(request.Headers
                .Where(header => header.Key.StartsWith("x-amz-meta-", StringComparison.OrdinalIgnoreCase))
                .Select(header => KeyValuePair.Create(header.Key.Substring("x-amz-meta-".Length).ToLowerInvariant(), (JsonNode)JsonValue.Create(header.Value.ToString()))));

            app.MapGet("/s3/{bucket}/{**key}", (HttpContext context, string bucket, string key) => Read(context, bucket, key, true));
            app.MapMethods("/s3/{bucket}/{**key}", new[] { "HEAD" }, (HttpContext context, string bucket, string key) => Read(context, bucket, key, false));

            // PutObject (the SDK may send the body aws-chunked, with a trailing checksum) and
            // CopyObject (x-amz-copy-source; REPLACE takes the request's metadata, else the source's).
            app.MapPut("/s3/{bucket}/{**key}", async (HttpContext context, string bucket, string key) =>
            {
                string source = context.Request.Headers["x-amz-copy-source"];
                if (!string.IsNullOrEmpty(source))
                {
                    string[] parts = Uri.UnescapeDataString(source.Split('?')[0]).TrimStart('/').Split('/', 2);
                    JsonObject original = parts.Length == 2 ? Find(parts[0], parts[1]) : null;
                    if (original == null) return NoSuchKey(source);
                    bool replace = string.Equals(context.Request.Headers["x-amz-metadata-directive"], "REPLACE", StringComparison.OrdinalIgnoreCase);
                    JsonObject copy = Write(bucket, key, Convert.FromBase64String(Store.Text(original, "Content") ?? ""), Store.Text(original, "ContentType"),
                        replace ? Metadata(context.Request) : (Store.Field(original, "Metadata") as JsonObject)?.DeepClone().AsObject() ?? new JsonObject());
                    return Results.Text($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><CopyObjectResult><LastModified>{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss.fffZ}</LastModified><ETag>{System.Security.SecurityElement.Escape(Store.Text(copy, "ETag"))}</ETag></CopyObjectResult>", "application/xml");
                }
                using MemoryStream body = new MemoryStream();
                await context.Request.Body.CopyToAsync(body);
                byte[] data = body.ToArray();
                if (context.Request.Headers.ContainsKey("x-amz-decoded-content-length") || context.Request.Headers.ContentEncoding.ToString().Contains("aws-chunked"))
                    data = Unchunk(data);
                JsonObject item = Write(bucket, key, data, context.Request.ContentType, Metadata(context.Request));
                context.Response.Headers["ETag"] = Store.Text(item, "ETag");
                return Results.Ok();
            });

            app.MapDelete("/s3/{bucket}/{**key}", (string bucket, string key) =>
            {
                if (Find(bucket, key) is JsonObject item) store.Remove("s3objects", Store.IdOf(item));
                return Results.NoContent();
            });
        }

        /// <summary>The data of an aws-chunked body: "size-in-hex[;extensions]\r\n data \r\n" ... up to the size 0 chunk (trailers after it are left).</summary>
        static byte[] Unchunk(byte[] body)
        {
            MemoryStream data = new MemoryStream();
            int at = 0;
            while (at < body.Length)
            {
                int end = IndexOf(body, at);
                if (end < 0) break;
                string header = Encoding.ASCII.GetString(body, at, end - at);
                int size = Convert.ToInt32(header.Split(';')[0].Trim(), 16);
                if (size == 0) break;
                data.Write(body, end + 2, size);
                at = end + 2 + size + 2;
            }
            return data.ToArray();
        }

        static int IndexOf(byte[] body, int from)
        {
            for (int index = from; index + 1 < body.Length; index++)
                if (body[index] == '\r' && body[index + 1] == '\n') return index;
            return -1;
        }
    }
}
