/*
 * Drives a page for composing and sending an email to a customer, together with the Activity that
 * the email completes. InitializeData accepts an Activity, a customer, an Email or email-editor
 * shared data. It loads the customer and default workflow where needed, reuses or builds the
 * Activity, and fills Email's routing fields through InitFromCustomer before starting the template
 * list load without awaiting it. Picking a template replaces Email's body and subject with
 * server-parsed content. Body edits and attachments come back from the editor page and the
 * attachments popup through ReturnData and MessagingCenter. Sending validates the fields, posts a
 * newly built Activity first when quickEmail is set, then posts the email, logs analytics events,
 * broadcasts SendEmailMessage and pops the page.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Keeps the Email being composed and the Activity it is tied to. Template selection, the
    /// editor round trip and sending all read and replace the same Email instance.
    /// </summary>
    public class SendEmailPageModel : DataAwarePageModel
    {
        #region ==========  PRIVATE FIELDS  ==========

        /// <summary>
        /// Matches the merge code in its HTML-escaped form, as written here. ParseVideoMergeCodes
        /// swaps every match, ignoring case, for the generated block of video links.
        /// </summary>
        private const string VIDEO_LINKS_REGEX_PATTERN = @"&lt;\{Video_Links\}&gt;";

        private IEndpointService<EmailTemplate> templateEndpoint;
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<Activity> activityEndpoint;
        /// <summary>
        /// Two endpoints post Email. SendEmailClicked uses this one for ordinary sends, and
        /// emailEndpoint only when the editor context came from the customer page.
        /// </summary>
        private IEndpointService<Email> emailMessageEndpoint;
        private IEndpointService<Email> emailEndpoint;
        private IEndpointService<Workflows> workflowsEndpoint;

        private EmailTemplate selectedTemplate;

        private ALNOVIACustomer customer;
        /// <summary>
        /// Source id for GetCustomerData. It is taken from Activity.CustomerId or Email.PersonId
        /// before the fetch, and from the customer itself in the other paths.
        /// </summary>
        private long? customerId;

        /// <summary>
        /// Filled by GetWorkflowId and copied into the Activity that CreateNewActivity builds. It
        /// stays null if no workflows were returned or the call failed.
        /// </summary>
        private int? defaultWorkflowId;
        /// <summary>
        /// True when this page builds its own Activity, which SendEmailClicked must then post
        /// before the email so that the email can carry the new Activity id.
        /// </summary>
        private bool quickEmail;

        /// <summary>
        /// Set only when initialized from editor shared data. Its SourcePage decides back
        /// navigation, which endpoint sends the email and what ActivityId is used.
        /// </summary>
        private EmailEditorPageModel.SharedData emailEditorData;

        private Email email;

        #endregion ======  PRIVATE FIELDS  ======


        #region ==========  PUBLIC PROPERTIES  ==========

        /// <summary>
        /// ParseVideoTemplate replaces the whole instance rather than editing it, so bindings rely
        /// on this notification to pick up the new email.
        /// </summary>
        public Email Email
        {
            get => email;
            set
            {
                email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }

        public Activity Activity { get; set; }

        /// <summary>
        /// InitializeData resets this to true, and only the Email init path can turn it off, using
        /// that email's IsVideoEmail.
        /// </summary>
        public bool IsNotVideoEmail
        {
            get => isNotVideoEmail;
            set
            {
                isNotVideoEmail = value;
                RaisePropertyChanged(nameof(IsNotVideoEmail));
            }
        }

        /// <summary>
        /// Reads whatever Email is current and is false while Email is null, so it decides which
        /// templates GetEmailTemplateData lists.
        /// </summary>
        private bool isVideoEmail => Email?.IsVideoEmail ?? false;

        /// <summary>
        /// Refilled by GetEmailTemplateData through Reset, which is given either the video subset
        /// or the non-video subset of the server list.
        /// </summary>
        public SmartCollection<EmailTemplate> EmailTemplates { get; private set; }

        public ExtendedCommand AttachmentsCommand
        {
            get => attachmentsCommand;
            set
            {
                attachmentsCommand = value;
                RaisePropertyChanged(() => AttachmentsCommand);
            }
        }

        public ExtendedCommand EditEmailBodyCommand
        {
            get => editEmailBodyCommand;
            set
            {
                editEmailBodyCommand = value;
                RaisePropertyChanged(() => EditEmailBodyCommand);
            }
        }

        public ICommand SendButtonClickedCommand
        {
            get => sendButtonClickedCommand;
            set
            {
                sendButtonClickedCommand = value;
                RaisePropertyChanged(() => SendButtonClickedCommand);
            }
        }

        /// <summary>
        /// The setter never writes selectedTemplate. GetEmailTemplate stores the value only after
        /// its content loads and raises the change either way, so after a failed load the view is
        /// pushed back to the previous selection.
        /// </summary>
        public EmailTemplate SelectedTemplate
        {
            get => selectedTemplate;
            set
            {
                // getting the a lot of property change notifications so throttling to
                // every 100 ms

                ThreadHelper.InvokeOnMainThread(async () =>
                {
                    await GetEmailTemplate(value);
                }, 100);
            }
        }

        public bool isNotVideoEmail;
        private ExtendedCommand attachmentsCommand;
        private ExtendedCommand editEmailBodyCommand;
        private ICommand sendButtonClickedCommand;

        /// <summary>
        /// Besides notifying the view, the setter makes the edit command re-query
        /// EditEmailBodyCanExecute, so the body editor cannot open while a template is being
        /// applied.
        /// </summary>
        public bool IsLoadingTemplate
        {
            get => isLoadingTemplate;
            set
            {
                isLoadingTemplate = value;
                RaisePropertyChanged(nameof(IsLoadingTemplate));
                ((Command)EditEmailBodyCommand)?.ChangeCanExecute();
            }
        }

        public bool isLoadingTemplate;

        public bool ShowTemplates
        {
            get => showTemplates;
            set
            {
                showTemplates = value;
                RaisePropertyChanged(nameof(ShowTemplates));
            }
        }

        /// <summary>
        /// Starts true.
        /// </summary>
        private bool showTemplates = true;

        #endregion  ======  PUBLIC PROPERTIES  ======


        #region ==========  CONSTRUCTORS  ==========

        /// <summary>
        /// Builds each endpoint by its route name, wires the commands and creates a blank Email, so
        /// that bindings and InitFromCustomer have an instance before InitializeData runs.
        /// </summary>
        public SendEmailPageModel() : base()
        {
            activityEndpoint = ClientService.AppEndpoint<Activity>("Activities");
            templateEndpoint = ClientService.AppEndpoint<EmailTemplate>("ContactTemplates");
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            emailMessageEndpoint = ClientService.AppEndpoint<Email>("EmailMessages");
            emailEndpoint = ClientService.AppEndpoint<Email>("Email");
            workflowsEndpoint = ClientService.AppEndpoint<Workflows>("Workflows");

            SendButtonClickedCommand = new ExtendedCommand(SendEmailClicked);
            EditEmailBodyCommand = new ExtendedCommand(
                EditEmailBody,
                EditEmailBodyCanExecute
            );
            AttachmentsCommand = new ExtendedCommand(ShowAttachments);

            EmailTemplates = new SmartCollection<EmailTemplate>();

            Email = new Email();
        }

        #endregion ======  CONSTRUCTORS  ======


        #region ==========  BASE METHODS  ==========

        /// <summary>
        /// The IsDisposed guard means a repeated call only reaches the base implementation. Owned
        /// endpoints and models are disposed, then every reference is dropped.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // dispose any managed resources
                    templateEndpoint?.Dispose();
                    customerEndpoint?.Dispose();
                    activityEndpoint?.Dispose();
                    emailMessageEndpoint?.Dispose();
                    emailEndpoint?.Dispose();
                    workflowsEndpoint?.Dispose();
                    customer?.Dispose();
                    Email?.Dispose();
                    Activity?.Dispose();
                    EmailTemplates?.Dispose();
                    emailEditorData?.Dispose();

                    templateEndpoint = null;
                    customerEndpoint = null;
                    activityEndpoint = null;
                    emailMessageEndpoint = null;
                    emailEndpoint = null;
                    workflowsEndpoint = null;
                    customer = null;
                    Email = null;
                    Activity = null;
                    EmailTemplates = null;
                    emailEditorData = null;

                    // Goes through the setter. GetEmailTemplate returns at once for a null
                    // template, so this does not load anything.
                    SelectedTemplate = null;

                    AttachmentsCommand = null;
                    EditEmailBodyCommand = null;
                    SendButtonClickedCommand = null;
                }
            }

            // always call the base class implementation
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exactly one branch runs, chosen by the runtime type of initData. Any other type leaves
        /// the blank Email and a null Activity, and only the template load happens. Always returns
        /// true.
        /// </summary>
        public async override Task<bool> InitializeData(object initData)
        {
            IsNotVideoEmail = true;

            // If initializing from an activity
            if (initData is Activity)
            {
                // The Activity already exists on the server here, so it is not posted again when
                // sending.
                quickEmail = false;

                Activity = initData as Activity;
                customerId = Activity.CustomerId;

                // The customer is fetched first, because InitFromCustomer does nothing while
                // customer is null.
                await GetCustomerData();
                InitFromCustomer();
            }

            // If initializing from a customer
            else if (initData is ALNOVIACustomer)
            {
                quickEmail = true;
                // Awaited before CreateNewActivity, so that the new Activity gets
                // defaultWorkflowId.
                await GetWorkflowId();

                customer = initData as ALNOVIACustomer;
                customerId = customer.id;

                // Must come before InitFromCustomer, which reads Activity.OpportunityId and
                // Activity.Id.
                CreateNewActivity();
                InitFromCustomer();
            }

            // If initializing from an email
            else if (initData is Email)
            {
                quickEmail = true;
                await GetWorkflowId();

                var initEmail = initData as Email;
                IsNotVideoEmail = !initEmail.IsVideoEmail;

                // Parsing runs on the passed-in email before it becomes Email. Parse reports its
                // own failures, so on error the email is kept with its content unparsed.
                if (initEmail.NeedsParsing)
                {
                    await Parse(initEmail);
                }

                Email = initEmail;
                // PersonId decides which customer GetCustomerData loads. If that load fails,
                // customer stays null, no Activity is built and InitFromCustomer is skipped.
                customerId = Email.PersonId;

                await GetCustomerData();
                if (customer is object)
                    CreateNewActivity();
                InitFromCustomer();
            }

            // If initializing from an email editor data context
            else if (initData is EmailEditorPageModel.SharedData eData)
            {
                emailEditorData = eData;
                // Coming from the customer page means the send is tied to an existing eBrochure
                // activity. Any other source needs a new Activity posted first.
                quickEmail = emailEditorData.Context.SourcePage != Constants.PageTypes.Customer;
                await GetWorkflowId();

                customer = emailEditorData.Context.Customer;
                customerId = customer.id;

                CreateNewActivity();
                InitFromCustomer();

                // Set after InitFromCustomer, so the body and attachments saved by the editor take
                // the place of the blank Email's values.
                Email.Body = emailEditorData.SavedArgs.Html;
                Email.Attachments = emailEditorData.SavedArgs.Attachments;
            }

            // Don't wait for the following to complete, just behind the scenes stuff so load it
            // after waiting the other things that are needed
            GetEmailTemplateData();

            return true;
        }

        /// <summary>
        /// Receives the editor page's result when it pops back to this page. Body and attachments
        /// are applied on the main thread because they are bound to the view. Other returned types
        /// are ignored.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            if (returnedData is EmailEditorPageModel.SharedData args)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Email.Body = args.SavedArgs.Html;
                    Email.Attachments = args.SavedArgs.Attachments;
                });
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// When the flow started on the customer page, the current body and attachments are written
        /// back into the shared data, which is then marked as shared by this page. The page pops
        /// with the DeepClone result instead of the shared instance.
        /// </summary>
        public override void BackButtonClicked()
        {
            if (emailEditorData?.Context?.SourcePage == Constants.PageTypes.Customer)
            {
                emailEditorData.SavedArgs.Html = Email.Body;
                emailEditorData.SavedArgs.Attachments = Email.Attachments;
                emailEditorData.SharedBy = Constants.PageTypes.SendEmail;

                var clone = emailEditorData.DeepClone();

                NavigationService.PopPage(clone);
            }
            else
                base.BackButtonClicked();
        }

        protected override void Subscribe()
        {
            base.Subscribe();

            // The subscription is keyed by type and the "AttachmentsMessage" string, so
            // Unsubscribe must use the same pair to remove it.
            MessagingCenter.Subscribe<AttachmentsMessage>(this, "AttachmentsMessage", (message) =>
            {
                // Attachment messages are broadcast, so only the attachments popup's update aimed
                // at this instance is applied.
                if (message.TargetId == InstanceID
                    && message.Command == AttachmentsMessage.CommandTypes.Update)
                {
                    Email.Attachments = message.Attachments;
                }
            });
        }

        protected override void Unsubscribe()
        {
            base.Unsubscribe();

            MessagingCenter.Unsubscribe<AttachmentsMessage>(this, "AttachmentsMessage");
        }


        #endregion  ======  BASE METHODS  ======


        #region ==========  LOAD DATA  ==========

        /// <summary>
        /// Loads the template list with the GetListWithCategory action. A failed response is thrown
        /// into the catch, which logs it and shows an alert. The selection made at the end goes
        /// through the SelectedTemplate setter, so the chosen template's content is then applied to
        /// Email.
        /// </summary>
        private async Task GetEmailTemplateData()
        {
            try
            {
                IsLoadingData = true;

                var query = new ContactTemplatesQuery
                {
                    Action = ContactTemplatesQuery.ActionTypes.GetListWithCategory
                };

                var response = await templateEndpoint.GetAsync(query);
                if (response?.Success != true)
                    throw new Exception("An unknown exception occurred while trying to get the email templates.");

                // Null when there is no Activity, in which case no template Id equals it and
                // nothing is preselected for non-video emails.
                var defaultTemplateId = Activity?.DefaultTemplateId;

                // get all the templates
                var templates = response.Results?.ToList() ?? new List<EmailTemplate>();

                // if the email is a video email then add just the video templates sorted
                // by name
                if (isVideoEmail)
                {
                    // Video emails list only transaction type 4542, ordered by VideoSortOrder and
                    // then by Name.
                    EmailTemplates.Reset(templates
                        .Where(x => x.TransactionTypeId == 4542)
                        .OrderBy(x => x.VideoSortOrder)
                        .ThenBy(x => x.Name));

                    // Preselects the first template in the Video category. When there is none,
                    // FirstOrDefault yields null and GetEmailTemplate ignores it.
                    SelectedTemplate = EmailTemplates.FirstOrDefault(x => x.CategoryType == EmailTemplate.CategoryTypes.Video);
                }
                // else add just the non-video templates
                else
                {
                    // add the non-video email templates
                    EmailTemplates.Reset(templates
                        .Where(x => x.TransactionTypeId != 4542
                        || x.Id == defaultTemplateId)
                        .OrderBy(x => x.Name));

                    SelectedTemplate = EmailTemplates.FirstOrDefault(et => et.Id == defaultTemplateId);
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the email templates"),
                    showAlert: true
                ));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Returns early when a template is already loading, the template or Email is null, or the
        /// Id matches the current selection. That last check stops the notification raised in
        /// finally from starting a second load.
        /// </summary>
        private async Task GetEmailTemplate(EmailTemplate template)
        {
            if (IsLoadingTemplate)
                return;

            if (template is null || Email is null)
                return;

            if (template.Id == selectedTemplate?.Id)
                return;

            bool success = false;

            try
            {
                IsLoadingTemplate = true;

                // Video emails need their link merge code filled in on the device before server
                // parsing, so they take a separate route.
                if (Email.IsVideoEmail)
                {
                    await ParseVideoTemplate(template);
                }
                else
                {
                    await GetParsedTemplate(template);
                }

                success = true;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get email template " + template?.Name),
                    showAlert: true
                ));
            }
            finally
            {
                IsLoadingTemplate = false;

                if (success)
                {
                    // Stored only on success, so selectedTemplate always names the template whose
                    // content was last applied.
                    selectedTemplate = template;
                }

                RaisePropertyChanged(() => SelectedTemplate);
            }
        }

        /// <summary>
        /// Asks the server to return the template parsed for this customer and opportunity, with
        /// CustomerId falling back to 0. A failed or empty response throws to GetEmailTemplate.
        /// </summary>
        private async Task GetParsedTemplate(EmailTemplate template)
        {
            var query = new ContactTemplatesQuery
            {
                Action = ContactTemplatesQuery.ActionTypes.GetParsedTemplate,
                Id = template.Id,
                CustomerId = customer.Id ?? 0,
                OpptyId = customer.OpportunityId
            };

            var response = await templateEndpoint.GetAsync(query);
            if (response?.Success != true || response?.Result == null)
                throw new Exception("An unknown exception occurred while trying to retrieve the selected template.");

            // The parsed body is also written onto the template object held in EmailTemplates. The
            // subject, however, is taken from the list entry, not from the response.
            template.Body = response.Result.Body;
            Email.Body = template.Body;
            Email.Subject = template.Subject;
            Email.TemplateId = template.Id;
        }

        /// <summary>
        /// Fetches the template body with the GetTemplate action so the video link merge code is
        /// still there, fills it in, then has the result parsed on the server.
        /// </summary>
        private async Task ParseVideoTemplate(EmailTemplate template)
        {
            // get the video template body without any parsing
            var query = new ContactTemplatesQuery
            {
                Action = ContactTemplatesQuery.ActionTypes.GetTemplate,
                Id = template.Id,
            };

            var response = await templateEndpoint.GetAsync(query);
            if (response?.Success != true || response?.Result == null)
                throw new Exception("An unknown exception occurred while trying to retrieve the unparsed template.");

            template.Body = response.Result.Body;

            // Must run before Parse, so the replacement happens on the raw merge code and not on
            // whatever the server would make of it.
            ParseVideoMergeCodes(template, Email.VideoUrls);

            // The parse works on the DeepClone result and not on Email. Parse handles its own
            // errors, so the clone is assigned to Email even if parsing failed.
            var emailToParse = Email.DeepClone();
            emailToParse.Body = template.Body;
            emailToParse.Subject = template.Subject;
            emailToParse.TemplateId = template.Id;

            // false keeps Parse from toggling IsLoadingData, since IsLoadingTemplate already
            // covers this operation.
            await Parse(emailToParse, false);

            Email = emailToParse;
        }

        /// <summary>
        /// Builds one paragraph per URL, numbered from 1, wrapped in a div. Example: URLs u1 and u2
        /// give "&lt;div&gt;&lt;p&gt;Video #1: &lt;a
        /// href='u1'&gt;…&lt;/a&gt;&lt;/p&gt;&lt;p&gt;Video #2: &lt;a
        /// href='u2'&gt;…&lt;/a&gt;&lt;/p&gt;&lt;/div&gt;". An empty list gives
        /// "&lt;div&gt;&lt;/div&gt;".
        /// </summary>
        private void ParseVideoMergeCodes(EmailTemplate template, List<string> videoUrls)
        {
            if (template?.Body is null)
                return;

            var links = string.Empty;

            for (int i = 0; i < videoUrls.Count; i++)
            {
                links += string.Format("<p>Video #{0}: <a href='{1}'>Click Here to View.</a></p>", i + 1, videoUrls[i]);
            }

            links = "<div>" + links + "</div>";

            template.Body = UtilsHelper.StringUtility.RegexReplace(template.Body, VIDEO_LINKS_REGEX_PATTERN, links, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Posts the subject and body to the template endpoint, with PersonId falling back to -1,
        /// and writes the returned subject and body back into the same Email object. Errors are
        /// logged and shown, not rethrown, so callers carry on with the unparsed content.
        /// </summary>
        private async Task Parse(Email emailMessage, bool showLoadingIndicator = true)
        {
            try
            {
                if (showLoadingIndicator)
                    IsLoadingData = true;

                var message = new ContactMessageBody
                {
                    CustomerId = emailMessage.PersonId ?? -1,
                    DealId = emailMessage.OpportunityId,
                    Subject = emailMessage.Subject,
                    Body = emailMessage.Body
                };

                var response = await templateEndpoint
                    .PostAsync<EmailTemplate, ContactMessageBody>(message);

                if (response?.Success != true || response?.Result == null)
                    throw new Exception("An unknown exception occurred while trying to parse the email message.");

                emailMessage.Subject = response.Result.Subject;
                emailMessage.Body = response.Result.Body;

                // Cleared only after a successful parse, so an email that failed to parse still
                // reports NeedsParsing.
                emailMessage.NeedsParsing = false;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "parse the email message"),
                    showAlert: true
                ));
            }
            finally
            {
                if (showLoadingIndicator)
                    IsLoadingData = false;
            }
        }

        /// <summary>
        /// Loads the customer by customerId. On a failed or empty response, customer keeps its
        /// previous value, which is null on the Activity and Email init paths.
        /// </summary>
        private async Task GetCustomerData()
        {
            try
            {
                IsLoadingData = true;

                var cid = this.customerId;
                var response = await customerEndpoint.GetAsync(cid);

                if (response?.Success == true && response.Result is object)
                    customer = response.Result;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the customer data"),
                    showAlert: true
                ));
            }

            // Reached on both success and failure, because the catch does not rethrow.
            IsLoadingData = false;
        }

        private void InitFromCustomer()
        {
            // Does nothing without both an Email and a customer. Callers decide the order in which
            // Activity and customer are set before this runs.
            if (Email is object && customer is object)
            {
                // Keeps a To that the caller set. Otherwise picks the address not marked
                // do-not-email first, then the primary address, then the lowest id. It falls back
                // to customer.EmailAddress when the list is null or empty.
                Email.To ??= customer.EmailAddresses?.OrderBy(e => e.DoNotEmail).ThenByDescending(e => e.IsPrimary).ThenBy(e => e.id)?.FirstOrDefault()?.Email ?? customer.EmailAddress;
                Email.CompanyId = ClientService.CurrentUser.CurrentCompanyId;
                Email.ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId;
                // Dereferences Activity, so Activity must already be fetched or built by
                // CreateNewActivity.
                Email.OpportunityId = Activity.OpportunityId;
                Email.DateReceived = DateTime.Now;
                Email.PersonId = (int?)customer.id;
                Email.ActivityToComplete = Activity;
                Email.ActivityId = Activity.Id;
                Email.EmployeeId = ClientService.CurrentUser.CurrentUserId;
                Email.From = "";
            }
        }

        /// <summary>
        /// Builds an unsaved Activity for the current user and customer, stores it in Activity and
        /// returns it. UserComments takes Email.Subject as it is at this moment, which in the
        /// customer and editor paths is the blank Email's subject.
        /// </summary>
        private Activity CreateNewActivity()
        {
            Activity = new Activity
            {
                // send a 0 id for new email activities so the api puts it through district logic
                // if it is a contact type activity
                Id = 0,
                ActiveDate = DateTime.Now,
                ClosedDate = null,
                CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                CustomerId = (int?)customer.id,
                CurrentOwnerId = ClientService.CurrentUser.CurrentUserId,
                DueDate = DateTime.Now,
                EntryDate = DateTime.Now,
                LastEditDate = DateTime.Now,
                CompletedDate = DateTime.Now,
                CompletedDateDirty = false,
                EmailMessageId = null,
                Name = "Send Email",
                OpportunityId = (int?)customer.OpportunityId ?? 0,
                Type = ActivityTypes.SendEmail,
                NextDueDate = null,
                WorkflowId = defaultWorkflowId,
                UserComments = Email.Subject
            };

            return Activity;
        }

        /// <summary>
        /// Prefers the workflow named "Default" and otherwise takes the first one returned. The
        /// choice is passed on only through defaultWorkflowId, and any error is logged with an
        /// alert.
        /// </summary>
        private async Task<Workflows> GetWorkflowId()
        {
            try
            {
                var response = await workflowsEndpoint.GetAsync();

                if (response.Results != null)
                {
                    var theResults = response.Results;

                    if (theResults.Count() > 0)
                    {
                        var theWorkflow = theResults.FirstOrDefault(x => x.Name == "Default");

                        if (theWorkflow != null)
                        {
                            defaultWorkflowId = theWorkflow.Id;
                        }
                        else
                        {
                            // use first workflow
                            defaultWorkflowId = theResults.First().Id;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the workflow"),
                    showAlert: true
                ));
            }

            return null;
        }

        #endregion ======  LOAD DATA  ======


        #region ==========  COMMAND IMPLEMENTATIONS  ==========

        /// <summary>
        /// The popup gets InstanceID as SourceContextId so its update messages carry this page's id
        /// back to the Subscribe handler. It receives Email.Attachments itself, whereas the editor
        /// gets a DeepClone result.
        /// </summary>
        public async void ShowAttachments()
        {
            var popup = new AttachmentsPopupPage();
            var model = new AttachmentsPopupPageModel();
            var args = new AttachmentsPopupPageModel.InitArgs
            {
                SourceContextId = InstanceID,
                Attachments = Email.Attachments
            };

            popup.BindingContext = model;
            model.Init(args);

            await NavigationService.PushPopUpPage(popup);
        }

        /// <summary>
        /// Reuses the incoming editor context so its SourcePage and eBrochure data carry through.
        /// Otherwise it makes a context naming this page as the source. The edited body comes back
        /// through ReturnData.
        /// </summary>
        private async void EditEmailBody()
        {
            var context = emailEditorData?.Context ?? new EmailEditorPageModel.Context
            {
                SourceId = InstanceID,
                SourcePage = Constants.PageTypes.SendEmail,
                Customer = customer
            };

            var args = new EmailEditorPageModel.InitArgs
            {
                Context = context,
                Title = "Email Message",
                PlaceholderText = "Compose email message...",
                Html = Email.Body,
                Attachments = Email.Attachments.DeepClone()
            };

            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailEditorPageModel, EmailEditorPageModel.InitArgs>(args, true));
        }

        private bool EditEmailBodyCanExecute()
        {
            return !IsLoadingTemplate;
        }

        /// <summary>
        /// Validates first, then in quick mode posts the Activity and links it. It posts the email
        /// to the endpoint matching the source, logs analytics and pops with a clone. Any exception
        /// restores the attachments and shows an alert.
        /// </summary>
        private async void SendEmailClicked()
        {
            // copy in case we fails to send
            var emailAttachmentsUndo = Email?.Attachments?.ToList() ?? new List<Attachment>();

            try
            {
                var inputValid = await ValidateInputs();
                if (!inputValid) return;

                IsLoadingData = true;

                // if the parent pagemodel is for quick email from activity or from customer then
                // need to create the activity and email service calls are separate so need to
                // create the activity and then link it in the email
                if (quickEmail)
                {
                    // If this post fails, the email is still sent with its earlier ActivityId and
                    // ActivityToComplete.
                    var aResponse = await activityEndpoint.PostAsync(Activity);

                    if (aResponse is object && !aResponse.RequestFailed)
                    {
                        Activity = aResponse.Result;
                        Email.ActivityId = Activity.Id;
                        Email.ActivityToComplete = Activity;
                    }
                }

                // don't send the invalid attachments to the server
                Email.Attachments = Email.Attachments?.FindAll(a => a.IsValid);

                // Captured before sending, so the analytics event matches the kind of email that
                // was posted.
                var isVideoMail = Email.IsVideoEmail;
                DefaultResponse<Email> eResponse = null;

                // this is if this activity was created from an email attachment
                if (emailEditorData?.Context?.SourcePage == Constants.PageTypes.Customer)
                {
                    // The customer-page flow ties the email to the eBrochure's activity and drops
                    // ActivityToComplete. It also passes the body through PrepareForSendEmail
                    // before posting to the Email endpoint.
                    Email.ActivityId = emailEditorData?.Context.eBrochureData.eBrochure.ActivityId;
                    Email.ActivityToComplete = null;
                    Email.Body = emailEditorData?.Context.eBrochureData.PrepareForSendEmail(Email.Body);

                    eResponse = await emailEndpoint.PostAsync(Email);
                }
                else
                {
                    eResponse = await emailMessageEndpoint.PostAsync(Email);
                }

                if (eResponse?.Success != true || eResponse?.Result == null)
                    throw new Exception("There was an unknown exception while trying to send the email message.");

                if (isVideoMail)
                    Logger.LogEvent(OpptyEventLoggingInfo.CreateAmplitudeEvent(
                        customer: this.customer,
                        opptyId: customer?.OpportunityId,
                        oppty: null,
                        eventName: Constants.Logging.AmplitudeEvents.EmailVideo
                    ));
                else
                    Logger.LogEvent(OpptyEventLoggingInfo.CreateAmplitudeEvent(
                        customer: this.customer,
                        opptyId: customer?.OpportunityId,
                        oppty: null,
                        eventName: Constants.Logging.AmplitudeEvents.SendEmail
                    ));

                // An extra activity-created event is logged when the completed activity's
                // NextActivityType is Appointment. The check reads ActivityToComplete, which is
                // null in the customer-page flow.
                if (Email.ActivityToComplete?.NextActivityType == ActivityTypes.Appointment)
                {
                    Logger.LogEvent(ActivityLoggingInfo.CreateAmplitudeEvent(
                        customer: this.customer,
                        opptyId: (long?)Email.ActivityToComplete?.OpportunityId,
                        oppty: null,
                        activity: Email.ActivityToComplete,
                        eventType: ActivityLoggingInfo.EventTypes.Created
                    ));
                }

                IsLoadingData = false;

                var args = Email.DeepClone();

                // The message carries the editor context's SourceId, which is null when this page
                // was not opened from editor data.
                MessagingCenter.Send(
                    new SendEmailMessage(emailEditorData?.Context?.SourceId),
                    "SendEmailMessage"
                );

                await NavigationService.PopPage(args);
            }
            catch (Exception e)
            {
                if (Email is object)
                    Email.Attachments = emailAttachmentsUndo;

                LogException(new ExceptionLoggingInfo(
                    ex: e,
                    caller: Logger.CallerFullName(GetType()),
                    appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "send the email"),
                    showAlert: true
                ));
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Trims To and Cc in place and collects every failure into one alert. Cc is optional but
        /// must be valid when given. Example: an empty To and a blank Subject produce " -To
        /// (missing)" and " -Subject (missing)" in a single message. A null Email returns false
        /// with no alert.
        /// </summary>
        private async Task<bool> ValidateInputs()
        {
            bool inputValid = true;
            var humanReadableReason = "Please complete or fix the following fields:\n";

            if (Email is null)
            {
                return false;
            }

            Email.To = Email.To?.Trim();
            if (string.IsNullOrEmpty(Email.To))
            {
                humanReadableReason += " -To (missing)\n";
                inputValid = false;
            }
            else if (!UtilsHelper.IsValidEmail(Email.To))
            {
                humanReadableReason += " -To (invalid)\n";
                inputValid = false;
            }

            Email.Cc = Email.Cc?.Trim();
            if (!string.IsNullOrEmpty(Email.Cc) && !UtilsHelper.IsValidEmail(Email.Cc))
            {
                humanReadableReason += " -Cc (invalid)\n";
                inputValid = false;
            }

            if (string.IsNullOrWhiteSpace(Email.Subject))
            {
                humanReadableReason += " -Subject (missing)\n";
                inputValid = false;
            }

            if (string.IsNullOrWhiteSpace(Email.Body))
            {
                humanReadableReason += " -Body (missing)\n";
                inputValid = false;
            }

            if (!inputValid)
            {
                await CoreMethods.DisplayAlert("Missing or Invalid Information", humanReadableReason, "OK");
            }

            return inputValid;
        }

        #endregion  ======  COMMAND IMPLEMENTATIONS  ======
    }
}
