/*
 * Drives a paged questionnaire for protection plans. On the first visit it starts or restarts a
 * session on the Darwin endpoint, then shows one slice of that session's questions per page. Each
 * further page is a new instance of this page model, pushed with the same customer, opportunity,
 * quote calculator and session references and the next page number, so answers collect on the
 * shared session objects. On the last page Continue validates, posts every answer through
 * SaveInterview and, if that succeeds and the user has not gone back, pushes the products page.
 * Back pops one question page, and on the first page the device back action leaves the
 * questionnaire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Darwin.ProtectionPlans;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.CustomerJourney;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using Plugin.DeviceInfo;

namespace RalvaRio.Core.PageModels
{
    public class ProtectionPlansQuestionsPageModel : CustomerJourneyStepPageModel
    {
        /// <summary>
        /// Endpoint used for the start, restart and save calls; it is created in the constructor
        /// and disposed in Dispose.
        /// </summary>
        private Util.ServiceInterfaces.IEndpointService<object> darwinEndpoint;
        private ALNOVIACustomer customer;
        private Opportunity opportunity;
        private QuoteCalculator quoteCalculator;
        /// <summary>
        /// Session returned by the start or restart call; it holds all questions and the page size,
        /// and answers entered on any page stay on these question objects until SaveInterview maps
        /// them.
        /// </summary>
        private StartSessionResponse darwinSession;
        /// <summary>
        /// Token sent with a restart request; it is only read in StartSession and is not handed on
        /// to later pages.
        /// </summary>
        private string restartSessionToken;
        private bool paymentTypeChanged;
        private bool hasSaveQuotePermissions;
        /// <summary>
        /// One-based number of the page this instance shows; pageCount is how many pages the
        /// session's questions split into.
        /// </summary>
        private int pageNum;
        private int pageCount;
        /// <summary>
        /// Set by either back path; Continue reads it after the save returns, so a save that
        /// finishes after the user left does not push the products page.
        /// </summary>
        private bool hasGoneBack;
        private Util.Helpers.ExtendedCommand backCommand;
        private Util.Helpers.ExtendedCommand continueCommand;
        /// <summary>
        /// QuestionsList holds every question in the session, while PageQuestionsList holds only
        /// the slice shown and validated on this page.
        /// </summary>
        private List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question> questionsList = new List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question>();
        private List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question> pageQuestionsList = new List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question>();

        protected override Util.Helpers.Constants.CustomerJourney.Steps Step => Util.Helpers.Constants.CustomerJourney.Steps.ProtectionPlans;

        protected override ALNOVIACustomer LoggingCustomer => customer;

        protected override long? LoggingOpptyId => opportunity?.id;

        protected override Opportunity LoggingOppty => opportunity;

        public List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question> QuestionsList
        {
            get => questionsList;
            set
            {
                this.questionsList = value;
                this.RaisePropertyChanged(() => this.QuestionsList);
            }
        }

        public List<RalvaRio.Core.Models.Darwin.ProtectionPlans.Question> PageQuestionsList
        {
            get => pageQuestionsList;
            set
            {
                this.pageQuestionsList = value;
                this.RaisePropertyChanged(() => this.PageQuestionsList);
            }
        }

        /// <summary>
        /// Reads NEXT on every page but the last and CONTINUE there, matching Continue's choice
        /// between pushing another question page and saving.
        /// </summary>
        public string ContinueButtonText
        {
            get
            {
                var txt = "NEXT";
                if (this.pageNum == this.pageCount)
                    txt = "CONTINUE";
                return txt;
            }
        }

        /// <summary>
        /// Instructions appear only on the first page; page numbers start at 1, the default of
        /// InitArgs.PageNum.
        /// </summary>
        public bool ShowInstructions => this.pageNum == 1;

        /// <summary>
        /// Hidden on the first page, where BackButtonClicked leaves the questionnaire instead of
        /// popping a question page.
        /// </summary>
        public bool IsBackButtonVisible => this.pageNum > 1;

        public Util.Helpers.ExtendedCommand BackCommand
        {
            get => this.backCommand;
            set
            {
                this.backCommand = value;
                this.RaisePropertyChanged(() => this.BackCommand);
            }
        }

        public Util.Helpers.ExtendedCommand ContinueCommand
        {
            get => this.continueCommand;
            set
            {
                this.continueCommand = value;
                this.RaisePropertyChanged(() => this.ContinueCommand);
            }
        }

        /// <summary>
        /// Wires the commands and creates the endpoint before InitializeData runs;
        /// ContinueCanExecute always returns true, so it never disables the continue command.
        /// </summary>
        public ProtectionPlansQuestionsPageModel()
        {
            this.BackCommand = new Util.Helpers.ExtendedCommand(new Action(this.Back), (string) null);
            this.ContinueCommand = new Util.Helpers.ExtendedCommand(new Action(this.Continue), new Func<bool>(this.ContinueCanExecute));
            this.darwinEndpoint = this.ClientService.AppEndpoint<object>("Darwin");
        }

        /// <summary>
        /// Disposes and clears the session, question lists, customer, opportunity and calculator;
        /// Continue hands these same references to the next page model, so that page holds the very
        /// objects released here.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
                return;
            if (disposing)
            {
                Util.ServiceInterfaces.IEndpointService<object> darwinEndpoint = this.darwinEndpoint;
                if (darwinEndpoint != null)
                    darwinEndpoint.Dispose();
                this.darwinSession?.Dispose();
                this.QuestionsList?.Dispose();
                this.PageQuestionsList?.Dispose();
                this.customer?.Dispose();
                this.opportunity?.Dispose();
                this.quoteCalculator?.Dispose();
                this.darwinEndpoint = null;
                this.darwinSession = null;
                this.QuestionsList = null;
                this.PageQuestionsList = null;
                this.customer = null;
                this.opportunity = null;
                this.quoteCalculator = null;
                this.BackCommand = null;
                this.ContinueCommand = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Releases the objects held by the InitArgs stored with SetContext in InitializeData and
        /// clears them on that context.
        /// </summary>
        public override void DisposeContext()
        {
            InitArgs context = this.GetContext<InitArgs>();
            if (context != null)
            {
                context.Customer?.Dispose();
                context.Customer = null;
                context.Opportunity?.Dispose();
                context.Opportunity = null;
                context.QuoteCalculator?.Dispose();
                context.QuoteCalculator = null;
                context.DarwinSession?.Dispose();
                context.DarwinSession = null;
            }
            base.DisposeContext();
        }

        /// <summary>
        /// Two instances share a context when neither has InitArgs, or when their session tokens
        /// and page numbers both match; if only one has a context, its PageNum compares against
        /// null and the result is false.
        /// </summary>
        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is ProtectionPlansQuestionsPageModel))
                return false;
            InitArgs context1 = this.GetContext<InitArgs>();
            InitArgs context2 = comparePageModel.GetContext<InitArgs>();
            if (context1 == null && context2 == null)
                return true;
            if (context1?.DarwinSession?.SessionToken == context2?.DarwinSession?.SessionToken)
            {
                if (context1?.PageNum == context2?.PageNum)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// initData must be an InitArgs; it is stored as the page's context and its values are
        /// copied into the fields. Returns false when no session is available, for example when the
        /// customer has no opportunity id and StartSession made no call.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            var isInitialized = false;

            // deal with data passed
            var initArgs = initData as InitArgs;

            this.SetContext(initArgs);

            this.customer = initArgs.Customer;
            this.opportunity = initArgs.Opportunity;
            this.quoteCalculator = initArgs.QuoteCalculator;
            this.darwinSession = initArgs.DarwinSession;
            this.restartSessionToken = initArgs.RestartSessionToken;
            this.paymentTypeChanged = initArgs.PaymentTypeChanged;
            this.hasSaveQuotePermissions = initArgs.HasSaveQuotePermission;
            this.pageNum = initArgs.PageNum;
            this.RaisePropertyChanged(() => this.ShowInstructions);

            // if not moving to different question page then we need to start the session
            if (this.darwinSession == null)
                await this.StartSession(initArgs.RestartSession);

            if (this.darwinSession != null)
            {
                // The page count rounds up: with 7 questions and a PageSize of 3, 7 / 3 = 2.33
                // gives 3 pages.
                this.pageCount = Convert.ToInt16(Math.Ceiling((double)this.darwinSession.Questions.Count / Convert.ToDouble(this.darwinSession.PageSize)));
                // In that example page 2 skips (2 - 1) * 3 = 3 questions and takes the next 3,
                // questions 4 to 6; on page 3 Take returns only the one remaining question.
                var questionSkipItems = (this.pageNum - 1) * this.darwinSession.PageSize;
                this.PageQuestionsList = this.darwinSession.Questions.Skip(questionSkipItems).Take(this.darwinSession.PageSize).ToList();
                
                // These depend on pageNum and pageCount, which only become final here, so the
                // bindings are told to read them again.
                this.RaisePropertyChanged(() => this.IsBackButtonVisible);
                this.RaisePropertyChanged(() => this.ContinueButtonText);
                isInitialized = true;
            }

            return isInitialized;
        }

        /// <summary>
        /// Starts a new session with a GET, or restarts one with a POST carrying the payment type
        /// and restart token, and stores the result in darwinSession. Errors, including a session
        /// that reports failure, go to LogException rather than being rethrown, so the caller
        /// learns the outcome only through darwinSession.
        /// </summary>
        private async Task StartSession(bool restart)
        {
            // simple text for logging and potential user error (if one is not provided by api)
            var sessionText = restart ? "re-visit the interview questions" : "start the protection plans session";
            var errorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, sessionText);

            try
            {
                // Without an opportunity id no call is made and darwinSession stays null; the
                // finally block still clears IsLoadingData.
                if (!this.customer.OpportunityId.HasValue)
                    return;

                this.IsLoadingText = "Preparing Assessment";
                this.IsLoadingData = true;

                // this is for getting info for api call
                var requestMethod = restart ? DarwinQuery.Methods.RestartSession : DarwinQuery.Methods.StartSession;
                // Idiom and Platform report the device type and operating system to the endpoint
                // with the request.
                var darwinQuery = new DarwinQuery
                {
                    Method = requestMethod,
                    OpportunityId = this.opportunity.id,
                    Idiom = CrossDeviceInfo.Current.Idiom,
                    Platform = CrossDeviceInfo.Current.Platform
                };

                DefaultResponse<StartSessionResponse> startSessionResponse = new DefaultResponse<StartSessionResponse>();

                // restart will have restart token to identify
                if (restart)
                {
                    var restartRequest = new RestartSessionRequest
                    {
                        PaymentTypeId = this.quoteCalculator.PaymentType,
                        SessionToken = this.restartSessionToken
                    };

                    startSessionResponse = await this.darwinEndpoint.PostAsync<StartSessionResponse, RestartSessionRequest>(restartRequest, query: darwinQuery);
                }
                else
                {
                    startSessionResponse = await this.darwinEndpoint.GetAsync<StartSessionResponse>(query: darwinQuery);
                }


                // Both the transport result and the session's own Success flag must be true before
                // the questions are linked and published.
                if (startSessionResponse.Success)
                {
                    if (startSessionResponse?.Result != null)
                    {
                        this.darwinSession = startSessionResponse.Result;
                        if (this.darwinSession.Success)
                        {
                            // link each prompt and control value back to its parent
                            foreach (Models.Darwin.ProtectionPlans.Question question in this.darwinSession.Questions)
                            {
                                foreach (Prompt prompt in question.Prompts)
                                {
                                    prompt.Question = question;
                                    foreach (ControlValue controlValue in prompt.ControlValues)
                                    {
                                        controlValue.Prompt = prompt;
                                    }
                                }
                            }
                            this.QuestionsList = this.darwinSession.Questions;

                        }
                    }
                }

                // Covers a failed call, a null result and a session that reports failure; the
                // API's FriendlyErrorText is used in place of the generic message when present.
                if (this.darwinSession?.Success != true)
                {
                    errorMessage = this.darwinSession?.FriendlyErrorText ?? errorMessage;
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType(), nameof(this.StartSession)), errorMessage, true));
            }
            finally
            {
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Posts the answers from every question in the session, not just this page. It returns
        /// null when the call or its result fails, or the response itself when that response
        /// reports failure; both cases are logged, and Continue checks Success, so neither moves
        /// on.
        /// </summary>
        private async Task<SaveInterviewResponsesResponse> SaveInterview()
        {
            SaveInterviewResponsesResponse retVal = null;

            // simple text for logging and potential user error (if one is not provided by api)
            var sessionText = "save the interview questions";
            var errorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, sessionText);

            try
            {
                this.IsLoadingData = true;
                this.IsLoadingText = "Evaluating Products";

                var responses = SaveInterviewResponsesRequest.MapFrom(this.darwinSession);
                var darwinQuery = new DarwinQuery
                {
                    Method = DarwinQuery.Methods.SaveInterview,
                };

                var saveInterviewResponse = await this.darwinEndpoint.PostAsync<SaveInterviewResponsesResponse, SaveInterviewResponsesRequest>(responses, query: darwinQuery);

                if (saveInterviewResponse.Success)
                {
                    if (saveInterviewResponse?.Result != null)
                    {
                        retVal = saveInterviewResponse.Result;
                    }
                }

                if (retVal?.Success != true)
                {
                    errorMessage = retVal?.FriendlyErrorText ?? errorMessage;
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType(), nameof(this.SaveInterview)), errorMessage, true));
            }
            finally
            {
                this.IsLoadingData = false;
            }

            return retVal;
        }

        /// <summary>
        /// Handles the device back action: on later pages it behaves like the back command, and on
        /// the first page it pops to the previous screen with ReloadQuote set to false.
        /// </summary>
        public override async void BackButtonClicked()
        {
            this.hasGoneBack = true;

            if (this.IsBackButtonVisible)
                this.Back();
            else
                await this.NavigationService.PopPage(new NorsaLinNewPageModel.ReturnArgs { ReloadQuote = false }, true, true);
        }

        /// <summary>
        /// Pops only this question page; the previous page model shows the same shared question
        /// objects, so answers already entered remain.
        /// </summary>
        private async void Back()
        {
            this.hasGoneBack = true;
            await this.NavigationService.PopPage(null, true, false);
        }

        /// <summary>
        /// Does nothing while any question on this page fails validation.
        /// </summary>
        private async void Continue()
        {
            if (!this.ValidateInputs())
                return;

            // if there is another page then move to it
            if (this.pageNum != this.pageCount)
            {
                // Before the last page, a new instance is pushed for the next page; because
                // DarwinSession is set, that instance skips StartSession and only slices the
                // questions.
                var initArgs = new InitArgs
                {
                    Customer = this.customer,
                    Opportunity = this.opportunity,
                    QuoteCalculator = this.quoteCalculator,
                    DarwinSession = this.darwinSession,
                    PaymentTypeChanged = this.paymentTypeChanged,
                    HasSaveQuotePermission = this.hasSaveQuotePermissions,
                    PageNum = this.pageNum + 1,
                };
                
                this.IsLoadingText = "Preparing Assessment";
                this.IsLoadingData = true;
                // A short yield lets the loading text appear before the push begins.
                await Task.Delay(50);

                await this.NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProtectionPlansQuestionsPageModel, InitArgs>(initArgs));

                this.IsLoadingData = false;

            }
            // save the assessment answers
            else
            {
                // Saving happens only on the last page, after that page's own inputs passed
                // validation.
                var interviewResponse = await this.SaveInterview();

                // If the user went back while the save was running, the products page is not
                // pushed.
                if (this.hasGoneBack)
                    return;

                // A null or unsuccessful response leaves the user on this page; SaveInterview has
                // already logged the error.
                if (interviewResponse?.Success == true)
                {
                    var initArgs = new ProtectionPlansProductsPageModel.InitArgs
                    {
                        Customer = this.customer,
                        Opportunity = this.opportunity,
                        QuoteCalculator = this.quoteCalculator,
                        SaveInterviewResponse = interviewResponse,
                        QuestionsPageCount = this.pageCount,
                        PaymentChanged = this.paymentTypeChanged,
                        HasSaveQuotePermission = this.hasSaveQuotePermissions,
                    };

                    this.IsLoadingText = "Evaluating Products";
                    this.IsLoadingData = true;
                    await Task.Delay(50);

                    await this.NavigationService.PushPage(PageModelHelper.ResolvePageModel<ProtectionPlansProductsPageModel, ProtectionPlansProductsPageModel.InitArgs>(initArgs, true));

                    this.IsLoadingData = false;
                }
            }
        }

        private bool ContinueCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Checks every question on the current page without stopping at the first failure, so each
        /// question can mark its own errors, then shows a single alert if any failed.
        /// </summary>
        private bool ValidateInputs()
        {
            var retVal = true;
            foreach (RalvaRio.Core.Models.Darwin.ProtectionPlans.Question question in this.PageQuestionsList)
            {
                if (question.ValidateInputs() == false)
                {
                    retVal = false;
                }
            }
            if (!retVal)
            {
                this.DisplayAlert("User Input Validation", "There were error(s) detected on the page, please fix the issues shown in red.");
            }
            return retVal;
        }

        /// <summary>
        /// Carries state between steps: PageNum defaults to 1, a null DarwinSession makes
        /// InitializeData call StartSession, and RestartSession selects the restart call that uses
        /// RestartSessionToken.
        /// </summary>
        public class InitArgs
        {
            public int PageNum { get; set; } = 1;
            public ALNOVIACustomer Customer { get; set; }
            public Opportunity Opportunity { get; set; }
            public QuoteCalculator QuoteCalculator { get; set; }
            public StartSessionResponse DarwinSession { get; set; }
            public bool RestartSession { get; set; }
            public string RestartSessionToken { get; set; }
            public bool PaymentTypeChanged { get; set; }
            public bool HasSaveQuotePermission { get; set; }
        }
    }
}
