/*
 * Shows the full credit application as a web page inside the Credit step of the customer journey
 * and logs its completion. InitializeData expects InitArgs, stores the customer and opportunity,
 * and then builds the WebView source from the customer. ReportSubmitted marks the step complete
 * and sends a completed event built from the logging overrides. Dispose releases the customer and
 * opportunity it was given.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Util.Helpers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants.CustomerJourney;
using static RalvaRio.Util.Helpers.UtilsHelper;

namespace RalvaRio.Core.PageModels
{
    public class CreditApplicationFullPageModel: CustomerJourneyStepPageModel
    {
        
        #region InitArgs
        /// <summary>
        /// The only initData type InitializeData accepts; anything else pops the page.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public Opportunity Opportunity { get; set; }
        }

        #endregion

        #region Logging

        private Opportunity loggingOppty = null;
        protected override ALNOVIACustomer LoggingCustomer => Customer;
        /// <summary>
        /// The opportunity id comes from the customer, not from the stored opportunity.
        /// </summary>
        protected override long? LoggingOpptyId => Customer?.OpportunityId;
        protected override Opportunity LoggingOppty => loggingOppty;

        #endregion

        #region Public fields

        public ALNOVIACustomer Customer { get; set; }

        private WebViewSource pageSource;

        public WebViewSource PageSource
        {
            get
            {
                return pageSource;
            }
            set
            {
                pageSource = value;
                RaisePropertyChanged(nameof(PageSource));
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this raises a change notification; ReportSubmitted sets IsStepCompleted
        /// directly, so no notification for StepComplete is raised there.
        /// </summary>
        public bool StepComplete
        {
            get
            {
                return IsStepCompleted;
            }
            set
            {
                IsStepCompleted = value;
                RaisePropertyChanged(nameof(StepComplete));
            }
        }

        protected override Steps Step => Steps.Credit;
        #endregion

        #region Construction
        public CreditApplicationFullPageModel() : base()
        {
        }
        #endregion

        public override async Task<bool> InitializeData(object initData)
        {
            var initArgs = initData as InitArgs;
            if (initArgs == null)
            {
                await NavigationService.PopPage();
                return true;
            }

            Customer = initArgs.Customer;
            // Kept only for the LoggingOppty override used when logging events.
            loggingOppty = initArgs.Opportunity;

            // Must follow the Customer assignment, since the URL is built from Customer's ids.
            GeneratePageSource();

            return true;
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // Customer and opportunity are disposed only on the disposing path and only once
                // because of the IsDisposed guard; base.Dispose runs in every case.
                if (disposing)
                {
                    Customer?.Dispose();
                    Customer = null;

                    loggingOppty?.Dispose();
                    loggingOppty = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Private methods
        private void GeneratePageSource()
        {
            // With OpportunityId 7, Id 3 and CompanyId 2, the query becomes
            // DealID=7&PersonID=3&CompanyID=2.
            var url = $"CreditApplication/Index.aspx?DealID={Customer.OpportunityId}&PersonID={Customer.Id}&CompanyID={Customer.CompanyId}";
            this.PageSource = WebViewUtility.GetCRMPageSource(url);
        }

        public void ReportSubmitted()
        {
            IsStepCompleted = true;

            // The event is tagged as a Full application of type Completed.
            Logger.LogEvent(CreditAppLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, CreditAppLoggingInfo.AppTypes.Full, CreditAppLoggingInfo.EventTypes.Completed));
        }
        #endregion
    }
}
