/*
 * Lists the signing envelopes for one opportunity, allows creating a new one only while no active
 * envelope is still New or Pending, and refreshes envelope status after a signing session ends.
 * InitializeData records the customer, opportunity and activity, then loads the list from the
 * envelope endpoint. ReturnData handles whatever a pushed page hands back: a new Envelope is
 * stamped and added, while a callback URL with an event or a status number triggers a re-fetch of
 * the most recently started envelope. Other pages reach this one through EnvelopeMessage, either
 * asking it to re-check creation or to validate a candidate envelope against the list. CanCreate
 * depends on the list, so every list change is followed by CreateCommand.ChangeCanExecute.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static RalvaRio.Core.Models.Envelope;

namespace RalvaRio.Core.PageModels
{
    public class EnvelopesPageModel : CustomerJourneyStepPageModel
    {
        #region Interface Implementations
        // IEndpointService
        IEndpointService<Envelope> envelopeEndpoint;
        #endregion

        #region Private Members
        private ALNOVIACustomer customer;
        /// <summary>
        /// When this has no value, no list is loaded, creation stays disabled and status refreshes
        /// return early.
        /// </summary>
        private long? opportunityId;
        /// <summary>
        /// String form of the opening activity's id, or null when the page was not opened from an
        /// activity; ReturnData stamps it on each new envelope.
        /// </summary>
        private string activityId;
        private SmartCollection<Envelope> envelopeList = new SmartCollection<Envelope>();
        private ExtendedCommand createCommand;
        #endregion

        #region Inherited Properties
        protected override ALNOVIACustomer LoggingCustomer => customer;
        protected override Constants.CustomerJourney.Steps Step => Constants.CustomerJourney.Steps.Documents;
        protected override long? LoggingOpptyId => opportunityId;
        /// <summary>
        /// No Opportunity object is held here, so logging gets only the id.
        /// </summary>
        protected override Opportunity LoggingOppty => null;
        #endregion

        #region Public Properties
        public SmartCollection<Envelope> EnvelopeList
        {
            get => envelopeList;
            set
            {
                envelopeList = value;
                RaisePropertyChanged(() => EnvelopeList);
            }
        }

        /// <summary>
        /// False without an opportunity; otherwise true only when no active envelope is New or
        /// Pending. Example: one active Pending and one Completed envelope give a count of 1, so
        /// false; if that Pending one is inactive the count is 0, so true.
        /// </summary>
        public bool CanCreate => opportunityId == null ? false : EnvelopeList.Count(e => ((e.Status == StatusTypes.New || e.Status == StatusTypes.Pending) && e.IsActive)) == 0;

        public ExtendedCommand CreateCommand
        {
            get => createCommand;
            set
            {
                createCommand = value;
                RaisePropertyChanged(() => CreateCommand);
            }
        }
        #endregion

        #region Constructors
        public EnvelopesPageModel() : base()
        {
            // Init Commmands           
            CreateCommand = new ExtendedCommand(Create, CreateCanExecute);

            // Init Endpoints
            envelopeEndpoint = ClientService.AppEndpoint<Envelope>("Envelope");

            // Keyed on this instance and removed again in Dispose, so the page model stops
            // receiving messages once disposed.
            MessagingCenter.Subscribe<EnvelopeMessage>(this, "EnvelopeMessage", result => {
                switch (result.MessageType)
                {
                    case EnvelopeMessage.MessageTypes.Changed:
                        CreateCommand.ChangeCanExecute();
                        break;
                    case EnvelopeMessage.MessageTypes.Validate:
                        // Valid when no listed envelope conflicts with the candidate per
                        // Envelope.HasConflicts; an empty list is always valid. The answer goes
                        // straight back through the sender's callback.
                        var isValid = !EnvelopeList.Any(e => Envelope.HasConflicts(e, result.Envelope));
                        result.Callback.Invoke(isValid);
                        break;
                }
            });
        }
        #endregion


        #region Async & Inherited Methods
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // Dispose of your managed / referenced objects

                if (disposing)
                {
                    // Clean up the event handlers/subscriptions
                    MessagingCenter.Unsubscribe<EnvelopeMessage>(this, "EnvelopeMessage");

                    // Clean up references
                    envelopeEndpoint?.Dispose();
                    EnvelopeList?.Dispose();

                    // The customer received through InitArgs is disposed along with this page
                    // model.
                    customer?.Dispose();

                    envelopeEndpoint = null;                    
                    // Assigned through the property, so bindings are notified of the null list.
                    EnvelopeList = null;
                    customer = null;

                    // Clean up commands
                    CreateCommand = null;
                }
            }

            // Call base class implementation.
            base.Dispose(disposing);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // Expects an InitArgs; any other value leaves args null and the next line throws.
            var args = initData as InitArgs;
            customer = args.Customer;
            // The customer's opportunity id wins; the activity's OpptyId is the fallback, and both
            // may be null.
            opportunityId = customer?.OpportunityId ?? args.Activity?.OpptyId;
            // Opened from a Sign Document activity, a new envelope is that activity's.
            activityId = args.Activity?.id.ToString();

            await GetEnvelopeList();
            return true;
        }

        /// <summary>
        /// Each cast yields null or false for other types, so only the branch matching the returned
        /// value's type does anything.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            // tempEnvelope is the new Envelop object created where we only know the name and the main signer at most
            var tempEnvelope = returnedData as Envelope;
            var callbackUrl = returnedData as string;
            StatusTypes? Status = null;
            // Only a boxed long matches here; its number is converted to the matching StatusTypes
            // value.
            if (returnedData is long)
                Status = (StatusTypes)Enum.ToObject(typeof(StatusTypes), returnedData);

            // Check tempEnvelop and add it to the list.
            if (tempEnvelope != null)
            {
                // The cast requires opportunityId to have a value; CanCreate keeps creation
                // disabled while it is null.
                tempEnvelope.OpportunityId = (long)opportunityId;
                tempEnvelope.ActivityId = activityId;
                EnvelopeList.Add(tempEnvelope);
            }
            if (!string.IsNullOrEmpty(callbackUrl))
            {
                // For a callback ending in "?event=signing_complete" this yields the key "event"
                // with value "signing_complete".
                var urlParameters = UtilsHelper.HttpUtility.ParseQueryString(new Uri(callbackUrl));
                //returns DocuSign return event (e.g. signing_complete);
                if (urlParameters.ContainsKey("event"))
                {
                    // The envelope with the latest SigningStartTime is taken as the session that
                    // just ended.
                    var currentSession = EnvelopeList.OrderByDescending(e => e.SigningStartTime).FirstOrDefault();
                    if (currentSession != null)
                    {
                        // The step is marked complete only when the event maps to Completed; the
                        // status refresh below runs either way.
                        if (Envelope.StatusFromResult(urlParameters["event"]) == StatusTypes.Completed)
                            IsStepCompleted = true;
                        // ReturnData does not wait for this refresh to finish.
                        ProcessSigningSession(currentSession);
                    }
                }
            }
            if (Status.HasValue)
            {
                var currentSession = EnvelopeList.OrderByDescending(e => e.SigningStartTime).FirstOrDefault();

                // State of signing session (e.g. cancel.)
                ProcessSigningSession(currentSession);
            }
            // Re-checks creation now; the refresh re-checks again in its finally block once it
            // completes.
            CreateCommand.ChangeCanExecute();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Replaces the whole list on success; on any failure the error is logged and the existing
        /// list is kept.
        /// </summary>
        private async Task GetEnvelopeList()
        {
            try
            {
                // Returning here still runs the finally block.
                if (!opportunityId.HasValue)
                    return;

                IsLoadingData = true;

                var query = new EnvelopeQuery
                {
                    Method = EnvelopeQuery.Methods.GetList,
                    OpportunityId = opportunityId.Value
                };
                var response = await envelopeEndpoint.GetAsync(query);
                if (response?.Results != null)
                {
                    // Assigned through the property so the view is notified of the new collection.
                    EnvelopeList = new SmartCollection<Envelope>(response.Results.ToList());
                }
                else
                {
                    // Turns a missing result into an exception so it takes the same logging path
                    // as a failed call.
                    throw new Exception("The envelope list could not be retrieved due to an unknown exception.");
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the list of envelopes"), true));
                return;
            }
            finally
            {
                // Runs after success, failure and the early return alike, clearing the loading
                // flag and re-checking creation against the current list.
                IsLoadingData = false;
                CreateCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Fetches the envelope again by id and copies its server-side activity, status, next
        /// signer and last date onto the existing list item, so the list keeps the same object.
        /// </summary>
        private async Task ProcessSigningSession(Envelope signingEnvelope)
        {
            try
            {
                if (!opportunityId.HasValue)
                    return;

                // Delay processing by 1 second to allow Docusign time to update the Recipients endpoint
                await Task.Delay(1000);

                bool success = false;
                IsLoadingData = true;

                var query = new EnvelopeQuery
                {
                    Method = EnvelopeQuery.Methods.GetList,
                    OpportunityId = opportunityId.Value,
                    IdFilter = signingEnvelope.Id
                };

                var response = await envelopeEndpoint.GetAsync(query);
                if (response?.Results != null)
                {
                    // The id match ignores case; any other envelopes in the result are ignored.
                    var envelope = response.Results.ToList().FirstOrDefault(e => e.Id.Equals(signingEnvelope.Id, StringComparison.OrdinalIgnoreCase));
                    if (envelope != null)
                    {
                        signingEnvelope.ActivityId = envelope.ActivityId;
                        signingEnvelope.Status = envelope.Status;
                        signingEnvelope.NextSigner = envelope.NextSigner;
                        signingEnvelope.LastDateTime = envelope.LastDateTime;

                        success = true;
                    }
                }

                // Either null results or no matching id ends here and is logged as a failed
                // update.
                if (!success)
                {
                    throw new Exception("The envelope status could not be updated due to an unknown exception.");
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the envelope status"), true));
                return;
            }
            finally
            {
                IsLoadingData = false;
                CreateCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// The creation page gets only the opportunity id; a created envelope comes back through
        /// ReturnData.
        /// </summary>
        private async void Create()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EnvelopesCreatePageModel>(opportunityId));
        }

        /// <summary>
        /// Also raises a change for CanCreate, so anything bound to it refreshes whenever the
        /// command is re-evaluated.
        /// </summary>
        private bool CreateCanExecute()
        {
            RaisePropertyChanged(() => CanCreate);
            return CanCreate;
        }
        #endregion

        #region Helper Classes
        /// <summary>
        /// Customer may be null when the page is opened from an activity, and Activity is optional.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public ActivityHistory Activity { get; set; }
        }
        #endregion
    }
}
