// Stands for the CRM server's paths of a customer's actions: the profile questions and answers,
// insurance and personal details, documents and photos, the look-up lists and states, the zip
// codes, co-buyer relationships, click-to-call and the workflow outcomes and activities, from the
// data files of the same names (customerprofilequestions.json, customerprofileanswers.json,
// customerinsurance.json, customerdetails.json, customerdocuments.json, personphotos.json,
// lists.json, states.json, zipcodes.json, customerrelationships.json, clicktocallphonenumbers.json,
// workflowactivities.json, workflowoutcomes.json).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace RalvaRio.Server
{
    public static class CustomerActivityRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // The company's profile questions, in their order.
            api.MapGet("CustomerProfileQuestions", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("customerprofilequestions").Where(context.Session().Sees)
                    .OrderBy(question => Store.Number(question, "SortOrder")).ThenBy(question => Store.Number(question, "QuestionId"))
                    .Select(question => (JsonNode)Store.Copy(question)).ToArray())));

            // The customer's answers to the profile questions.
            api.MapGet("CustomerProfileAnswers", (HttpContext context, long customerId) =>
                Program.Json(new JsonArray(store.All("customerprofileanswers").Where(context.Session().Sees)
                    .Where(answer => Store.Number(answer, "CustomerId") == customerId)
                    .OrderBy(answer => Store.Number(answer, "QuestionId"))
                    .Select(answer => (JsonNode)Store.Copy(answer)).ToArray())));

            // One answer, saved over the customer's earlier answer to the same question.
            api.MapPut("CustomerProfileAnswers", async (HttpContext context) =>
            {
                JsonObject answer = await Program.Body(context.Request);
                if (answer == null || Store.Number(answer, "CustomerId") == 0 || Store.Number(answer, "QuestionId") == 0) return Results.BadRequest();
                answer["CompanyId"] = context.Session().CompanyId;
                lock (store.Gate)
                {
                    JsonObject earlier = store.All("customerprofileanswers").Where(context.Session().Sees).FirstOrDefault(existing =>
                        Store.Number(existing, "CustomerId") == Store.Number(answer, "CustomerId") && Store.Number(existing, "QuestionId") == Store.Number(answer, "QuestionId"));
                    answer["id"] = earlier == null ? 0 : Store.IdOf(earlier);
                    return Program.Json(Store.Copy(store.Save("customerprofileanswers", answer)));
                }
            });

            // The states, for the pickers of addresses.
            api.MapGet("States", () => Program.Json(new JsonArray(store.All("states").Select(state => (JsonNode)Store.Copy(state)).ToArray())));

            // The cities of a zip code.
            api.MapGet("ZipCodeLookup", (string zipCode) =>
                Program.Json(new JsonArray(store.All("zipcodes").Where(zip => string.Equals(Store.Text(zip, "Zip"), (zipCode ?? "").Trim(), StringComparison.Ordinal))
                    .Select(zip => (JsonNode)Store.Copy(zip)).ToArray())));

            // A look-up list (education, region, marital status, hobby, language) by its type.
            api.MapGet("Lists/{listTypeId:int}", (int listTypeId) =>
                Program.Json(new JsonObject
                {
                    ["Items"] = new JsonArray(store.All("lists").Where(item => Store.Number(item, "ListTypeId") == listTypeId)
                        .OrderBy(item => Store.Number(item, "SortOrder"))
                        .Select(item => (JsonNode)new JsonObject { ["Id"] = Store.IdOf(item), ["Name"] = Store.Text(item, "Name"), ["SortOrder"] = Store.Number(item, "SortOrder") }).ToArray()),
                }));

            // A person's insurance and personal details: the stored record, or an empty one of his.
            MapPersonRecord(api, store, "CustomerProfileInsurance", "customerinsurance", "ID");
            MapPersonRecord(api, store, "CustomerDetail", "customerdetails", "id");

            // A person's documents: the list, a new one (the file is kept), the address to view one, the file, and its deletion.
            api.MapGet("CustomerDocuments", (HttpContext context, long? personId, long? taskAttachmentId) =>
            {
                if (taskAttachmentId != null)
                {
                    JsonObject document = Document(store, context, taskAttachmentId.Value);
                    return Program.Json(document == null
                        ? new JsonObject { ["FriendlyExceptionMessage"] = "The document was not found." }
                        : new JsonObject { ["Token"] = Store.Text(document, "Token"), ["FileName"] = Store.Text(document, "FileName") });
                }
                return Program.Json(new JsonObject
                {
                    ["CustomerDocuments"] = new JsonArray(store.All("customerdocuments").Where(context.Session().Sees)
                        .Where(document => Store.Number(document, "PersonId") == personId)
                        .OrderByDescending(document => Store.Date(document, "TimeStamp"))
                        .Select(document => (JsonNode)Listed(document)).ToArray()),
                });
            });
            api.MapPost("CustomerDocuments", async (HttpContext context, long personId) =>
            {
                JsonObject attachment = await Program.Body(context.Request);
                string fileName = Store.Text(attachment, "FileName"), data = Store.Text(attachment, "Data");
                if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(data))
                {
                    return Program.Json(new JsonObject { ["FriendlyExceptionMessage"] = "The document has no file." });
                }
                JsonObject document = store.Add("customerdocuments", new JsonObject
                {
                    ["id"] = 0,
                    ["CompanyId"] = context.Session().CompanyId,
                    ["PersonId"] = personId,
                    ["FileName"] = fileName,
                    ["Data"] = data,
                    ["Token"] = Guid.NewGuid().ToString("N"),
                    ["TimeStamp"] = Store.Stamp(DateTime.Now),
                });
                return Program.Json(new JsonObject { ["CustomerDocument"] = Listed(document) });
            });
            api.MapGet("CustomerDocuments/{token}/{fileName}", (string token, string fileName) =>
            {
                JsonObject document = store.All("customerdocuments").FirstOrDefault(entry => Store.Text(entry, "Token") == token && Store.Text(entry, "FileName") == fileName);
                return document == null ? Results.NotFound() : Results.Bytes(Convert.FromBase64String(Store.Text(document, "Data") ?? ""), ContentType(fileName));
            });
            api.MapDelete("CustomerDocuments", (HttpContext context, long taskAttachmentId) =>
                Document(store, context, taskAttachmentId) != null && store.Remove("customerdocuments", taskAttachmentId) ? Results.Ok() : Results.NotFound());

            // A person's or a deal's photo: the picture's bytes (none yet: empty), and a new one.
            api.MapGet("PersonPhotos", (HttpContext context, long? personId, long? opportunityId) =>
            {
                JsonObject photo = store.All("personphotos").Where(context.Session().Sees).LastOrDefault(entry => personId != null
                    ? Store.Number(entry, "CustomerId") == personId : Store.Number(entry, "OpportunityId") == opportunityId);
                return Results.Bytes(Convert.FromBase64String(Store.Text(photo, "ImageAsBase64") ?? ""), "image/jpeg");
            });
            api.MapPost("PersonPhotos", async (HttpContext context) =>
            {
                JsonObject photo = await Program.Body(context.Request);
                if (photo == null || string.IsNullOrEmpty(Store.Text(photo, "ImageAsBase64"))) return Results.BadRequest();
                photo["CompanyId"] = context.Session().CompanyId;
                photo["id"] = 0;
                return Program.Json(Store.Copy(store.Add("personphotos", photo)));
            });

            // Co-buyers: a relationship of a customer's deal to another customer, saved or deleted as the app sends it;
            // a related customer without an id is a new person, stored as a new customer first.
            api.MapPut("CustomerRelationships", async (HttpContext context) =>
            {
                JsonObject relationship = await Program.Body(context.Request);
                if (relationship == null || Store.Number(relationship, "PersonId") == 0 || !(Store.Field(relationship, "Customer") is JsonObject person)) return Results.BadRequest();
                if (Store.IdOf(person) == 0)
                {
                    JsonObject created = Store.Copy(person);
                    created["CompanyId"] = context.Session().CompanyId;
                    created["LastUpdated"] = Store.Stamp(DateTime.Now);
                    person = store.Add("customers", created);
                }
                long related = Store.IdOf(person);
                JsonObject saved = new JsonObject
                {
                    ["CompanyId"] = context.Session().CompanyId,
                    ["PersonId"] = Store.Number(relationship, "PersonId"),
                    ["Opportunityid"] = Store.Number(relationship, "Opportunityid"),
                    ["RelationshipTypeId"] = Store.Number(relationship, "RelationshipTypeId"),
                    ["Customer"] = new JsonObject { ["id"] = related },
                };
                lock (store.Gate)
                {
                    JsonObject earlier = Relationship(store, context, relationship);
                    saved["id"] = earlier == null ? 0 : Store.IdOf(earlier);
                    store.Save("customerrelationships", saved);
                }
                JsonObject answer = Store.Copy(saved);
                answer["Customer"] = store.Find("customers", related) is JsonObject customer ? Store.Copy(customer) : answer["Customer"]?.DeepClone();
                answer["RelationshipName"] = Store.Text(store.Find("relationshiptypes", Store.Number(saved, "RelationshipTypeId")), "Name");
                answer["Success"] = true;
                return Program.Json(answer);
            });
            api.MapDelete("CustomerRelationships", async (HttpContext context) =>
            {
                JsonObject relationship = await Program.Body(context.Request);
                JsonObject found = relationship == null ? null : Relationship(store, context, relationship);
                return found != null && store.Remove("customerrelationships", Store.IdOf(found)) ? Results.Ok() : Results.NotFound();
            });

            // Click-to-call: the signed-in employee's lines, and a call between one of them and the customer's number.
            api.MapGet("ClickToCallPhoneNumbers", (HttpContext context) =>
                Program.Json(new JsonArray(store.All("clicktocallphonenumbers").Where(context.Session().Sees)
                    .Where(line => Store.Number(line, "EmployeeId") == context.Session().CurrentUserId || !Store.Flag(line, "IsUserSpecific"))
                    .OrderByDescending(line => Store.Flag(line, "IsUserSpecific"))
                    .Select(line => (JsonNode)Store.Copy(line)).ToArray())));
            api.MapGet("ClickToCall", (HttpContext context, string customerPhoneNumber, string agentPhonenumber, long personId, string dealId, bool? bypassDNC) =>
            {
                Session session = context.Session();
                JsonObject customer = store.Find("customers", personId);
                bool agentLine = store.All("clicktocallphonenumbers").Where(session.Sees).Any(line => Digits(Store.Text(line, "PhoneNumber")) == Digits(agentPhonenumber)
                    && (Store.Number(line, "EmployeeId") == session.CurrentUserId || !Store.Flag(line, "IsUserSpecific")));
                bool customerNumber = customer != null && session.Sees(customer) && (Store.Field(customer, "Phones") as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                    .Any(phone => new[] { "PhoneNumber", "FullNumber", "Number" }.Any(name => Digits(Store.Text(phone, name)) is string digits && digits.Length > 0 && digits == Digits(customerPhoneNumber)));
                string error = !agentLine ? "The number to call from is not one of your lines."
                    : !customerNumber ? "The number is not one of the customer's."
                    : Store.Flag(customer, "DoNotCall") && bypassDNC != true ? "The customer is marked Do Not Call."
                    : null;
                if (error != null)
                {
                    return Program.Json(new JsonObject { ["CallConnected"] = false, ["errorMessage"] = error });
                }
                JsonObject call = store.Add("clicktocallcalls", new JsonObject
                {
                    ["id"] = 0,
                    ["CompanyId"] = session.CompanyId,
                    ["EmployeeId"] = session.CurrentUserId,
                    ["PersonId"] = personId,
                    ["DealId"] = long.TryParse(dealId, out long deal) ? deal : null,
                    ["CustomerPhoneNumber"] = customerPhoneNumber,
                    ["AgentPhoneNumber"] = agentPhonenumber,
                    ["Placed"] = Store.Stamp(DateTime.Now),
                });
                return Program.Json(new JsonObject
                {
                    ["CallConnected"] = true,
                    ["lid"] = Store.IdOf(call).ToString(),
                    ["dail1"] = agentPhonenumber,
                    ["dail2"] = customerPhoneNumber,
                });
            });

            // A workflow's activities, and the outcomes (next steps) of one workflow activity.
            api.MapGet("WorkflowActivities/{workflowId:long}", (HttpContext context, long workflowId) =>
                Program.Json(new JsonArray(store.All("workflowactivities").Where(context.Session().Sees)
                    .Where(activity => Store.Number(activity, "WorkflowId") == workflowId)
                    .OrderBy(activity => Store.Number(activity, "SortOrder"))
                    .Select(activity => (JsonNode)Store.Copy(activity)).ToArray())));
            api.MapGet("WorkflowOutcomes", (HttpContext context, long? workflowActivityId) =>
                Program.Json(new JsonArray(store.All("workflowoutcomes").Where(context.Session().Sees)
                    .Where(outcome => Store.Number(outcome, "WorkflowActivityId") == workflowActivityId)
                    .OrderBy(outcome => Store.Number(outcome, "SortOrder"))
                    .Select(outcome => (JsonNode)Store.Copy(outcome)).ToArray())));
        }

        /// <summary>GET path?personId (the stored record, or a new empty one of the person) and POST path (saved as his).</summary>
        static void MapPersonRecord(RouteGroupBuilder api, Store store, string path, string collection, string idField)
        {
            api.MapGet(path, (HttpContext context, long personId) =>
            {
                JsonObject customer = store.Find("customers", personId);
                if (customer == null || !context.Session().Sees(customer)) return Results.NotFound();
                JsonObject record = store.All(collection).Where(context.Session().Sees).FirstOrDefault(entry => Store.Number(entry, "PersonId") == personId);
                return Program.Json(record == null ? new JsonObject { [idField] = 0, ["PersonId"] = personId } : Store.Copy(record));
            });
            api.MapPost(path, async (HttpContext context) =>
            {
                JsonObject record = await Program.Body(context.Request);
                long personId = Store.Number(record, "PersonId");
                JsonObject customer = store.Find("customers", personId);
                if (record == null || customer == null || !context.Session().Sees(customer)) return Results.BadRequest();
                record["CompanyId"] = context.Session().CompanyId;
                lock (store.Gate)
                {
                    JsonObject earlier = store.All(collection).Where(context.Session().Sees).FirstOrDefault(entry => Store.Number(entry, "PersonId") == personId);
                    record[idField] = earlier == null ? 0 : Store.IdOf(earlier);
                    return Program.Json(Store.Copy(store.Save(collection, record)));
                }
            });
        }

        static JsonObject Document(Store store, HttpContext context, long id)
        {
            return store.Find("customerdocuments", id) is JsonObject document && context.Session().Sees(document) ? document : null;
        }

        /// <summary>The app's CustomerDocument: without the file's data and token.</summary>
        static JsonObject Listed(JsonObject document)
        {
            return new JsonObject
            {
                ["Id"] = Store.IdOf(document),
                ["FileName"] = Store.Text(document, "FileName"),
                ["TimeStamp"] = Store.Text(document, "TimeStamp"),
            };
        }

        static JsonObject Relationship(Store store, HttpContext context, JsonObject relationship)
        {
            long related = Store.IdOf(Store.Field(relationship, "Customer") as JsonObject ?? new JsonObject());
            return store.All("customerrelationships").Where(context.Session().Sees).FirstOrDefault(existing =>
                Store.Number(existing, "PersonId") == Store.Number(relationship, "PersonId")
                && Store.IdOf(Store.Field(existing, "Customer") as JsonObject ?? new JsonObject()) == related);
        }

        static string ContentType(string fileName)
        {
            switch (System.IO.Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".pdf": return "application/pdf";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".txt": return "text/plain";
                default: return "application/octet-stream";
            }
        }

        static string Digits(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }
    }
}
