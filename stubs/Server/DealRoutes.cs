// Stands for the CRM server's paths of the deal's money: the service lane's equity leads
// (data/serviceequity.json: the customer's current vehicle, payment and payoff) and the lite quote
// that proposes the next vehicle with payments for each term of the chosen payment type and lender
// (litequotepaymenttypes.json, litequotelenders.json, the company's tax in dealsettings.json),
// computed by amortization; the company's worksheets (companyworksheets.json) made as HTML pages; the credit
// partner and the bureaus' files of a soft pull (creditpartners.json, creditbureaufiles.json); the protection plans
// interview and plans of Darwin (darwininterviews.json, darwinproducts.json).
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
            MapQuote(api, store);
            MapNegotiation(api, store);
            MapCreditApplications(api, store);
            MapCreditReport(api, store);
            MapEnvelopes(api, store);
            MapDarwin(api, store);
        }

        static void MapDarwin(RouteGroupBuilder api, Store store)
        {
            // The protection plans interview (StartSessionResponse) of the company (darwininterviews.json), in a new session of the deal.
            api.MapGet("Darwin/StartSession", (HttpContext context, long opportunityId) =>
            {
                Session session = context.Session();
                JsonObject deal = store.Find("opportunities", opportunityId);
                JsonObject interview = store.All("darwininterviews").FirstOrDefault(session.Sees);
                if (deal == null || !session.Sees(deal) || interview == null)
                {
                    return Program.Json(new JsonObject { ["FriendlyErrorText"] = deal == null ? "The deal was not found." : "Protection plans are not set up for this dealership.", ["Questions"] = new JsonArray() });
                }
                JsonObject darwin = store.Add("darwinsessions", new JsonObject
                {
                    ["CompanyId"] = session.CompanyId,
                    ["OpportunityId"] = opportunityId,
                    ["SessionToken"] = Guid.NewGuid().ToString("N"),
                    ["Answers"] = new JsonObject(),
                });
                return Program.Json(Interview(interview, darwin));
            });

            // The same interview again, answered as the session last saved it (RestartSessionRequest).
            api.MapPost("Darwin/RestartSession", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request);
                JsonObject darwin = DarwinSession(store, context.Session(), Store.Text(request, "SessionToken"));
                JsonObject interview = store.All("darwininterviews").FirstOrDefault(context.Session().Sees);
                if (darwin == null || interview == null) return Program.Json(new JsonObject { ["FriendlyErrorText"] = "The protection plans session has ended; start it again.", ["Questions"] = new JsonArray() });
                return Program.Json(Interview(interview, darwin));
            });

            // The answers (SaveInterviewResponsesRequest) kept with the session; the company's plans rated and priced for them
            // (darwinproducts.json), each at its first term, those of the deal's saved quote selected (SaveInterviewResponsesResponse).
            api.MapPost("Darwin/SaveInterview", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request);
                JsonObject darwin = DarwinSession(store, context.Session(), Store.Text(request, "SessionToken"));
                if (darwin == null) return Program.Json(new JsonObject { ["FriendlyErrorText"] = "The protection plans session has ended; start it again." });
                JsonObject answers = new JsonObject();
                foreach (JsonObject response in (Store.Field(request, "Responses") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                {
                    answers[Store.Number(response, "PromptId").ToString(CultureInfo.InvariantCulture)] = Store.Text(response, "Response");
                }
                JsonObject interview = store.All("darwininterviews").FirstOrDefault(context.Session().Sees);
                JsonObject unanswered = Prompts(interview).FirstOrDefault(prompt => Store.Flag(prompt, "IsRequired") && string.IsNullOrEmpty(Store.Text(answers, Store.IdOf(prompt).ToString(CultureInfo.InvariantCulture))));
                if (unanswered != null) return Program.Json(new JsonObject { ["SessionToken"] = Store.Text(darwin, "SessionToken"), ["FriendlyErrorText"] = $"'{Store.Text(unanswered, "Text")}' needs an answer." });
                darwin["Answers"] = answers;
                return Program.Json(Plans(store, context, darwin, false));
            });

            // Every term of each plan (GetMoreProductsResponse).
            api.MapPost("Darwin/GetMorePlans", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request);
                JsonObject darwin = DarwinSession(store, context.Session(), Store.Text(request, "SessionToken"));
                if (darwin == null) return Program.Json(new JsonObject { ["FriendlyErrorText"] = "The protection plans session has ended; start it again." });
                return Program.Json(Plans(store, context, darwin, true));
            });

            // The quote (QuoteCalculatorParms in, QuoteCalculator out) with the selected plans' prices financed; Quote also saves it as a new version.
            api.MapPost("Darwin/GetQuote", async (HttpContext context) => { return await DarwinQuote(store, context, false); });
            api.MapPost("Darwin/Quote", async (HttpContext context) => { return await DarwinQuote(store, context, true); });

            // A plan's sales tool: its information page (the address in Base64, made safe as UriUtils does) as a PDF.
            api.MapGet("Darwin/GetSalesTool/{file}", (HttpContext context, string file) =>
            {
                string address;
                try
                {
                    address = Encoding.UTF8.GetString(Convert.FromBase64String(file.Substring(0, Math.Max(0, file.Length - 4)).Replace("||PLUS||", "+").Replace("||FWSLH||", "/").Replace("||EQLS||", "=")));
                }
                catch (FormatException)
                {
                    return Results.BadRequest();
                }
                string id = Uri.TryCreate(address, UriKind.Absolute, out Uri uri) ? System.Web.HttpUtility.ParseQueryString(uri.Query)["ID"] : null;
                JsonObject product = store.All("darwinproducts").Where(context.Session().Sees).FirstOrDefault(record => Store.IdOf(record).ToString(CultureInfo.InvariantCulture) == id);
                if (product == null) return Results.NotFound();
                return Results.File(VehicleRoutes.Pdf(new[] { Store.Text(product, "Name"), Store.Text(product, "Description") }
                    .Concat(((Store.Field(product, "Terms") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                        .Select(term => $"{Store.Number(term, "Term")} months{(Store.Number(term, "Miles") is long miles && miles > 0 && miles < 999999 ? $" / {miles:N0} miles" : "")}: {Money(Amount(term, "Price"))}")).ToArray()),
                    "application/pdf", file);
            });

            // The address of the deal's plans dashboard (QuoteViewUrl).
            api.MapGet("Darwin/ViewUrl", (HttpContext context, long opportunityId) =>
            {
                JsonObject deal = store.Find("opportunities", opportunityId);
                return Program.Json(deal == null || !context.Session().Sees(deal)
                    ? new JsonObject { ["Status"] = 2, ["Message"] = "The deal was not found.", ["Url"] = null }
                    : new JsonObject { ["Status"] = 1, ["Message"] = null, ["Url"] = $"{context.Request.Scheme}://{context.Request.Host}/darwin/dashboard/{opportunityId}" });
            });
        }

        static JsonObject DarwinSession(Store store, Session session, string token)
        {
            return token == null ? null : store.All("darwinsessions").Where(session.Sees).FirstOrDefault(record => Store.Text(record, "SessionToken") == token);
        }

        static IEnumerable<JsonObject> Prompts(JsonObject interview)
        {
            return ((Store.Field(interview, "Questions") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                .SelectMany(question => (Store.Field(question, "Prompts") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>());
        }

        /// <summary>The interview in the session, each prompt's default its answer saved in the session.</summary>
        static JsonObject Interview(JsonObject interview, JsonObject darwin)
        {
            JsonObject answer = Store.Copy(interview);
            answer.Remove("id");
            answer.Remove("CompanyId");
            JsonObject answers = Store.Field(darwin, "Answers") as JsonObject;
            foreach (JsonObject prompt in Prompts(answer))
            {
                if (Store.Text(answers, Store.IdOf(prompt).ToString(CultureInfo.InvariantCulture)) is string saved) prompt["DefaultValue"] = saved;
            }
            answer["SessionToken"] = Store.Text(darwin, "SessionToken");
            answer["RatingStarted"] = false;
            answer["ErrorCode"] = 0;
            answer["FriendlyErrorText"] = null;
            return answer;
        }

        /// <summary>
        /// The company's plans for the session's answers: a plan's rating is its own plus those of the answers it names, its price
        /// each term's times the factors of the answers it names; ranked by rating. Only the first term of each, or all (more).
        /// </summary>
        static JsonObject Plans(Store store, HttpContext context, JsonObject darwin, bool more)
        {
            JsonObject answers = Store.Field(darwin, "Answers") as JsonObject;
            bool Answered(string key) => key.Split('=') is string[] parts && parts.Length == 2 && string.Equals(Store.Text(answers, parts[0]), parts[1], StringComparison.OrdinalIgnoreCase);
            JsonObject saved = Version(store, Store.Number(darwin, "OpportunityId"), null);
            List<string> chosen = ((Store.Field(saved, "SelectedAddOns") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                .Select(addOn => $"{Store.Number(addOn, "DealerProductId")}/{Store.Number(addOn, "Term")}").ToList();
            var plans = new List<(long Rating, JsonObject Plan)>();
            foreach (JsonObject product in store.All("darwinproducts").Where(context.Session().Sees))
            {
                long rating = Store.Number(product, "Rating") + ((Store.Field(product, "Ratings") as JsonObject)?.Where(rule => Answered(rule.Key)).Sum(rule => rule.Value.GetValue<long>()) ?? 0);
                decimal factor = (Store.Field(product, "PriceFactors") as JsonObject)?.Where(rule => Answered(rule.Key)).Aggregate(1m, (total, rule) => total * rule.Value.GetValue<decimal>()) ?? 1m;
                IEnumerable<JsonObject> terms = (Store.Field(product, "Terms") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>();
                foreach (JsonObject term in more ? terms : terms.Take(1))
                {
                    long months = Store.Number(term, "Term");
                    plans.Add((rating, new JsonObject
                    {
                        ["Id"] = Store.IdOf(product) * 1000 + months,
                        ["DealerProductId"] = Store.Number(product, "DealerProductId"),
                        ["CompanyId"] = Store.Number(product, "CompanyId"),
                        ["Code"] = Store.Text(product, "Code"),
                        ["Name"] = Store.Text(product, "Name"),
                        ["Description"] = Store.Text(product, "Description"),
                        ["Cost"] = Amount(term, "Cost"),
                        ["Price"] = Math.Round(Amount(term, "Price") * factor, 0),
                        ["Term"] = months,
                        ["Months"] = months,
                        ["Miles"] = Store.Number(term, "Miles"),
                        ["Rating"] = Math.Clamp(rating, 0, 5),
                        ["IsTaxed"] = Store.Flag(product, "IsTaxed"),
                        ["IsSelected"] = chosen.Contains($"{Store.Number(product, "DealerProductId")}/{months}"),
                        ["Product"] = new JsonObject
                        {
                            ["Active"] = true,
                            ["CompanyId"] = Store.Number(product, "CompanyId"),
                            ["Description"] = Store.Text(product, "Description"),
                            ["InformationPage"] = $"{context.Request.Scheme}://{context.Request.Host}/darwin/salestool?ID={Store.IdOf(product)}",
                            ["MediaName"] = null,
                            ["MediaUrl"] = null,
                        },
                    }));
                }
            }
            int rank = 0;
            return new JsonObject
            {
                ["SessionToken"] = Store.Text(darwin, "SessionToken"),
                ["AddOns"] = new JsonArray(plans.OrderByDescending(plan => plan.Rating).Select(plan => { plan.Plan["Rank"] = ++rank; plan.Plan["SortOrder"] = rank; return (JsonNode)plan.Plan; }).ToArray()),
                ["BackEndAddOns"] = new JsonArray(),
                ["UnmappedProducts"] = new JsonArray(),
                ["ErrorCode"] = 0,
                ["FriendlyErrorText"] = null,
            };
        }

        static async System.Threading.Tasks.Task<IResult> DarwinQuote(Store store, HttpContext context, bool saving)
        {
            JsonObject parms = await Program.Body(context.Request);
            if (parms == null) return Results.BadRequest();
            if (DarwinSession(store, context.Session(), Store.Text(parms, "SessionToken")) == null)
            {
                return Program.Json(new JsonObject { ["Success"] = false, ["FriendlyErrorText"] = "The protection plans session has ended; start it again.", ["Cells"] = new JsonArray() });
            }
            // The figures as the calculator's query names them (a query's names match whatever their case).
            var query = new Dictionary<string, Microsoft.Extensions.Primitives.StringValues>(StringComparer.OrdinalIgnoreCase);
            foreach (var (name, value) in parms)
            {
                if (value is JsonValue plain) query[name] = plain.ToString();
            }
            query["isSaving"] = saving ? "True" : "False";
            List<JsonObject> selected = new[] { "AddOns", "BackEndAddOns" }
                .SelectMany(list => (Store.Field(parms, list) as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                .Where(addOn => Store.Flag(addOn, "IsSelected")).ToList();
            query["protectionPlans"] = selected.Sum(addOn => Amount(addOn, "Price")).ToString(CultureInfo.InvariantCulture);
            query["selectedAddOns"] = new JsonArray(selected.Select(addOn => (JsonNode)new JsonObject
            {
                ["DealerProductId"] = Store.Number(addOn, "DealerProductId"),
                ["Term"] = Store.Number(addOn, "Term"),
                ["Name"] = Store.Text(addOn, "Name"),
                ["Price"] = Amount(addOn, "Price"),
            }).ToArray()).ToJsonString();
            return Program.Json(Quote(store, context.Session(), new QueryCollection(query)));
        }

        static void MapCreditReport(RouteGroupBuilder api, Store store)
        {
            // The company's credit partner (CreditIntegrationPartners, creditpartners.json); a company without one is not set up.
            api.MapGet("CreditReport", (HttpContext context, long opportunityId, long customerId) =>
                Program.Json(store.All("creditpartners").FirstOrDefault(context.Session().Sees) is JsonObject partner ? Store.Copy(partner) : new JsonObject { ["NotSetup"] = true }));

            // The deal's co-buyers: the relationships kept on the deal, each with the related customer as stored now.
            api.MapGet("Relationships/CoBuyers/ByOpportunityId/{opportunityId:long}", (HttpContext context, long opportunityId) =>
                Program.Json(new JsonArray(store.All("customerrelationships").Where(context.Session().Sees)
                    .Where(relationship => Store.Number(relationship, "Opportunityid") == opportunityId)
                    .Select(relationship =>
                    {
                        JsonObject answer = Store.Copy(relationship);
                        JsonObject related = Store.Field(relationship, "Customer") as JsonObject;
                        answer["Customer"] = store.Find("customers", related == null ? 0 : Store.IdOf(related)) is JsonObject current ? Store.Copy(current) : null;
                        answer["RelationshipName"] = Store.Text(store.Find("relationshiptypes", Store.Number(relationship, "RelationshipTypeId")), "Name");
                        return (JsonNode)answer;
                    }).ToArray())));

            // A soft pull (CreditReport): the bureaus chosen are asked for the files of the applicant and co-applicant that
            // the request type names (creditbureaufiles.json, by SSN); the fields they lack come back as FormErrors, else the
            // scores and the report (xml, an HTML page); the request is kept.
            api.MapPut("CreditReport", async (HttpContext context) =>
            {
                JsonObject request = await Program.Body(context.Request);
                if (request == null) return Results.BadRequest();
                string type = Store.Text(request, "RequestType");
                var people = new List<(string Role, JsonObject Person)>();
                if (type != "Co-Applicant") people.Add(("Applicant", Store.Field(request, "Applicant") as JsonObject));
                if (type != "Applicant") people.Add(("CoApplicant", Store.Field(request, "CoApplicant") as JsonObject));
                var bureaus = new[] { ("TransUnion", "RequestTransUnion"), ("Experian", "RequestExperian"), ("Equifax", "RequestEquifax") }
                    .Where(bureau => Store.Flag(request, bureau.Item2)).Select(bureau => bureau.Item1).ToList();
                JsonObject errors = new JsonObject();
                if (bureaus.Count == 0) errors["RequestTransUnion"] = "Choose at least one bureau";
                var files = new List<(string Role, JsonObject Person, JsonObject File)>();
                foreach (var (role, person) in people)
                {
                    if (person == null)
                    {
                        errors[role + "FirstName"] = "Required";
                        continue;
                    }
                    DateTime? born = Store.Date(person, "DOB");
                    if (born == null || born.Value.Date > DateTime.Today.AddYears(-18)) errors[role + "Birthday"] = "Must be 18 or older";
                    string ssn = new string((Store.Text(person, "SSN") ?? "").Where(char.IsDigit).ToArray());
                    JsonObject file = store.All("creditbureaufiles").FirstOrDefault(entry => Store.Text(entry, "SSN") == ssn
                        && string.Equals(Store.Text(entry, "LastName"), Store.Text(person, "LastName"), StringComparison.OrdinalIgnoreCase));
                    if (file == null) errors[role + "SSN"] = "No file found";
                    files.Add((role, person, file));
                }
                JsonObject report = new JsonObject
                {
                    ["OpportunityId"] = Store.Number(request, "OpportunityId"),
                    ["CustomerId"] = Store.Number(request, "CustomerId"),
                    ["RequestType"] = type,
                };
                if (errors.Count > 0)
                {
                    report["FormErrors"] = errors;
                    return Program.Json(report);
                }
                JsonObject scores = new JsonObject();
                StringBuilder html = new StringBuilder("<html><body><h1>").Append(WebUtility.HtmlEncode(Store.Text(store.All("creditpartners").FirstOrDefault(context.Session().Sees), "PartnerDescriptiveName"))).Append("</h1>");
                foreach (var (role, person, file) in files)
                {
                    html.Append("<h2>").Append(role == "Applicant" ? "Applicant" : "Co-Applicant").Append(": ").Append(WebUtility.HtmlEncode(Store.Text(person, "FirstName") + " " + Store.Text(person, "LastName"))).Append("</h2><ul>");
                    foreach (string bureau in bureaus)
                    {
                        long score = Store.Number(file, bureau);
                        if (role == "Applicant" || !scores.ContainsKey(bureau)) scores[bureau] = score;
                        html.Append("<li>").Append(bureau).Append(": ").Append(score).Append("</li>");
                    }
                    html.Append("</ul>");
                }
                report["CreditScore"] = scores;
                report["xml"] = html.Append("</body></html>").ToString();
                report["id"] = Store.IdOf(store.Add("creditreports", Store.Copy(report)));
                return Program.Json(report);
            });
        }

        static void MapEnvelopes(RouteGroupBuilder api, Store store)
        {
            // The deal's e-sign envelopes (Envelope), one of them with idFilter.
            api.MapGet("Envelope/GetList", (HttpContext context, long opportunityId, string idFilter) =>
                Program.Json(new JsonArray(store.All("envelopes").Where(context.Session().Sees)
                    .Where(envelope => Store.Number(envelope, "OpportunityId") == opportunityId && (string.IsNullOrEmpty(idFilter) || string.Equals(Store.Text(envelope, "Id"), idFilter, StringComparison.OrdinalIgnoreCase)))
                    .Select(envelope => (JsonNode)Answer(envelope)).ToArray())));

            // A new envelope: the company's worksheets as its documents, at the company's cost.
            api.MapGet("Envelope/GetTemplate", (HttpContext context) => Program.Json(new JsonObject
            {
                ["Id"] = null,
                ["Name"] = "",
                ["Status"] = 0,
                ["Cost"] = Amount(DealSettings(store, context.Session()), "EnvelopeCost"),
                ["ShowCost"] = true,
                ["DocumentList"] = new JsonArray(store.All("companyworksheets").Where(context.Session().Sees).Where(sheet => Store.Number(sheet, "WorksheetCategory") != 2461)
                    .Select(sheet => (JsonNode)new JsonObject { ["FileName"] = Store.Text(sheet, "FileName"), ["Name"] = Store.Text(sheet, "Name"), ["IsSelected"] = false }).ToArray()),
            }));

            // POST (Envelope): the signing session of its next signer (first the customer, then the user who started it), the
            // envelope kept with its signers and the activity that it was started from; GetNextSigningUrl continues an envelope
            // already started.
            api.MapPost("Envelope/GetSigningUrl", async (HttpContext context) => { return await Signing(store, context, false); });
            api.MapPost("Envelope/GetNextSigningUrl", async (HttpContext context) => { return await Signing(store, context, true); });
        }

        static async System.Threading.Tasks.Task<IResult> Signing(Store store, HttpContext context, bool next)
        {
            JsonObject envelope = await Program.Body(context.Request);
            if (envelope == null) return Results.BadRequest();
            Session session = context.Session();
            JsonObject deal = store.Find("opportunities", Store.Number(envelope, "OpportunityId"));
            List<JsonObject> documents = ((Store.Field(envelope, "DocumentList") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>()).Where(document => Store.Flag(document, "IsSelected")).ToList();
            JsonObject saved = Envelope(store, Store.Text(envelope, "Id"));
            JsonObject signer = NextSigner(saved);
            JsonObject customer = store.Find("customers", Store.Number(deal, "CustomerId"));
            string problem = deal == null || !session.Sees(deal) ? "The deal was not found."
                : string.IsNullOrWhiteSpace(Store.Text(customer, "EmailAddress")) ? "The customer has no e-mail address to sign with."
                : string.IsNullOrWhiteSpace(Store.Text(envelope, "Name")) ? "The envelope has no name."
                : documents.Count == 0 ? "The envelope has no documents."
                : next && saved == null ? "The envelope has not been started."
                : saved != null && signer == null ? "Everyone has signed the envelope." : null;
            if (problem != null)
            {
                envelope["ErrorMessage"] = problem;
                return Program.Json(envelope);
            }
            JsonObject manager = store.Find("employees", session.CurrentUserId);
            if (saved == null)
            {
                saved = store.Add("envelopes", new JsonObject
                {
                    ["id"] = 0,
                    ["CompanyId"] = session.CompanyId,
                    ["OpportunityId"] = Store.IdOf(deal),
                    ["ActivityId"] = Store.Text(envelope, "ActivityId"),
                    ["Cost"] = Amount(DealSettings(store, session), "EnvelopeCost"),
                    ["ShowCost"] = true,
                });
                saved["Id"] = Guid.NewGuid().ToString("N");
                saved["Status"] = 0;
                saved["Signers"] = new JsonArray(new[] { Store.Text(customer, "FullName"), $"{Store.Text(manager, "FirstName")} {Store.Text(manager, "LastName")}" }
                    .Select((name, index) => (JsonNode)new JsonObject { ["Number"] = index + 1, ["Name"] = name, ["Signed"] = null }).ToArray());
                signer = NextSigner(saved);
                saved["NextSigner"] = Store.Text(signer, "Name");
            }
            saved["Name"] = Store.Text(envelope, "Name");
            saved["DocumentList"] = new JsonArray(documents.Select(document => document.DeepClone()).ToArray());
            saved["LastDateTime"] = Store.Stamp(DateTime.Now);
            saved["SigningStartTime"] = Store.Stamp(DateTime.Now);
            string id = Store.Text(saved, "Id");
            saved["SigningUrl"] = $"{context.Request.Scheme}://{context.Request.Host}/esign/{id}/{Store.Number(signer, "Number")}?signer={Uri.EscapeDataString(Store.Text(signer, "Name"))}";
            saved["ReturnUrl"] = "http://localhost:8080/";
            saved["ErrorMessage"] = null;
            return Program.Json(Answer(saved));
        }

        /// <summary>The envelope kept under the id.</summary>
        static JsonObject Envelope(Store store, string id)
        {
            return id == null ? null : store.All("envelopes").FirstOrDefault(record => Store.Text(record, "Id") == id);
        }

        /// <summary>The envelope's signers, in their order.</summary>
        static IEnumerable<JsonObject> Signers(JsonObject envelope)
        {
            return (Store.Field(envelope, "Signers") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>();
        }

        /// <summary>The first of the envelope's signers who has not signed; none once all have.</summary>
        static JsonObject NextSigner(JsonObject envelope)
        {
            return Signers(envelope).FirstOrDefault(recipient => Store.Text(recipient, "Signed") == null);
        }

        /// <summary>An envelope as the app reads it (Envelope): its signers stay on the server.</summary>
        static JsonObject Answer(JsonObject envelope)
        {
            JsonObject answer = Store.Copy(envelope);
            answer.Remove("Signers");
            return answer;
        }

        /// <summary>The documents that the app opens outside the API: an activity's worksheet, filled from its deal's quote.</summary>
        public static void MapPages(IEndpointRouteBuilder app, Store store)
        {
            // An envelope's signing page for one signer: its documents and the link that signs them.
            app.MapGet("/esign/{id}/{number:int}", (string id, int number, string signer) =>
            {
                JsonObject envelope = Envelope(store, id);
                if (envelope == null) return Results.NotFound();
                StringBuilder html = new StringBuilder("<html><body><h1>").Append(WebUtility.HtmlEncode(Store.Text(envelope, "Name"))).Append("</h1><p>Signer ").Append(number).Append(": ")
                    .Append(WebUtility.HtmlEncode(signer)).Append("</p><ul>");
                foreach (JsonObject document in (Store.Field(envelope, "DocumentList") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                {
                    html.Append("<li>").Append(WebUtility.HtmlEncode(Store.Text(document, "Name"))).Append("</li>");
                }
                html.Append("</ul><a href=\"/esign/").Append(id).Append('/').Append(number).Append("/finish\">Finish</a></body></html>");
                return Results.Text(html.ToString(), "text/html");
            });
            // The signer signs: the envelope waits for its next signer (Pending, NextSigner) or, signed by all, is Completed;
            // the signing service then sends the browser to the envelope's return address with the event.
            app.MapGet("/esign/{id}/{number:int}/finish", (string id, int number) =>
            {
                JsonObject envelope = Envelope(store, id);
                JsonObject signer = Signers(envelope).FirstOrDefault(recipient => Store.Number(recipient, "Number") == number);
                if (signer == null) return Results.NotFound();
                signer["Signed"] ??= Store.Stamp(DateTime.Now);
                JsonObject next = NextSigner(envelope);
                envelope["Status"] = next == null ? 2 : 1;
                envelope["NextSigner"] = Store.Text(next, "Name");
                envelope["LastDateTime"] = Store.Stamp(DateTime.Now);
                return Results.Redirect(Store.Text(envelope, "ReturnUrl") + "?event=signing_complete");
            });
            // A protection plan's information page, and the deal's plans dashboard: the plans of its saved quote.
            app.MapGet("/darwin/salestool", (long id) =>
            {
                JsonObject product = store.Find("darwinproducts", id);
                if (product == null) return Results.NotFound();
                return Results.Text($"<html><body><h1>{WebUtility.HtmlEncode(Store.Text(product, "Name"))}</h1><p>{WebUtility.HtmlEncode(Store.Text(product, "Description"))}</p></body></html>", "text/html");
            });
            app.MapGet("/darwin/dashboard/{opportunityId:long}", (long opportunityId) =>
            {
                JsonObject deal = store.Find("opportunities", opportunityId);
                if (deal == null) return Results.NotFound();
                JsonObject saved = Version(store, opportunityId, null);
                StringBuilder html = new StringBuilder("<html><body><h1>Protection plans: deal ").Append(opportunityId).Append("</h1><ul>");
                foreach (JsonObject addOn in (Store.Field(saved, "SelectedAddOns") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                {
                    html.Append("<li>").Append(WebUtility.HtmlEncode(Store.Text(addOn, "Name"))).Append(", ").Append(Store.Number(addOn, "Term")).Append(" months: ").Append(Money(Amount(addOn, "Price"))).Append("</li>");
                }
                return Results.Text(html.Append("</ul></body></html>").ToString(), "text/html");
            });
            app.MapGet("/worksheets/activity/{id:long}", (long id) =>
            {
                JsonObject activity = store.Find("activities", id);
                JsonObject deal = activity == null ? null : store.Find("opportunities", Store.Number(activity, "OpportunityId"));
                JsonObject worksheet = store.All("companyworksheets").FirstOrDefault(record => string.Equals(Store.Text(record, "FileName"), Store.Text(activity, "WorksheetFileName"), StringComparison.OrdinalIgnoreCase));
                if (deal == null || worksheet == null) return Results.NotFound();
                Session owner = new Session { CompanyId = Store.Number(deal, "CompanyId"), ChildCompanyId = Store.Number(deal, "ChildCompanyId") };
                JsonObject saved = Version(store, Store.IdOf(deal), null);
                JsonObject quote = Calculate(store, owner, saved != null ? Store.Copy(saved) : Default(store, DealSettings(store, owner), deal));
                return Results.Text(DealWorksheet(store, worksheet, deal, quote), "text/html");
            });
        }

        static void MapCreditApplications(RouteGroupBuilder api, Store store)
        {
            // The customer's newest pending credit application with its lenders' decisions (CreditApplicant), none when he has none.
            api.MapGet("CreditApplication/PendingByCustomerId/{customerId:long}", (HttpContext context, long customerId) =>
            {
                JsonObject application = PendingApplications(store, context.Session(), customerId).FirstOrDefault();
                if (application == null) return Results.Text("null", "application/json");
                JsonObject copy = Store.Copy(application);
                foreach (JsonObject decision in (Store.Field(copy, "CreditDecisions") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                {
                    decision.Remove("Detail");
                }
                DateTime? submitted = Store.Date(copy, "Submitted");
                copy["SubmittedString"] = submitted?.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                copy["FullSubmittedString"] = submitted?.ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture);
                return Program.Json(copy);
            });

            // One decision's detail (Decision) from the customer's pending applications.
            api.MapGet("CreditApplication/PendingByCustomerId/{customerId:long}/Detail/{decisionId:long}", (HttpContext context, long customerId, long decisionId) =>
                Program.Json(PendingApplications(store, context.Session(), customerId)
                    .SelectMany(application => (Store.Field(application, "CreditDecisions") as JsonArray)?.OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                    .FirstOrDefault(decision => Store.Number(decision, "CreditDecisionID") == decisionId) is JsonObject found && Store.Field(found, "Detail") is JsonObject detail ? (JsonObject)detail.DeepClone() : null));
        }

        static IEnumerable<JsonObject> PendingApplications(Store store, Session session, long customerId)
        {
            return store.All("creditapplications").Where(session.Sees)
                .Where(application => Store.Number(application, "CustomerId") == customerId && Store.Text(application, "Status") == "Pending")
                .OrderByDescending(application => Store.Date(application, "Submitted"));
        }

        static readonly (int TypeId, string Name)[] QuoteTypes = { (0, "Cash"), (713, "Loan"), (715, "Lease"), (714, "Balloon"), (3424, "One Pay") };

        static void MapQuote(RouteGroupBuilder api, Store store)
        {
            // The deal's quote (QuoteCalculator): the saved version (or the one of effectiveDate), with the
            // figures the query changes (-1: as saved), its grid computed; with isSaving, kept as a new version.
            api.MapGet("QuoteCalculatorV7", (HttpContext context) => Program.Json(Quote(store, context.Session(), context.Request.Query)));

            // PUT ?opportunityId&selectedPaymentId&versionDate: the salesperson accepts a payment of the quote's version.
            api.MapPut("Quote", (HttpContext context, long opportunityId, long selectedPaymentId, string versionDate) =>
            {
                JsonObject version = Version(store, opportunityId, Store.ParseDate(versionDate));
                if (version == null) return Results.NotFound();
                version["AcceptedPaymentId"] = selectedPaymentId;
                version["AcceptedBy"] = context.Session().CurrentUserId;
                version["AcceptedDate"] = Store.Stamp(DateTime.Now);
                return Program.Json(Store.Copy(version));
            });

            api.MapGet("LatestQuoteVersion", (long dealId) => Program.Json(JsonValue.Create(Versions(store, dealId).Select(version => Store.Number(version, "QuoteVersion")).DefaultIfEmpty(0).Max())));

            // The quote's versions, newest first (QuoteHistory).
            api.MapGet("QuoteHistory/Get", (HttpContext context, long quoteId) =>
            {
                List<JsonObject> versions = store.All("quotes").Where(context.Session().Sees).Where(version => Store.Number(version, "QuoteId") == quoteId)
                    .OrderByDescending(version => Store.Number(version, "QuoteVersion")).ToList();
                long latest = versions.Select(version => Store.Number(version, "QuoteVersion")).DefaultIfEmpty(0).Max();
                return Program.Json(new JsonArray(versions.Select(version =>
                {
                    JsonObject quote = Calculate(store, context.Session(), Store.Copy(version));
                    JsonObject cell = (JsonObject)quote["SelectedGridCell"];
                    JsonObject vehicle = QuoteVehicle(store, Store.Number(version, "DealId"), Store.Text(version, "StockNumber"));
                    DateTime stamp = Store.Date(version, "EffectiveDate") ?? DateTime.Now;
                    decimal? monthly = cell == null ? null : Amount(cell, "MonthlyPayment");
                    return (JsonNode)new JsonObject
                    {
                        ["QuoteId"] = quoteId,
                        ["Version"] = Store.Number(version, "QuoteVersion"),
                        ["LatestVersion"] = latest,
                        ["PaymentType"] = QuoteTypes.FirstOrDefault(type => type.TypeId == Store.Number(version, "PaymentType")).Name,
                        ["MonthlyPayment"] = monthly,
                        ["AmountFinanced"] = Amount(quote, "Balance"),
                        ["PaymentDisplayValue"] = monthly,
                        ["PaymentDisplay"] = monthly == null ? null : Money(monthly.Value) + "/mo",
                        ["StockNumber"] = Store.Text(version, "StockNumber"),
                        ["Year"] = Store.Number(vehicle, "Year"),
                        ["Model"] = Store.Text(vehicle, "Model"),
                        ["Timestamp"] = Store.Stamp(stamp.ToUniversalTime()),
                        ["TimestampLocal"] = Store.Stamp(stamp),
                    };
                }).ToArray()));
            });

            // The user's desking role (DeskingRoleDetails): a manager desks; a salesperson quotes where the company lets him.
            api.MapGet("DeskingRole", (HttpContext context) =>
            {
                JsonObject employee = store.Find("employees", context.Session().CurrentUserId);
                bool manager = (Store.Field(employee, "Roles") as JsonArray)?.Any(role => role?.ToString() == "IsManager") == true;
                return Program.Json(new JsonObject
                {
                    ["Company1User"] = false,
                    ["SalesPersonCanQuote"] = Store.Flag(DealSettings(store, context.Session()), "SalesPersonCanQuote"),
                    ["IsDeskManager"] = manager,
                });
            });

            // The session company's option's value (bool?), null when the company has no such option.
            // The session's company (Company): its addresses place a trade's valuation.
            api.MapGet("Company", (HttpContext context) =>
                Program.Json(store.All("companies").FirstOrDefault(company => Store.Number(company, "Id") == context.Session().CompanyId && Store.Number(company, "ChildId") == context.Session().ChildCompanyId) is JsonObject found ? Store.Copy(found) : null));
            api.MapGet("CompanyOption", (HttpContext context, long optionId) =>
            {
                JsonObject company = store.All("companies").FirstOrDefault(record => Store.Number(record, "Id") == context.Session().CompanyId);
                JsonObject option = (Store.Field(company, "CompanyOptions") as JsonArray)?.OfType<JsonObject>().FirstOrDefault(record => Store.Number(record, "Id") == optionId);
                return Program.Json(option == null ? null : JsonValue.Create(Store.Flag(option, "Value")));
            });

            api.MapGet("ApplicationSetting/{id:long}", (long id) => Program.Json(store.Find("applicationsettings", id) is JsonObject setting ? Store.Copy(setting) : null));
        }

        static List<JsonObject> Versions(Store store, long dealId)
        {
            return store.All("quotes").Where(version => Store.Number(version, "DealId") == dealId).OrderBy(version => Store.Number(version, "QuoteVersion")).ToList();
        }

        /// <summary>The deal's version in force at the date (to the second), or its latest.</summary>
        static JsonObject Version(Store store, long dealId, DateTime? effective)
        {
            List<JsonObject> versions = Versions(store, dealId);
            if (effective != null)
            {
                return versions.FirstOrDefault(version => Store.Date(version, "EffectiveDate") is DateTime date && Math.Abs((date - effective.Value).TotalSeconds) < 1);
            }
            return versions.LastOrDefault();
        }

        static JsonObject QuoteVehicle(Store store, long dealId, string stockNumber)
        {
            JsonObject vehicle = string.IsNullOrEmpty(stockNumber) || stockNumber == "-1" ? null
                : store.All("vehicles").FirstOrDefault(record => string.Equals(Store.Text(record, "StockNumber"), stockNumber, StringComparison.OrdinalIgnoreCase));
            if (vehicle != null) return vehicle;
            JsonObject sought = Store.Field(store.Find("opportunities", dealId), "SoughtVehicle") as JsonObject;
            return sought == null ? null : store.All("vehicles").FirstOrDefault(record => Store.Text(record, "Vin") == Store.Text(sought, "Vin")) ?? sought;
        }

        /// <summary>
        /// The figures of the quote that the query asks for: the deal's saved version (the one of
        /// effectiveDate when given) or, with none, the deal's vehicle at the company's default terms
        /// and cash downs; each figure that the query sends (not -1) replaces the saved one. A
        /// request whose terms are all 0 (the app's first load, from an empty quote) changes nothing.
        /// </summary>
        public static JsonObject Quote(Store store, Session session, IQueryCollection query)
        {
            long dealId = long.TryParse(query["opportunityId"], out long id) ? id : 0;
            JsonObject deal = store.Find("opportunities", dealId);
            if (deal == null || !session.Sees(deal))
            {
                return new JsonObject { ["Success"] = false, ["FriendlyErrorText"] = "The deal was not found.", ["Cells"] = new JsonArray() };
            }
            JsonObject settings = DealSettings(store, session);
            JsonObject saved = Version(store, dealId, Store.ParseDate(query["effectiveDate"]));
            JsonObject quote = saved != null ? Store.Copy(saved) : Default(store, settings, deal);
            decimal? Sent(string name) => decimal.TryParse(query[name], NumberStyles.Any, CultureInfo.InvariantCulture, out decimal value) && value != -1 ? value : null;

            bool load = new[] { "term1", "term2", "term3" }.All(name => Sent(name) == 0);
            if (!load)
            {
                foreach ((string parameter, string field) in new[] { ("tradeAllowance", "TradeInAllowance"), ("tradePayoff", "TradeInPayoff"), ("rebate", "Rebates"), ("discount", "Discount"),
                    ("vehiclePrice", "Price"), ("cashdown1", "CashDown1"), ("cashdown2", "CashDown2"), ("cashdown3", "CashDown3"), ("cashDownType", "CashDownType"),
                    ("term1", "Term1"), ("term2", "Term2"), ("term3", "Term3"), ("sellrate1", "SellRate1"), ("sellrate2", "SellRate2"), ("sellrate3", "SellRate3"),
                    ("residualFactor1", "ResidualFactor1"), ("residualFactor2", "ResidualFactor2"), ("residualFactor3", "ResidualFactor3"),
                    ("mileageAllowance", "AnnualMileageAllowance"), ("selectedPaymentIndex", "SelectedGridPosition") })
                {
                    if (Sent(parameter) is decimal value) quote[field] = value;
                }
            }
            if (!load && Sent("selectedPaymentTypeId") is decimal paymentType && paymentType >= 0 && paymentType != Store.Number(quote, "PaymentType"))
            {
                // Another payment type: its own default rates (and residuals) for the terms.
                quote["PaymentType"] = paymentType;
                for (int row = 1; row <= 3; row++)
                {
                    quote["SellRate" + row] = DefaultRate(Store.Number(quote, "CreditScore"), (long)paymentType, row);
                    quote["ResidualFactor" + row] = paymentType == 715 || paymentType == 714 ? DefaultResidual((int)Store.Number(quote, "Term" + row)) : 0;
                }
            }
            if (Sent("creditScore") is decimal score && score > 0) quote["CreditScore"] = score;
            // The protection plans chosen for the deal (Darwin's quote): their prices are financed with the vehicle.
            if (Sent("protectionPlans") is decimal plans) quote["ProtectionPlans"] = plans;
            if (query["selectedAddOns"].ToString() is string addOns && addOns != "") quote["SelectedAddOns"] = JsonNode.Parse(addOns);
            if (query["soughtStock"].ToString() is string stock && stock != "" && stock != "-1") quote["StockNumber"] = stock;

            if (string.Equals(query["isSaving"], "True", StringComparison.OrdinalIgnoreCase))
            {
                List<JsonObject> versions = Versions(store, dealId);
                quote["id"] = 0;
                quote["QuoteId"] = versions.Select(version => Store.Number(version, "QuoteId")).FirstOrDefault(number => number > 0) is long quoteId && quoteId > 0
                    ? quoteId : store.All("quotes").Select(version => Store.Number(version, "QuoteId")).DefaultIfEmpty(9000).Max() + 1;
                quote["DealId"] = dealId;
                quote["CompanyId"] = session.CompanyId;
                quote["QuoteVersion"] = versions.Select(version => Store.Number(version, "QuoteVersion")).DefaultIfEmpty(0).Max() + 1;
                quote["EffectiveDate"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                quote["EditUserId"] = session.CurrentUserId;
                quote["AcceptedPaymentId"] = null;
                store.Add("quotes", quote);
                quote = Store.Copy(quote);
            }
            return Calculate(store, session, quote);
        }

        static JsonObject Default(Store store, JsonObject settings, JsonObject deal)
        {
            JsonObject vehicle = QuoteVehicle(store, Store.IdOf(deal), null);
            JsonArray terms = Store.Field(settings, "DefaultTerms") as JsonArray;
            JsonArray downs = Store.Field(settings, "DefaultCashDowns") as JsonArray;
            JsonObject quote = new JsonObject
            {
                ["QuoteId"] = 0,
                ["DealId"] = Store.IdOf(deal),
                ["QuoteVersion"] = 0,
                ["EffectiveDate"] = null,
                ["PaymentType"] = 713,
                ["StockNumber"] = Store.Text(vehicle, "StockNumber"),
                ["Price"] = Amount(vehicle, "Price"),
                ["Discount"] = 0,
                ["Rebates"] = 0,
                ["TradeInAllowance"] = 0,
                ["TradeInPayoff"] = 0,
                ["AnnualMileageAllowance"] = 12000,
                ["CreditScore"] = 0,
                ["CashDownType"] = 0,
                ["SelectedGridPosition"] = 0,
            };
            for (int row = 1; row <= 3; row++)
            {
                quote["CashDown" + row] = downs?[row - 1]?.GetValue<decimal>() ?? -1;
                quote["Term" + row] = terms?[row - 1]?.GetValue<int>() ?? QuoteCalculatorInvalid;
                quote["SellRate" + row] = DefaultRate(0, 713, row);
                quote["ResidualFactor" + row] = 0;
            }
            return quote;
        }

        const int QuoteCalculatorInvalid = 255;

        /// <summary>The buy rate for the credit score (none: the middle tier), a quarter point more for each longer term.</summary>
        static decimal DefaultRate(long creditScore, long paymentType, int row)
        {
            decimal rate = creditScore == 0 ? 5.9m : creditScore >= 720 ? 3.9m : creditScore >= 660 ? 5.9m : creditScore >= 600 ? 8.9m : 12.9m;
            return (paymentType == 715 ? rate - 1 : rate) + 0.25m * (row - 1);
        }

        static decimal DefaultResidual(int term) => term <= 0 || term == QuoteCalculatorInvalid ? 0 : Math.Round(Math.Max(0.35m, 0.70m - term / 240m), 2);

        /// <summary>
        /// The grid of the quote: a row for each term, a column for each cash down. The amount
        /// financed is the price less discount and rebates, plus the sales tax on it and the
        /// documentation fee, less the trade's net and the cash down; each payment amortizes it at
        /// the row's rate (a lease or balloon less the residual of the price left at the end; a
        /// one pay lease paid at once).
        /// </summary>
        public static JsonObject Calculate(Store store, Session session, JsonObject quote)
        {
            JsonObject settings = DealSettings(store, session);
            long dealId = Store.Number(quote, "DealId");
            JsonObject vehicle = QuoteVehicle(store, dealId, Store.Text(quote, "StockNumber"));
            long paymentType = Store.Number(quote, "PaymentType");
            decimal price = Amount(quote, "Price");
            decimal taxable = price - Amount(quote, "Discount") - Amount(quote, "Rebates");
            decimal salesTax = Math.Round(Math.Max(0, taxable) * Amount(settings, "TaxRate"), 2);
            decimal fees = Amount(settings, "DocFee");
            decimal netTrade = Amount(quote, "TradeInAllowance") - Amount(quote, "TradeInPayoff");
            decimal financedBeforeDown = taxable + salesTax + fees + Amount(quote, "ProtectionPlans") - netTrade;

            int rows = Enumerable.Range(1, 3).TakeWhile(row => Store.Number(quote, "Term" + row) is long term && term > 0 && term != QuoteCalculatorInvalid).Count();
            int columns = paymentType == 3424 ? 1 : Enumerable.Range(1, 3).TakeWhile(column => Amount(quote, "CashDown" + column) >= 0).Count();
            JsonArray cells = new JsonArray();
            for (int row = 0; row < rows && paymentType != 0; row++)
            {
                int term = (int)Store.Number(quote, "Term" + (row + 1));
                decimal rate = Amount(quote, "SellRate" + (row + 1));
                decimal residual = paymentType == 713 ? 0 : Math.Round(price * Amount(quote, "ResidualFactor" + (row + 1)), 2);
                for (int column = 0; column < columns; column++)
                {
                    decimal down = paymentType == 3424 ? 0 : Amount(quote, "CashDown" + (column + 1));
                    decimal financed = Math.Max(0, financedBeforeDown - down);
                    decimal monthly = paymentType == 715 || paymentType == 3424 ? LeasePayment(financed, residual, rate, term) : LoanPayment(financed, rate, term, residual);
                    int index = row * columns + column;
                    cells.Add(new JsonObject
                    {
                        ["Id"] = index + 1,
                        ["Index"] = index,
                        ["Row"] = row,
                        ["Column"] = column,
                        ["Term"] = term,
                        ["MonthlyPayment"] = monthly,
                        ["CashDown"] = down,
                        ["CashDownType"] = Store.Number(quote, "CashDownType"),
                        ["Deposit"] = 0,
                        ["UpFront"] = paymentType == 715 ? down + monthly : down,
                        ["FeesNonCapitalized"] = 0,
                        ["SalesTaxNonCapitalized"] = 0,
                    });
                }
            }
            long position = Math.Clamp(Store.Number(quote, "SelectedGridPosition"), 0, Math.Max(0, cells.Count - 1));
            JsonObject selected = cells.Count == 0 ? null : (JsonObject)cells[(int)position];
            decimal balance = selected == null ? financedBeforeDown : Math.Max(0, financedBeforeDown - Amount(selected, "CashDown"));

            JsonArray options = new JsonArray();
            foreach ((int typeId, string name) in QuoteTypes)
            {
                decimal rate = typeId == paymentType ? Amount(quote, "SellRate1") : DefaultRate(Store.Number(quote, "CreditScore"), typeId, 1);
                int term = (int)Store.Number(quote, "Term1");
                decimal residual = typeId == 713 || typeId == 0 ? 0 : Math.Round(price * (typeId == paymentType ? Amount(quote, "ResidualFactor1") : DefaultResidual(term)), 2);
                decimal financed = Math.Max(0, financedBeforeDown - (typeId == 3424 ? 0 : Amount(quote, "CashDown1")));
                decimal monthly = typeId == 0 ? 0 : typeId == 715 || typeId == 3424 ? LeasePayment(financed, residual, rate, term) : LoanPayment(financed, rate, term, residual);
                options.Add(new JsonObject
                {
                    ["TypeId"] = typeId,
                    ["Type"] = name,
                    ["Term"] = typeId == 0 ? 0 : term,
                    ["Balance"] = (double)financed,
                    ["MonthlyPayment"] = (double)monthly,
                    ["Selected"] = typeId == paymentType,
                });
            }

            JsonObject result = Store.Copy(quote);
            result.Remove("id");
            result["Id"] = Store.Number(quote, "QuoteId");
            result["IsHistorical"] = false;
            result["Success"] = true;
            result["FriendlyErrorText"] = null;
            result["Vin"] = Store.Text(vehicle, "Vin");
            result["StockNumber"] = Store.Text(vehicle, "StockNumber") ?? Store.Text(quote, "StockNumber");
            result["YearMakeModelDescription"] = string.Join(" ", new[] { Store.Text(vehicle, "Year") ?? Store.Text(vehicle, "VehicleYear"), Store.Text(vehicle, "Make") ?? Store.Text(vehicle, "VehicleMake"),
                Store.Text(vehicle, "Model") ?? Store.Text(vehicle, "VehicleModel"), Store.Text(vehicle, "Trim") ?? Store.Text(vehicle, "VehicleTrim") }.Where(part => !string.IsNullOrEmpty(part)));
            result["NetTrade"] = netTrade;
            result["Balance"] = balance;
            result["SalesTax"] = salesTax;
            result["ProtectionPlans"] = Amount(quote, "ProtectionPlans");
            result["BackEndAddOnsNonCapitalized"] = 0;
            result["AnnualMileageList"] = paymentType == 715 || paymentType == 3424 ? (Store.Field(settings, "AnnualMileageList")?.DeepClone() ?? new JsonArray()) : null;
            result["Cells"] = cells;
            result["SelectedGridPosition"] = position;
            result["SelectedGridRow"] = selected == null ? -1 : Store.Number(selected, "Row");
            result["SelectedGridColumn"] = selected == null ? -1 : Store.Number(selected, "Column");
            result["SelectedGridCell"] = selected?.DeepClone();
            result["PaymentOptions"] = options.DeepClone();
            result["QuotePaymentOptions"] = options;
            return result;
        }

        static void MapNegotiation(RouteGroupBuilder api, Store store)
        {
            // The deal's negotiation between salesperson and desk manager (QuoteNegotiation).
            api.MapGet("QuoteNegotiation/{dealId:long}", (HttpContext context, long dealId) =>
                Program.Json(store.All("quotenegotiations").Where(context.Session().Sees).FirstOrDefault(record => Store.Number(record, "DealId") == dealId) is JsonObject negotiation ? Store.Copy(negotiation) : null));
            api.MapPut("QuoteNegotiation", async (HttpContext context) =>
            {
                JsonObject negotiation = await Program.Body(context.Request);
                if (negotiation == null) return Results.BadRequest();
                negotiation["id"] = Store.Number(negotiation, "Id");
                return Program.Json(Store.Copy(store.Save("quotenegotiations", negotiation)));
            });

            // Its messages, oldest first (QuoteMessage); POST keeps one, stamped and named by its sender.
            api.MapGet("QuoteNegotiationMessages", (HttpContext context, long quoteNegotiationId) =>
                Program.Json(new JsonArray(store.All("quotemessages").Where(context.Session().Sees).Where(message => Store.Number(message, "QuoteNegotiationId") == quoteNegotiationId)
                    .OrderBy(Store.IdOf).Select(message => (JsonNode)Store.Copy(message)).ToArray())));
            api.MapPost("QuoteNegotiationMessages", async (HttpContext context) =>
            {
                JsonObject message = await Program.Body(context.Request);
                if (message == null) return Results.BadRequest();
                JsonObject sender = store.Find("employees", context.Session().CurrentUserId);
                JsonObject negotiation = store.All("quotenegotiations").FirstOrDefault(record => Store.IdOf(record) == Store.Number(message, "QuoteNegotiationId"));
                if (negotiation == null) return Results.NotFound();
                long recipientId = Store.Number(negotiation, "SalespersonId") == context.Session().CurrentUserId ? Store.Number(negotiation, "DeskingManagerId") : Store.Number(negotiation, "SalespersonId");
                JsonObject recipient = store.Find("employees", recipientId);
                message["CompanyId"] = context.Session().CompanyId;
                message["SenderId"] = context.Session().CurrentUserId;
                message["SenderName"] = $"{Store.Text(sender, "LastName")}, {Store.Text(sender, "FirstName")}";
                message["RecipientId"] = recipientId;
                message["RecipientName"] = $"{Store.Text(recipient, "LastName")}, {Store.Text(recipient, "FirstName")}";
                message["EntryDate"] = Store.Stamp(DateTime.Now);
                message["Id"] = 0;
                message["id"] = 0;
                JsonObject saved = store.Add("quotemessages", message);
                saved["Id"] = Store.IdOf(saved);
                negotiation["WaitingOnDM"] = recipientId == Store.Number(negotiation, "DeskingManagerId");
                negotiation["LastEditDate"] = Store.Stamp(DateTime.Now);
                negotiation["LastEditUserId"] = context.Session().CurrentUserId;
                return Program.Json(Store.Copy(saved));
            });
        }

        static void MapWorksheets(RouteGroupBuilder api, Store store)
        {
            // GET ?worksheetCategory: the company's worksheets of that category (CompanyWorksheet); ?activityId: the
            // worksheet that the activity produced, with the address of its document; ?token: the page kept by the POST below.
            api.MapGet("CompanyWorksheets", (HttpContext context, long? worksheetCategory, long? activityId, string token) =>
            {
                if (token != null)
                {
                    return store.All("worksheetpages").FirstOrDefault(page => Store.Text(page, "Token") == token) is JsonObject page ? Results.Text(Store.Text(page, "Html"), "text/html") : Results.NotFound();
                }
                if (activityId != null)
                {
                    JsonObject activity = store.Find("activities", activityId.Value);
                    JsonObject sheet = activity == null || !context.Session().Sees(activity) ? null
                        : store.All("companyworksheets").Where(context.Session().Sees).FirstOrDefault(record => string.Equals(Store.Text(record, "FileName"), Store.Text(activity, "WorksheetFileName"), StringComparison.OrdinalIgnoreCase));
                    if (sheet == null) return Program.Json(null);
                    string address = $"{context.Request.Scheme}://{context.Request.Host}/worksheets/activity/{activityId}";
                    return Program.Json(new JsonObject
                    {
                        ["Category"] = Store.Text(sheet, "Category"),
                        ["FileName"] = Store.Text(sheet, "FileName"),
                        ["Name"] = Store.Text(sheet, "Name"),
                        ["SigningUrl"] = address,
                        ["ViewableDocumentUrl"] = address,
                    });
                }
                return Program.Json(new JsonArray(store.All("companyworksheets").Where(context.Session().Sees)
                    .Where(sheet => worksheetCategory == null || Store.Number(sheet, "WorksheetCategory") == worksheetCategory)
                    .Select(sheet => (JsonNode)new JsonObject
                    {
                        ["Category"] = Store.Text(sheet, "Category"),
                        ["FileName"] = Store.Text(sheet, "FileName"),
                        ["Name"] = Store.Text(sheet, "Name"),
                    }).ToArray()));
            });

            // POST ?opportunityId&worksheetName&quoteId: the deal's worksheet as HTML (a JSON string), from its quote;
            // with an Attachment (the worksheet's page as the user filled it, base64), kept under a token (UrlAuthToken).
            api.MapPost("CompanyWorksheets", async (HttpContext context, long? opportunityId, string worksheetName) =>
            {
                JsonObject attachment = await Program.Body(context.Request);
                if (attachment != null)
                {
                    string data = Store.Text(attachment, "Data");
                    if (string.IsNullOrEmpty(data)) return Results.BadRequest();
                    string token = Guid.NewGuid().ToString("N");
                    store.Add("worksheetpages", new JsonObject { ["Token"] = token, ["FileName"] = Store.Text(attachment, "FileName"), ["Html"] = Encoding.UTF8.GetString(Convert.FromBase64String(data)), ["OpportunityId"] = opportunityId, ["WorksheetName"] = worksheetName });
                    return Program.Json(new JsonObject { ["Token"] = token });
                }
                JsonObject deal = store.Find("opportunities", opportunityId ?? 0);
                JsonObject worksheet = store.All("companyworksheets").Where(context.Session().Sees).FirstOrDefault(sheet => string.Equals(Store.Text(sheet, "FileName"), worksheetName, StringComparison.OrdinalIgnoreCase));
                if (deal == null || worksheet == null || !context.Session().Sees(deal)) return Results.NotFound();
                JsonObject saved = Version(store, Store.IdOf(deal), null);
                JsonObject quote = Calculate(store, context.Session(), saved != null ? Store.Copy(saved) : Default(store, DealSettings(store, context.Session()), deal));
                return Program.Json(JsonValue.Create(DealWorksheet(store, worksheet, deal, quote)));
            });
        }

        static string DealWorksheet(Store store, JsonObject worksheet, JsonObject deal, JsonObject quote)
        {
            JsonObject customer = store.Find("customers", Store.Number(deal, "CustomerId"));
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><title>").Append(WebUtility.HtmlEncode(Store.Text(worksheet, "Name"))).Append("</title></head><body>");
            html.Append("<h1>").Append(WebUtility.HtmlEncode(Store.Text(worksheet, "Name"))).Append("</h1>");
            html.Append("<p>").Append(WebUtility.HtmlEncode(Store.Text(customer, "FullName"))).Append(" - deal ").Append(Store.IdOf(deal)).Append("</p>");
            html.Append("<p>").Append(WebUtility.HtmlEncode(Store.Text(quote, "YearMakeModelDescription"))).Append(" (stock ").Append(WebUtility.HtmlEncode(Store.Text(quote, "StockNumber"))).Append(")</p>");
            html.Append("<table><tr><td>Price</td><td>").Append(Money(Amount(quote, "Price"))).Append("</td></tr><tr><td>Discount</td><td>").Append(Money(Amount(quote, "Discount")))
                .Append("</td></tr><tr><td>Rebates</td><td>").Append(Money(Amount(quote, "Rebates"))).Append("</td></tr><tr><td>Net trade</td><td>").Append(Money(Amount(quote, "NetTrade")))
                .Append("</td></tr><tr><td>Sales tax</td><td>").Append(Money(Amount(quote, "SalesTax"))).Append("</td></tr></table>");
            html.Append("<table><tr><th>Term</th><th>Cash down</th><th>Payment</th></tr>");
            foreach (JsonObject cell in ((JsonArray)quote["Cells"]).OfType<JsonObject>())
            {
                html.Append("<tr><td>").Append(Store.Text(cell, "Term")).Append(" mo</td><td>").Append(Money(Amount(cell, "CashDown"))).Append("</td><td>").Append(Money(Amount(cell, "MonthlyPayment"))).Append("</td></tr>");
            }
            html.Append("</table><p>Customer signature: <input type=\"text\" name=\"signature\" /></p></body></html>");
            return html.ToString();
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
