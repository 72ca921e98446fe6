/*
 * Tests the deal screens' page models, resolving each page model and checking what it shows. A
 * static fake replaces each service with handlers keyed by member name. Every handler takes the
 * call's arguments as an object array, and several record the call into the per-test calls list.
 * Each test first clears and registers handlers for the endpoint, GET, POST, push and pop calls it
 * expects, then builds or resolves the page model and runs its commands. It then asserts on the
 * page model's properties and on the order and content of the recorded calls.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Darwin.ProtectionPlans;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Queries;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The quote, credit, protection plan, e-sign and service equity screens' page models as the
    /// app resolves them, with the client and navigation services stood in for.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class DealScreensTests
    {
        /// <summary>
        /// Records fake service calls in the order they happen. xUnit builds a new instance for
        /// every test, so the list starts empty each time, and several tests compare it to an exact
        /// sequence.
        /// </summary>
        readonly List<string> calls = new List<string>();

        public DealScreensTests()
        {
            FormsTestPlatform.Init();
            // Handlers is static and shared by every test in the ServiceFake collection, and xUnit
            // does not run tests of one collection in parallel. Clearing it here keeps handlers
            // left by an earlier test from answering this test's calls.
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            // Popup closes are recorded so a test can tell whether a save closed the popup or left
            // it open on a validation error.
            ServiceFake.Handlers["PopPopupPage"] = args => { calls.Add("PopPopupPage"); return null; };
        }

        /// <summary>Every endpoint the page model opens is a T endpoint; its calls are recorded with their first argument.</summary>
        void ServeEndpoint<T>(Func<object[], object> get) where T : class
        {
            // Each endpoint request records its first argument, the endpoint path, and returns a
            // fake endpoint. Calling this again replaces both handlers, so the last registration
            // wins.
            ServiceFake.Handlers["AppEndpoint"] = args => { calls.Add((string)args[0]); return ServiceFake.Create<IEndpointService<T>>(); };
            // GETs are logged as "GET " plus the first argument and answered by get. In the credit
            // results test this yields "CreditApplication/PendingByCustomerId/42/Detail" followed
            // by "GET 9".
            ServiceFake.Handlers["GetAsync"] = args => { calls.Add("GET " + args[0]); return get(args); };
        }

        [Fact]
        public void EditingAPaymentGridColumnTakesOnlyANumericRateAndSendsTheEditedRow()
        {
            // The test expects key 2, term 60 and residual 0.55 to come back unchanged in the
            // saved row, and the 3.9m rate to be displayed as "3.9%".
            var pageModel = new EditQuoteGridPopupPageModel(2, 60, 3.9m, 0.55m, true);
            Assert.Equal("3.9%", pageModel.SellRate);
            Assert.False(pageModel.HasErrors);
            EditableQuoteRow sent = null;
            // The subscriber keeps sent null unless a save publishes a row, so a null row proves
            // the invalid entry published nothing.
            MessagingCenter.Subscribe<EditableQuoteRow>(this, "QuoteGridUpdate", row => sent = row);
            try
            {
                // A non-numeric rate must set the error and message and must neither publish a row
                // nor close the popup.
                pageModel.SellRate = "four";
                pageModel.SaveButtonClickedCommand.Execute(null);
                Assert.True(pageModel.HasErrors);
                Assert.Equal("Please enter a valid rate.", pageModel.ValidationMessage);
                Assert.Null(sent);
                Assert.DoesNotContain("PopPopupPage", calls);

                // A rate with a trailing percent sign is accepted and saved as 4.25m. The save
                // then publishes the row and closes the popup.
                pageModel.SellRate = "4.25%";
                pageModel.SaveButtonClickedCommand.Execute(null);
                Assert.False(pageModel.HasErrors);
                Assert.Equal((2, 60, 4.25m, 0.55m), (sent.Key, sent.Term, sent.SellRate, sent.ResidualFactor));
                Assert.Contains("PopPopupPage", calls);
            }
            finally
            {
                // MessagingCenter subscriptions are static, so the unsubscribe runs in finally to
                // keep a failing assert from leaving this subscriber behind.
                MessagingCenter.Unsubscribe<EditableQuoteRow>(this, "QuoteGridUpdate");
            }
        }

        /// <summary>The quote page's model on a deal, with the quotes it asks the server for recorded; the server answers with answer's quote, else none.</summary>
        NorsaLinNewPageModel QuotePageModel(List<QuoteQuery> sent, Func<QuoteCalculator> answer = null)
        {
            // Registered here rather than in the constructor because only the quote tests resolve
            // the endpoint store.
            ServiceFake.Register<IEndpointStoreService>();
            ServiceFake.Handlers["DefaultBaseUrl"] = args => "http://127.0.0.1/alnovia/api/";
            ServiceFake.Handlers["PopPage"] = args => { calls.Add("PopPage"); return null; };
            // This replaces any GetAsync handler for the quote tests. Calls whose second argument
            // is not a QuoteQuery get null and are not recorded, so sent holds only quote
            // requests.
            ServiceFake.Handlers["GetAsync"] = args =>
            {
                if (args.Length < 2 || !(args[1] is QuoteQuery query))
                    return null;
                sent.Add(query);
                // With no answer supplied the server returns null for every quote request.
                return answer?.Invoke();
            };
            return new NorsaLinNewPageModel(ServiceFake.Create<IAppService>(), ServiceFake.Create<IDarwinEndpointService>()) { Opportunity = new Opportunity { id = 7004 } };
        }

        [Fact]
        public async System.Threading.Tasks.Task ARecalculationWithTheMileageIndexPastAShorterListKeepsTheAllowanceAndStaysOnTheQuote()
        {
            var sent = new List<QuoteQuery>();
            var pageModel = QuotePageModel(sent);
            // The mileage list has two entries, valid at indexes 0 and 1, and index 2 is set just
            // past its end. The assertions expect the 12000 allowance to be sent and no PopPage
            // call.
            pageModel.Quote = new QuoteCalculator { PaymentType = 715, AnnualMileageList = new List<int> { 10000, 12000 }, AnnualMileageAllowance = 12000 };
            pageModel.InitialLoadDone = true;
            pageModel.SelectedMileageIndex = 2;

            await pageModel.GetQuote();

            Assert.Equal(12000, Assert.Single(sent).Quote.AnnualMileageAllowance);
            Assert.DoesNotContain("PopPage", calls);
        }

        [Fact]
        public void ACreditScoreEditedOnTheQuoteRecalculatesWithTheScoreWithoutSavingAVersion()
        {
            var sent = new List<QuoteQuery>();
            // The answered quote carries stock number R1001, the same as the sought vehicle set
            // below, and a credit score of 720.
            var pageModel = QuotePageModel(sent, () => new QuoteCalculator { PaymentType = 713, StockNumber = "R1001", CreditScore = 720, Cells = new List<QuoteCalculator.GridCell>() });
            pageModel.QuoteTypeHandler = new RalvaRio.Core.Models.Quote.DeskingQuote();
            pageModel.Opportunity.SoughtVehicle = new SoughtVehicle { StockNumber = "R1001" };
            // This first request, sent[0], loads the quote with getLastestVersion true. Wait
            // blocks until it finishes so the next steps run on a loaded quote.
            pageModel.GetQuote(getLastestVersion: true).Wait();
            pageModel.InitialLoadDone = true;

            // Editing the score on the loaded quote from 720 to 680 and completing should send a
            // second request with CreditScoreParam 680 and IsSaving false.
            pageModel.Quote.CreditScore = 680;
            pageModel.CompletedCommand.Execute(null);

            Assert.Equal(2, sent.Count);
            Assert.False(sent[1].IsSaving);
            Assert.Equal(680, sent[1].Quote.CreditScoreParam);
        }

        [Fact]
        public void QuoteHistoryListsTheQuoteVersionsOrTellsThereAreNone()
        {
            var versions = new[] { new QuoteHistory { Version = 1, StockNumber = "A1" }, new QuoteHistory { Version = 2, StockNumber = "A1" } };
            // Serves a successful response with two versions, so the history list is expected to
            // have two entries and show instructions rather than the no-records message.
            ServeQuoteHistory(versions, success: true);
            var page = new QuoteHistoryPage { BindingContext = new QuoteHistoryPageModel() };
            var pageModel = (QuoteHistoryPageModel)page.BindingContext;
            pageModel.Init(77);
            Assert.Equal(2, pageModel.QuoteHistoryList.Count);
            Assert.True(pageModel.ShowInstructions);
            Assert.False(pageModel.ShowNoRecs);
            Assert.Contains("QuoteHistory", calls);

            // A failed response with null results must show the no-records message and log an
            // exception attributed to GetHistory. A fresh page model, not bound to any page, is
            // used for this case.
            ServeQuoteHistory(null, success: false);
            pageModel = new QuoteHistoryPageModel();
            pageModel.Init(78);
            Assert.True(pageModel.ShowNoRecs);
            Assert.False(pageModel.ShowInstructions);
            Assert.True(FormsTestPlatform.LoggedExceptionFrom("GetHistory"));
        }

        void ServeQuoteHistory(QuoteHistory[] versions, bool success)
            => ServeEndpoint<QuoteHistory>(args => new DefaultResponse<QuoteHistory> { Success = success, Results = versions });

        [Fact]
        public void CreditResultsLoadTheDetailOfThePickedLenderDecision()
        {
            var detail = new Decision { Tier = "A+" };
            ServeEndpoint<Decision>(args => new DefaultResponse<Decision> { Success = true, Result = detail });
            var message = new CreditApplicationResultMessage
            {
                Customer = new ALNOVIACustomer { Id = 42 },
                CreditApplicant = new CreditApplicant(),
                CreditDecisions = new CreditDecision { CreditDecisionID = 9 }
            };

            // The test expects two calls in this order: the detail endpoint for customer 42, then
            // a GET keyed by decision 9.
            var page = PageModelHelper.ResolvePageModel<CreditApplicationResultsPageModel, CreditApplicationResultMessage>(message, true);

            Assert.IsType<CreditApplicationResultsPage>(page);
            var pageModel = Assert.IsType<CreditApplicationResultsPageModel>(page.BindingContext);
            Assert.Same(detail, pageModel.CreditDecision);
            Assert.Equal(new[] { "CreditApplication/PendingByCustomerId/42/Detail", "GET 9" }, calls);
        }

        [Fact]
        public void ACreditRequestNeedsNameAndSsnOfEachCheckedPersonAndTheWholeAddressOnceOneIsStarted()
        {
            ServiceFake.Register<IAppService>();
            ServiceFake.Register<IFileService>();
            ServiceFake.Handlers["Theme"] = args => new Theme();
            // First name, last name and zip are given, but street, city and SSN are not.
            var customer = new ALNOVIACustomer { id = 42, FirstName = "Ana", LastName = "Lee", Zip = "30301" };
            var page = PageModelHelper.ResolvePageModel<CreditApplicationPageModel, ALNOVIACustomer>(customer);
            Assert.IsType<CreditApplicationPage>(page);
            var pageModel = Assert.IsType<CreditApplicationPageModel>(page.BindingContext);

            // The first save fails validation. SSN is marked required, and because a zip is
            // present the address counts as started, so street and city are marked required too.
            // First name and zip, which are filled, are not. WaitingForServer stays false, showing
            // no request went out.
            pageModel.SaveReportClickedCommand.Execute(null);
            Assert.Equal(("First", "SSN [Required]"), (pageModel.Labels.ApplicantFirst, pageModel.Labels.ApplicantSSN));
            Assert.Equal(("Address Line 1 [Required]", "City [Required]", "Zip"), (pageModel.Labels.ApplicantStreet1, pageModel.Labels.ApplicantCity, pageModel.Labels.ApplicantZip));
            Assert.False(pageModel.WaitingForServer);

            // A zip of only a space counts as empty. With the SSN filled, the address is no longer
            // started, so street and SSN lose their Required marks.
            pageModel.Applicant.Zip = " ";
            pageModel.Applicant.SSN = "123456789";
            // A joint inquiry adds a co-applicant whose empty first name is then marked required,
            // so the save still stays off the server.
            pageModel.SelectedInquiryType = "Joint";
            pageModel.SaveReportClickedCommand.Execute(null);
            Assert.Equal(("SSN", "Address Line 1"), (pageModel.Labels.ApplicantSSN, pageModel.Labels.ApplicantStreet1));
            Assert.Equal("First [Required]", pageModel.Labels.CoApplicantFirst);
            Assert.False(pageModel.WaitingForServer);
        }

        [Fact]
        public void CreditDispositionListsOnlyApprovedDecisionsOrSaysWhyThereAreNone()
        {
            CreditApplicant pending = null;
            // The handler reads pending each time it runs, so reassigning pending or adding to its
            // list changes what later Init calls receive.
            ServeEndpoint<CreditApplicant>(args => new DefaultResponse<CreditApplicant> { Success = true, Result = pending });
            var customer = new ALNOVIACustomer { Id = 42 };
            var page = PageModelHelper.ResolvePageModel<CreditAppDispositionPageModel, ALNOVIACustomer>(customer, true);
            Assert.IsType<CreditAppDispositionPage>(page);
            var pageModel = Assert.IsType<CreditAppDispositionPageModel>(page.BindingContext);
            // With no pending applicant the page shows the no-requests message with the list
            // hidden. It makes exactly the endpoint call and a GET keyed by customer Id 42.
            Assert.Equal("No Lender Requests Pending", pageModel.ResultMessage);
            Assert.False(pageModel.ListVisible);
            Assert.Equal(new[] { "CreditApplication/PendingByCustomerId", "GET 42" }, calls);

            var declined = new CreditDecision { StatusCode = "D" };
            var approved = new CreditDecision { StatusCode = "A" };
            // A submitted applicant whose only decision has status "D" gets the finding-a-lender
            // message instead.
            pending = new CreditApplicant { Submitted = DateTime.Today, CreditDecisions = new List<CreditDecision> { declined } };
            pageModel.Init(customer);
            Assert.Equal("Our Finance Team is Finding the Best Lender.", pageModel.ResultMessage);

            // Once an "A" decision is added, the list shows only that decision and the declined
            // one is filtered out.
            pending.CreditDecisions.Add(approved);
            pageModel.Init(customer);
            Assert.True(pageModel.ListVisible);
            Assert.Equal(new[] { approved }, pageModel.CreditDecisions);
        }

        [Fact]
        public void ANewEnvelopeNeedsANameNoActiveEnvelopeOfTheOpportunityHas()
        {
            // Both envelopes are active, but one is pending and the other cancelled, and the name
            // checks below depend on that difference.
            var listed = new[]
            {
                new Envelope { Name = "Purchase", IsActive = true, Status = Envelope.StatusTypes.Pending },
                new Envelope { Name = "Lease", IsActive = true, Status = Envelope.StatusTypes.Cancelled }
            };
            ServeEndpoint<Envelope>(args => new DefaultResponse<Envelope> { Success = true, Results = listed });
            // Pops are recorded with the envelope's name so the test can tell which creation
            // closed the popup.
            ServiceFake.Handlers["PopPage"] = args => { calls.Add("PopPage " + (args[0] as Envelope)?.Name); return null; };
            var list = PageModelHelper.ResolvePageModel<EnvelopesPageModel, EnvelopesPageModel.InitArgs>(new EnvelopesPageModel.InitArgs { Customer = new ALNOVIACustomer { OpportunityId = 5 } });
            Assert.IsType<EnvelopesPage>(list);
            Assert.Equal(2, ((EnvelopesPageModel)list.BindingContext).EnvelopeList.Count);
            try
            {
                var envelope = new Envelope { Name = " " };
                var popup = new EnvelopesNamePage { BindingContext = new EnvelopesNamePageModel() };
                var pageModel = (EnvelopesNamePageModel)popup.BindingContext;
                pageModel.Init(envelope);
                // A name of only whitespace keeps the create command disabled.
                Assert.False(pageModel.CreateCommand.CanExecute(null));

                // "purchase" matches the pending "Purchase" despite the case difference, so
                // creation is refused with a message and no pop. This shows the name comparison
                // ignores case.
                envelope.Name = "purchase";
                Assert.True(pageModel.CreateCommand.CanExecute(null));
                pageModel.CreateCommand.Execute(null);
                Assert.StartsWith("An active envelope already exists", pageModel.ValidationMessage);
                Assert.DoesNotContain("PopPage purchase", calls);

                // "lease" matches only the cancelled envelope, which does not block the name, so
                // the envelope is expanded and the popup closes with it.
                envelope.Name = "lease";
                pageModel.CreateCommand.Execute(null);
                Assert.True(envelope.IsExpanded);
                Assert.Contains("PopPage lease", calls);
            }
            finally
            {
                ((EnvelopesPageModel)list.BindingContext).Dispose();
            }
        }

        [Fact]
        public void TheFullCreditApplicationOpensTheCrmFormForTheCustomersDealOrCloses()
        {
            // The current user is served so the page model can build its page source from it.
            ServiceFake.Handlers["CurrentUser"] = args => new User { UserName = "ana", Password = "pw", CurrentChildCompanyId = 1, OriginalChildCompanyId = 1 };
            ServiceFake.Handlers["PopPage"] = args => { calls.Add("PopPage"); return null; };
            var customer = new ALNOVIACustomer { Id = 42, OpportunityId = 9, CompanyId = 3 };
            var page = PageModelHelper.ResolvePageModel<CreditApplicationFullPageModel, CreditApplicationFullPageModel.InitArgs>(new CreditApplicationFullPageModel.InitArgs { Customer = customer });
            Assert.IsType<CreditApplicationFullPage>(page);
            var source = Assert.IsType<HtmlWebViewSource>(((CreditApplicationFullPageModel)page.BindingContext).PageSource);
            // The encoded query is built from the customer: DealID from OpportunityId 9, PersonID
            // from Id 42 and CompanyID from CompanyId 3.
            Assert.Contains(UtilsHelper.UriUtils.Encode("CreditApplication/Index.aspx?DealID=9&PersonID=42&CompanyID=3"), source.Html);
            Assert.DoesNotContain("PopPage", calls);

            // Resolving with no init arguments is expected to pop the page rather than show the
            // form.
            PageModelHelper.ResolvePageModel<CreditApplicationFullPageModel>(null);
            Assert.Contains("PopPage", calls);
        }

        [Fact]
        public void APlanQuestionPromptShowsTheInputItsControlTypeNames()
        {
            // Builds a prompt view over a model with the given control type name and returns the
            // type of the first control in ControlsContainer, or null if the container is empty.
            Type InputFor(string controlTypeName)
            {
                var view = new RalvaRio.Core.PageComponents.ProtectionPlans.Prompt
                {
                    BindingContext = new RalvaRio.Core.Models.Darwin.ProtectionPlans.Prompt { ControlTypeName = controlTypeName }
                };
                var container = view.FindByName<StackLayout>("ControlsContainer");
                return container.Children.Count == 0 ? null : container.Children[0].GetType();
            }

            Assert.Equal(typeof(RalvaRio.Core.PageComponents.ProtectionPlans.TextBox), InputFor("Money"));
            Assert.Equal(typeof(RalvaRio.Core.PageComponents.ProtectionPlans.LargeTextBox), InputFor("LargeTextbox"));
            Assert.Equal(typeof(RalvaRio.Core.PageComponents.ProtectionPlans.DatePicker), InputFor("Date"));
            Assert.Equal(typeof(RalvaRio.Core.PageComponents.ProtectionPlans.CheckBoxList), InputFor("Checkbox"));
            Assert.Equal(typeof(RalvaRio.Core.PageComponents.ProtectionPlans.MultipleChoiceList), InputFor("MultipleChoice"));
            // Lowercase "checkbox" produces no control while "Checkbox" does, so control type
            // names must match case exactly, unlike envelope names.
            Assert.Null(InputFor("checkbox"));
        }

        [Fact]
        public void SigningAPendingEnvelopeAsksForTheNextSignerAndReportsTheServersError()
        {
            EnvelopeQuery.Methods? asked = null;
            // GETs are answered with null so that only the POST below shapes the result.
            ServeEndpoint<Envelope>(args => null);
            ServiceFake.Handlers["PostAsync"] = args =>
            {
                // The envelope query is read as the fifth argument of the POST, and its method is
                // kept for the assertion.
                asked = ((EnvelopeQuery)args[4]).Method;
                // The response reports success yet carries an error message. The test expects that
                // message to be logged as an exception, no signing page to be pushed, and loading
                // to end.
                return new DefaultResponse<Envelope> { Success = true, Result = new Envelope { ErrorMessage = "No signer left." } };
            };
            ServiceFake.Handlers["PushPage"] = args => { calls.Add("PushPage"); return null; };
            var envelope = new Envelope { Name = "Purchase", Status = Envelope.StatusTypes.Pending };
            var popup = new EnvelopesStartPage { BindingContext = new EnvelopesStartPageModel() };
            var pageModel = (EnvelopesStartPageModel)popup.BindingContext;
            pageModel.Init(envelope);

            pageModel.StartCommand.Execute(null);

            Assert.Equal(EnvelopeQuery.Methods.GetNextSigningUrl, asked);
            Assert.Contains(FormsTestPlatform.Logger.Logged, info => info is ExceptionLoggingInfo error && error.Exception.Message.EndsWith(" No signer left."));
            Assert.DoesNotContain("PushPage", calls);
            Assert.False(pageModel.IsLoadingData);
        }

        [Fact]
        public void AddingOneTermOfAPlanRemovesTheOtherTermsOfThatPlanAndAsksForARecalculation()
        {
            ServiceFake.Register<IAppService>();
            ServiceFake.Handlers["Theme"] = args => new Theme();
            // Two terms of product 1 and one term of product 2, so adding a term can be checked
            // against both the same plan and a different one.
            var plan24 = new AddOn { DealerProductId = 1, Term = 24 };
            var plan36 = new AddOn { DealerProductId = 1, Term = 36 };
            var otherPlan = new AddOn { DealerProductId = 2, Term = 24 };
            var page = new ProtectionPlansProductsPage { BindingContext = new ProtectionPlansProductsPageModel() };
            var pageModel = (ProtectionPlansProductsPageModel)page.BindingContext;
            pageModel.AddOnPlans = new SmartCollection<IAddOnPlan>(new IAddOnPlan[] { plan24, plan36, otherPlan });
            try
            {
                // Recalculation stays disabled until at least one plan is selected.
                Assert.False(pageModel.RecalculateCommand.CanExecute(null));
                plan24.AddCommand.Execute(null);
                otherPlan.AddCommand.Execute(null);
                // Adding the 36-month term deselects the 24-month term of the same product and
                // leaves product 2 selected. The selected plan's button then offers removal.
                plan36.AddCommand.Execute(null);
                Assert.Equal((false, true, true), (plan24.IsSelected, plan36.IsSelected, otherPlan.IsSelected));
                Assert.Equal("REMOVE PLAN", plan36.AddButtonText);
                Assert.True(pageModel.RecalculateCommand.CanExecute(null));

                // Running the add command on a selected plan removes it. With both removed nothing
                // is selected and recalculation is disabled again.
                plan36.AddCommand.Execute(null);
                otherPlan.AddCommand.Execute(null);
                Assert.False(pageModel.RecalculateCommand.CanExecute(null));
            }
            finally
            {
                // Disposed in finally so the page model is released even if an assert fails.
                pageModel.Dispose();
            }
        }

        [Fact]
        public void QuoteScreensResolveToTheirPagesBoundToTheirPageModels()
        {
            // Resolving the history page with quote 5 fetches history, so an empty successful
            // response is served first.
            ServeQuoteHistory(new QuoteHistory[0], success: true);
            Assert.IsType<NorsaLinGridEditPageModel>(Assert.IsType<NorsaLinGridEditPage>(PageModelHelper.ResolvePageModel<NorsaLinGridEditPageModel>()).BindingContext);
            Assert.IsType<QuoteHistoryPageModel>(Assert.IsType<QuoteHistoryPage>(PageModelHelper.ResolvePageModel<QuoteHistoryPageModel, int>(5)).BindingContext);
        }
    }
}
