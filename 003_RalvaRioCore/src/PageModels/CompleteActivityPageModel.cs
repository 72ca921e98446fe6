/*
 * Runs a page that either completes an existing activity and chooses its follow-up, or schedules a
 * new manual activity for a customer. InitializeData picks the mode from the type of its argument.
 * Completion mode loads the activity, then the customer, employees, statuses and workflow
 * outcomes, in that order. Schedule mode builds a blank Activity and loads outcomes from the
 * workflow named "Default". Most property setters copy the user's choices straight onto the shared
 * Activity instance, so they only have an effect once Activity is set. The complete button
 * validates and updates the activity, or posts a new one, and then navigates based on the result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ClassInterfaces.Notifications;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Keeps one Activity as the working record. The UI binds to the properties below, and their
    /// setters write into that record, which CompleteActivity later sends with PutAsync.
    /// </summary>
    public class CompleteActivityPageModel : DataAwarePageModel
    {
        IEndpointService<Activity> activityEndpoint;
        IEndpointService<Workflows> workflowsEndpoint;
        /// <summary>
        /// Both outcome endpoints yield WorkflowOutcome items. This one is queried with the
        /// CreateTaskId of the activity being completed; the next one is queried with the id of the
        /// default workflow when a new task is scheduled.
        /// </summary>
        IEndpointService<WorkflowOutcome> workflowOutcomesEndpoint;
        IEndpointService<WorkflowOutcome> workflowActivitiesEndpoint;
        IEndpointService<StatusItem> statusEndpoint;
        IEndpointService<Employee> employeeEndpoint;
        IEndpointService<ALNOVIACustomer> customerEndpoint;

        public CompleteActivityPageModel()
        {
            // Endpoints are created once per page instance; Dispose releases and clears them.
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            activityEndpoint = ClientService.AppEndpoint<Activity>("Activities");
            workflowsEndpoint = ClientService.AppEndpoint<Workflows>("Workflows");
            employeeEndpoint = ClientService.AppEndpoint<Employee>("EmployeesBasic");
            statusEndpoint = ClientService.AppEndpoint<StatusItem>("StatusList");
            workflowOutcomesEndpoint = ClientService.AppEndpoint<WorkflowOutcome>("WorkflowOutcomes");
            workflowActivitiesEndpoint = ClientService.AppEndpoint<WorkflowOutcome>("WorkflowActivities");


            // The collections exist from construction so the loaders can Reset them in place
            // without replacing the bound instances.
            CurrentActivityTypes = new SmartCollection<string>();
            CancelButtonClickedCommand = new ExtendedCommand(CancelButtonClicked);
            CompleteButtonClickedCommand = new ExtendedCommand(CompleteButtonClicked);
            Employees = new SmartCollection<Employee>();
            Status = new SmartCollection<StatusItem>();
            WorkflowOutcomes = new SmartCollection<WorkflowOutcome>();
        }

        #region Constants
        #endregion

        #region Fields

        bool completingActivity;
        ALNOVIACustomer customer;
        /// <summary>
        /// Set only when the page was opened from an OrganizerItem; it is handed back on PopPage so
        /// the caller receives the same item.
        /// </summary>
        OrganizerItem trimmedActivity;
        ActivityHistory activityHistory;
        Activity activity;
        Employee currentActivitySalesman;
        Employee nextActivitySalesman;
        WorkflowOutcome nextActivity;
        DateTime? nextDueDate;
        bool isEmail;
        DateTime completedDate;
        TimeSpan nextDueTime;
        bool leftMessage;
        bool noAnswer;
        bool sentText;
        bool dayNumber;
        bool eveningNumber;
        bool noShow;
        bool beBack;
        /// <summary>
        /// True only when the page was opened from an ActivityHistory whose TaskTypeID equals the
        /// Text task type; it sends the complete button down the texting branch.
        /// </summary>
        bool isTextTask;
        /// <summary>
        /// A non-null value selects completion mode in InitializeData and is the key passed to
        /// activityEndpoint.GetAsync.
        /// </summary>
        long? activityId;
        /// <summary>
        /// Captured from Activity init data and copied onto the freshly loaded activity in
        /// GetActivityData, since the loaded record replaces the init object.
        /// </summary>
        long? desklogVisitId;
        bool? leftShowroom;
        bool canEditHighPriority;
        bool canViewHighPriority;
        bool canAddRemoveSelfFromSalesteam;
        bool canCompleteAppointments;
        bool canAdminSalesTeam;
        bool currentActivityIsEnabled;
        bool currentActivityIsVisible;
        ICommand cancelButtonClickedCommand;
        ICommand completeButtonClickedCommand;
        bool isAppointmentActivity;
        #endregion

        #region Properties
        /// <summary>
        /// NextActivityTitle and PageTitle are derived from this flag, so both are re-announced
        /// whenever it changes.
        /// </summary>
        public bool CompletingActivity
        {
            get => completingActivity;
            set
            {
                completingActivity = value;
                RaisePropertyChanged(nameof(CompletingActivity));
                RaisePropertyChanged(nameof(NextActivityTitle));
                RaisePropertyChanged(nameof(PageTitle));
            }
        }

        public string NextActivityTitle
        {
            get => CompletingActivity ? "NEXT ACTIVITY" : "SCHEDULE NEW ACTIVITY";

        }

        public ICommand CancelButtonClickedCommand
        {
            get => cancelButtonClickedCommand;
            set
            {
                cancelButtonClickedCommand = value;
                RaisePropertyChanged(() => CancelButtonClickedCommand);
            }
        }

        public ICommand CompleteButtonClickedCommand
        {
            get => completeButtonClickedCommand;
            set
            {
                completeButtonClickedCommand = value;
                RaisePropertyChanged(() => CompleteButtonClickedCommand);
            }
        }

        public bool IsEmail
        {
            get => isEmail;
            set
            {
                isEmail = value;
                RaisePropertyChanged(nameof(IsEmail));
                RaisePropertyChanged(() => CompleteText);
            }
        }

        public ALNOVIACustomer Customer
        {
            get => customer;
            set
            {
                customer = value;
                RaisePropertyChanged(nameof(Customer));
            }
        }

        public Activity Activity
        {
            get => activity;


            set
            {
                activity = value;
                RaisePropertyChanged(nameof(Activity));


            }
        }

        /// <summary>
        /// Choosing an outcome stamps its id as the activity's StatusId, recomputes the next due
        /// date and sets NextActivityType; a null outcome only raises the change notification.
        /// </summary>
        public WorkflowOutcome NextActivity
        {
            get => nextActivity;
            set
            {
                nextActivity = value;

                if (nextActivity != null)
                {
                    Activity.StatusId = nextActivity.id.HasValue ? (int)nextActivity.id : (int?)null;

                    if (Activity != null && CompletingActivity)
                    {
                        // In completion mode the offset is AddDays/AddHours from the completion
                        // time. Example: completed at 22:00 with AddDays 2 and AddHours 3 gives
                        // 01:00 three days later; the NextDueDate setter then keeps only that date
                        // and applies NextDueTime.
                        if (CompletedDate != DateTime.MinValue)
                            NextDueDate = CompletedDate + TimeSpan.FromDays(nextActivity.AddDays) + TimeSpan.FromHours(nextActivity.AddHours);
                        else
                            NextDueDate = DateTime.Now + TimeSpan.FromDays(nextActivity.AddDays) + TimeSpan.FromHours(nextActivity.AddHours);
                    }
                    else if (nextActivity != null)
                    {
                        // Schedule mode uses the DueAfterNumDays/DueAfterNumHours offsets instead
                        // of AddDays/AddHours.
                        NextDueDate = CompletedDate + TimeSpan.FromDays(nextActivity.DueAfterNumDays) + TimeSpan.FromHours(nextActivity.DueAfterNumHours);
                    }

                    // Only an outcome named "Appointment" maps to a real type here; see
                    // WorkflowOutcomeToActivityType.
                    Activity.NextActivityType = WorkflowOutcomeToActivityType(nextActivity);
                }

                RaisePropertyChanged(nameof(NextActivity));
            }
        }

        public DateTime CompletedDate
        {
            // An unset value (DateTime.MinValue) reads as the current moment, so callers get a
            // usable date before the user picks one.
            get => completedDate != DateTime.MinValue ? completedDate : DateTime.Now;
            set
            {
                completedDate = value;

                if (Activity != null)
                    Activity.CompletedDate = completedDate;

                RaisePropertyChanged(nameof(CompletedDate));
            }
        }

        public DateTime NextDueDate
        {
            // Before any assignment, the date reads as one day from now.
            get => nextDueDate.HasValue ? nextDueDate.Value : DateTime.Now + TimeSpan.FromDays(1);
            set
            {
                nextDueDate = value;
                // Keeps the calendar day of the value and replaces its time with NextDueTime.
                // Example: a value at 16:45 with NextDueTime 09:00 is stored as 09:00 on that day.
                nextDueDate = nextDueDate.Value.Date + NextDueTime;

                if (Activity != null)
                    Activity.NextDueDate = nextDueDate;

                RaisePropertyChanged(nameof(NextDueDate));
            }
        }

        public TimeSpan NextDueTime
        {
            get => nextDueTime;
            set
            {
                nextDueTime = value;

                // Reassigning the date runs the NextDueDate setter again, so the new time of day
                // is folded into the stored due date and copied to Activity.
                NextDueDate = NextDueDate.Date;

                RaisePropertyChanged(nameof(NextDueTime));
            }
        }

        /// <summary>
        /// MinBackDate, CanBackDate and CanReassignTask are recomputed from ActivityRules on every
        /// read and are not cached.
        /// </summary>
        public DateTime MinBackDate { get => ActivityRules.MinBackDate(); }

        public string CompleteText
        {
            get
            {
                if (IsEmail)
                    return "SEND EMAIL";


                return CompletingActivity ? "COMPLETE ACTIVITY" : "SCHEDULE ACTIVITY";
            }
        }

        /// <summary>
        /// True only when an activity is loaded and it belongs to an opportunity. GetActivityData
        /// raises the notification for it by hand after loading.
        /// </summary>
        public bool ShowStatusInput
        {
            get
            {
                if (Activity != null)
                {
                    if (Activity.OpportunityId != null)
                        return true;
                }

                return false;
            }
        }


        public Employee CurrentActivitySalesman
        {
            get => currentActivitySalesman;
            set
            {
                currentActivitySalesman = value;

                if (Activity != null && currentActivitySalesman != null)
                    Activity.CurrentOwnerId = currentActivitySalesman.id;

                // The first salesman chosen also becomes the next owner unless one was already
                // picked.
                if (NextActivitySalesman == null)
                    NextActivitySalesman = currentActivitySalesman;

                RaisePropertyChanged(nameof(CurrentActivitySalesman));
            }
        }

        public Employee NextActivitySalesman
        {
            get => nextActivitySalesman;
            set
            {
                nextActivitySalesman = value;

                if (Activity != null && nextActivitySalesman != null)
                    Activity.NextEmployeeId = nextActivitySalesman.id;

                RaisePropertyChanged(nameof(NextActivitySalesman));

            }
        }

        public bool LeftMessage
        {
            get => leftMessage;
            set
            {
                // Only a real change edits the comment text, so setting the same value twice does
                // not add the tag twice.
                if (leftMessage != value)
                    updateQuickComment(value, "(Left Message)");

                leftMessage = value;
                RaisePropertyChanged(nameof(LeftMessage));
            }
        }

        public bool NoAnswer
        {
            get => noAnswer;
            set
            {
                if (noAnswer != value)
                    updateQuickComment(value, "(No Answer)");

                noAnswer = value;
                RaisePropertyChanged(nameof(NoAnswer));
            }
        }

        public bool SentText
        {
            get => sentText;
            set
            {
                if (sentText != value)
                    updateQuickComment(value, "(Sent Text)");

                sentText = value;
                RaisePropertyChanged(nameof(SentText));
            }
        }

        public bool DayNumber
        {
            get => dayNumber;
            set
            {
                if (dayNumber != value)
                    updateQuickComment(value, "(Day Number)");

                dayNumber = value;
                RaisePropertyChanged(nameof(DayNumber));
            }
        }

        public bool EveningNumber
        {
            get => eveningNumber;
            set
            {
                if (eveningNumber != value)
                    updateQuickComment(value, "(Evening Number)");

                eveningNumber = value;
                RaisePropertyChanged(nameof(EveningNumber));
            }
        }

        /// <summary>
        /// Written through to Activity without a change notification.
        /// </summary>
        public bool NoShow
        {
            get => noShow;
            set
            {
                noShow = value;

                if (Activity != null)
                    Activity.NoShow = noShow;
            }
        }

        public bool BeBack
        {
            get => beBack;
            set
            {
                beBack = value;
            }
        }

        public bool CanEditHighPriority
        {
            get => canEditHighPriority;
            set
            {
                canEditHighPriority = value;
                RaisePropertyChanged(nameof(CanEditHighPriority));
            }
        }

        public bool CanViewHighPriority
        {
            get => canViewHighPriority;
            set
            {
                canViewHighPriority = value;
                RaisePropertyChanged(nameof(CanViewHighPriority));
            }
        }

        public bool CanAddRemoveSelfFromSalesteam
        {
            get => canAddRemoveSelfFromSalesteam;
            set
            {
                canAddRemoveSelfFromSalesteam = value;
                RaisePropertyChanged(nameof(CanAddRemoveSelfFromSalesteam));
            }
        }

        public bool CanBackDate { get => ActivityRules.CanBackDate(); }

        public bool CanCompleteAppointments
        {
            get => canCompleteAppointments;
            set
            {
                canCompleteAppointments = value;
                RaisePropertyChanged(nameof(CanCompleteAppointments));
            }
        }

        public bool CanAdminSalesTeam
        {
            get => canAdminSalesTeam;
            set
            {
                canAdminSalesTeam = value;
                RaisePropertyChanged(nameof(CanAdminSalesTeam));
            }
        }

        public bool CanReassignTask { get => ActivityRules.CanReassignTask(); }

        public bool CurrentActivityIsEnabled
        {
            get => currentActivityIsEnabled;
            set
            {
                currentActivityIsEnabled = value;
                RaisePropertyChanged(nameof(CurrentActivityIsEnabled));
            }
        }

        public bool CurrentActivityIsVisible
        {
            get => currentActivityIsVisible;
            set
            {
                currentActivityIsVisible = value;
                RaisePropertyChanged(nameof(CurrentActivityIsVisible));
            }
        }

        public string PageTitle { get => CompletingActivity ? "Complete Activity" : "Schedule Activity"; }

        public bool IsPhoneActivity { get; set; }

        public bool IsAppointmentActivity
        {
            get => isAppointmentActivity;
            set
            {
                isAppointmentActivity = value;
                RaisePropertyChanged(nameof(IsAppointmentActivity));
            }
        }

        public SmartCollection<string> CurrentActivityTypes { get; private set; }
        public SmartCollection<Employee> Employees { get; private set; }
        public SmartCollection<StatusItem> Status { get; private set; }
        public SmartCollection<WorkflowOutcome> WorkflowOutcomes { get; private set; }
        #endregion

        #region Constructors
        #endregion

        #region Interface Implementations / Overrides / Destructors
        /// <summary>
        /// initData decides the mode. An OrganizerItem, ActivityHistory or Activity carrying an id
        /// means an existing task is being completed. A ALNOVIACustomer means a new task is being
        /// scheduled for that customer. Anything else closes the page.
        /// </summary>
        public async override Task<bool> InitializeData(object initData)
        {
            // Permissions are read before the mode is decided, because InitPage may later override
            // CanCompleteAppointments.
            CheckPermissions();

            trimmedActivity = initData as OrganizerItem;
            activityHistory = initData as ActivityHistory;
            var checkInData = initData as Activity;

            if (trimmedActivity != null)
                activityId = trimmedActivity.id;
            if (activityHistory != null)
            {
                activityId = activityHistory.id;
                isTextTask = activityHistory.TaskTypeID == (long)TaskTypes.Text;
            }
            if (checkInData != null)
            {
                activityId = checkInData.Id;
                desklogVisitId = checkInData.DesklogVisitId;
                leftShowroom = checkInData.LeftShowroom;
            }


            if (activityId != null)
            {
                CompletingActivity = true;

                // GetActivityData is async void and is not awaited, so InitializeData returns true
                // while loading continues with IsLoadingData raised.
                GetActivityData();
            }
            else if (initData is ALNOVIACustomer)
            {
                CompletingActivity = false;
                // The Activity is created before the date properties are set, so their setters
                // have a record to copy into.
                Activity = new Activity
                {
                    NextEmployeeId = ClientService.CurrentUser.ImpersonatedUser.id,
                    NextDueDate = DateTime.Now + TimeSpan.FromDays(1),
                    CompletedDate = DateTime.Now
                };
                CompletedDate = DateTime.Now;
                NextDueDate = DateTime.Now + TimeSpan.FromDays(1);
                // Rounds down to the whole hour; at 14:37 the next due time becomes 14:00.
                NextDueTime = new TimeSpan(DateTime.Now.Hour, 0, 0);
                Customer = (initData as ALNOVIACustomer);

                // Customer is assigned first because InitManualTask filters outcomes by
                // Customer.OpportunityId.
                await InitManualTask();
            }
            else
            {
                // Init data that is neither a known activity form nor a customer closes the page.
                await NavigationService.PopPage();
            }


            return true;
        }

        public override Task<bool> ReturnData(object returnedData)
        {
            // Returning from the email page with an Email closes this page too, passing back the
            // organizer item when there is one.
            if (returnedData is Email)
            {
                if (trimmedActivity != null)
                    NavigationService.PopPage(trimmedActivity);
                else
                    NavigationService.PopPage();
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Releases the endpoints, models and collections, then clears them.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {

                    activityEndpoint?.Dispose();
                    workflowsEndpoint?.Dispose();
                    workflowOutcomesEndpoint?.Dispose();
                    statusEndpoint?.Dispose();
                    employeeEndpoint?.Dispose();
                    customerEndpoint?.Dispose();
                    Customer?.Dispose();
                    Activity?.Dispose();
                    CurrentActivitySalesman?.Dispose();
                    NextActivitySalesman?.Dispose();
                    NextActivity?.Dispose();
                    CurrentActivityTypes?.Dispose();
                    Employees?.Dispose();
                    Status?.Dispose();
                    WorkflowOutcomes?.Dispose();
                    
                    activityEndpoint = null;
                    workflowsEndpoint = null;
                    workflowOutcomesEndpoint = null;
                    statusEndpoint = null;
                    employeeEndpoint = null;
                    customerEndpoint = null;
                    // Clearing goes through the property setters, which raise change
                    // notifications. Activity is cleared before the salesmen and NextActivity, so
                    // their setters find no record to write into.
                    Customer = null;
                    Activity = null;
                    CurrentActivitySalesman = null;
                    NextActivitySalesman = null;
                    NextActivity = null;
                    CurrentActivityTypes = null;
                    Employees = null;
                    Status = null;
                    WorkflowOutcomes = null;
                    CancelButtonClickedCommand = null;
                    CompleteButtonClickedCommand = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        #region Public
        #endregion

        #region Helpers
        /// <summary>
        /// Replaces Activity with the server copy, then overwrites the completion fields with
        /// defaults for this session: completed now by the impersonated user, due one day later.
        /// </summary>
        private async void GetActivityData()
        {
            try
            {
                IsLoadingData = true;
                var response = await activityEndpoint.GetAsync(activityId);

                if (response != null && !response.RequestFailed)
                {
                    Activity = response.Result;
                    // InitPage reads Activity.Type, so it must run after the server copy is
                    // assigned.
                    InitPage();

                    Activity.CompletedDate = DateTime.Now;
                    Activity.CompletedById = ClientService.CurrentUser.ImpersonatedUser.id;
                    Activity.NextDueDate = DateTime.Now + TimeSpan.FromDays(1);
                    Activity.DesklogVisitId = desklogVisitId;
                    Activity.LeftShowroom = leftShowroom;

                    // Setting the time re-normalises NextDueDate to tomorrow at the current whole
                    // hour.
                    NextDueTime = new TimeSpan(DateTime.Now.Hour, 0, 0);
                    RaisePropertyChanged(nameof(ShowStatusInput));

                    // The order matters: the workflow outcome filter reads Customer.OpportunityId,
                    // and choosing an outcome writes Activity fields that earlier steps have
                    // already prepared.
                    await GetCustomerData();
                    await GetEmployeesData();
                    await GetStatusData();
                    await GetWorkflowOutcomesData();
                }
            }
            catch (Exception ex)
            {
                // Any load failure is logged and the page stays open with whatever data arrived.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), Constants.Logging.ExceptionMessages.PageInitException, true));
            }

            // Cleared on success and failure alike, because the catch does not return.
            IsLoadingData = false;
        }

        private void InitPage()
        {
            // Email-style types (SendEmail, WebUp, SendEmailLetter) turn the complete button into
            // "SEND EMAIL" and route it to the email page.
            IsEmail =
                 (Activity.Type == ActivityTypes.SendEmail) ||
                 (Activity.Type == ActivityTypes.WebUp) ||
                 (Activity.Type == ActivityTypes.SendEmailLetter);

            IsPhoneActivity = Activity.Type == ActivityTypes.PhoneCall;
            IsAppointmentActivity = Activity.Type == ActivityTypes.Appointment;

            // Overrides the permission result from CheckPermissions for every type other than
            // Appointment.
            if (!IsAppointmentActivity)
                CanCompleteAppointments = true; // allow it in the case of a phone call to complete an appointment
        }

        void CheckPermissions()
        {
            CanViewHighPriority = PermissionService.HavePermissionImpersonatedUser(Permissions.CanViewHighPriorityLabel);
            // High-priority editing is granted by the CanEditEmployee permission.
            CanEditHighPriority = PermissionService.HavePermissionImpersonatedUser(Permissions.CanEditEmployee);
            CanAddRemoveSelfFromSalesteam = PermissionService.HavePermissionImpersonatedUser(Permissions.CanAddToSelfToSalesTeam);
            CanCompleteAppointments = PermissionService.HavePermissionImpersonatedUser(Permissions.CanCompleteAppointment);
            CanAdminSalesTeam = PermissionService.HavePermissionImpersonatedUser(Permissions.Administration);


            // Access and visibility depend on the flags above, so they must be configured after
            // them.
            ConfigPageAccess();
            ConfigPageVisability();
        }

        void ConfigPageAccess()
        {
            // The current-activity owner is editable for users who can add themselves to a sales
            // team or who have Administration.
            CurrentActivityIsEnabled = CanAddRemoveSelfFromSalesteam || CanAdminSalesTeam;
        }

        void ConfigPageVisability()
        {
            CurrentActivityIsVisible = true;
        }

        /// <summary>
        /// Completion mode needs the customer for email checks, outcome filtering and logging.
        /// </summary>
        private async Task GetCustomerData()
        {
            var response = await customerEndpoint.GetAsync(Activity.CustomerId);

            if (response != null)
                Customer = response.Result;
        }

        async Task GetEmployeesData()
        {
            var response = await employeeEndpoint.GetAsync();

            if (response != null && !response.RequestFailed && response.Results != null)
            {
                // Employees are listed by last name; Reset replaces the contents of the bound
                // collection.
                Employees.Reset(response.Results.OrderBy(x => x.LastName));

                // Completion mode preselects the activity's current owner, which through its
                // setter also seeds the next owner. Schedule mode preselects the signed-in user as
                // the next owner.
                if (CompletingActivity)
                    CurrentActivitySalesman = Employees.FirstOrDefault(x => x.id == Activity.CurrentOwnerId);
                else
                    NextActivitySalesman = Employees.FirstOrDefault(x => x.id == ClientService.CurrentUser.CurrentUserId);
            }
        }

        async Task GetStatusData()
        {
            var response = await statusEndpoint.GetAsync();

            if (response != null && !response.RequestFailed)
            {
                Status.Reset(response.Results);
                // Links the loaded status list to the activity by its StatusId; no match leaves
                // StatusItem null.
                Activity.StatusItem = Status.FirstOrDefault(x => x.Id == Activity.StatusId);
            }
        }

        async Task GetWorkflowOutcomesData()
        {
            // Outcomes are looked up for the workflow step that created the activity being
            // completed.
            var query = new WorkflowOutcomesQuery { workflowActivityId = activity.CreateTaskId };
            var response = await workflowOutcomesEndpoint.GetAsync(query);

            if (response != null && response.Results != null && !response.RequestFailed)
            {
                // Customers without an opportunity are not offered any appointment-type outcome;
                // in both cases outcomes are active only and ordered by SortOrder.
                if (Customer.OpportunityId != null)
                    WorkflowOutcomes.Reset(response.Results.Where(x => x.IsActive).OrderBy(x => x.SortOrder));
                else
                    WorkflowOutcomes.Reset(response.Results.Where(x => x.IsActive &&
                                                                        x.ActivityType != ActivityTypes.Appointment &&
                                                                        x.ActivityType != ActivityTypes.ConfirmAppointment &&
                                                                        x.ActivityType != ActivityTypes.DeliveryAppointment &&
                                                                        x.ActivityType != ActivityTypes.MiscellaneousAppointment &&
                                                                        x.ActivityType != ActivityTypes.AppraisalAppointment &&
                                                                        x.ActivityType != ActivityTypes.ServiceAppointment)
                                                                        .OrderBy(x => x.SortOrder));

                // An outcome matching the activity's existing StatusId wins; otherwise the default
                // outcome is used, then the first in the list. An empty list leaves NextActivity
                // null.
                if (Activity.StatusId != null)
                    NextActivity = WorkflowOutcomes.FirstOrDefault(x => x.id == Activity.StatusId);

                if (NextActivity == null)
                {
                    NextActivity = WorkflowOutcomes.FirstOrDefault(x => x.IsDefault);

                    if (NextActivity == null)
                        NextActivity = WorkflowOutcomes.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Adds or removes a bracketed tag in the user comments. Enabling prepends it, so "(No
        /// Answer)" and "call back" becomes "(No Answer)call back". Disabling removes every
        /// occurrence of the tag.
        /// </summary>
        void updateQuickComment(bool enabled, string comment)
        {
            if (Activity != null)
            {
                if (enabled)
                    Activity.UserComments = comment + Activity.UserComments;
                else
                    Activity.UserComments = Activity.UserComments.Replace(comment, "");
            }
        }

        /// <summary>
        /// Cancel only leaves the page; nothing is saved.
        /// </summary>
        private async void CancelButtonClicked()
        {
            await NavigationService.PopPage();
        }

        /// <summary>
        /// Chooses among three paths: the email page, completion followed by the texting page, or
        /// complete/schedule followed by navigation. Any exception is logged and clears the loading
        /// state.
        /// </summary>
        private async void CompleteButtonClicked()
        {
            try
            {
                if (IsEmail)
                {
                    // When the customer has email data, an address marked DoNotEmail stops the
                    // flow with an alert before the email page opens.
                    if (Customer?.EmailAddress?.Any() == true)
                    {
                        foreach (var emailAddress in Customer.EmailAddresses)
                        {
                            if (emailAddress.DoNotEmail)
                            {
                                await CoreMethods.DisplayAlert("Cannot Email", "This email has been marked\nDo Not Email", "OK");
                                return;
                            }
                        }
                    }

                    //show email dialog
                    await NavigationService.PushPage(Activity.ResolvePageModel<SendEmailPageModel, Activity>());
                }
                else if (isTextTask)
                {
                    // Text tasks are always completed here, whichever mode flag is set.
                    IsLoadingData = true;
                    var success = await CompleteActivity();

                    IsLoadingData = false;

                    if (success)
                    {

                        TextingPageModel.InitArgs args = new TextingPageModel.InitArgs();
                        args.CustomerId = activity.CustomerId;
                        // The page is popped before the texting page is pushed, so the texting
                        // page replaces this one on the stack.
                        await NavigationService.PopPage(trimmedActivity);
                        await NavigationService.PushPage(args.ResolvePageModel<TextingPageModel, TextingPageModel.InitArgs>());
                    }

                }
                else
                {
                    IsLoadingData = true;
                    var success = false;

                    // The mode flag set in InitializeData decides whether an update or a new post
                    // is sent.
                    if (CompletingActivity)
                        success = await CompleteActivity();
                    else
                        success = await ScheduleActivity();

                    IsLoadingData = false;

                    if (success)
                    {
                        //if the customer left the showroom, take them back to Customer
                        //search
                        if (Activity.LeftShowroom == true)
                        {
                            // A customer who has left the showroom is announced through
                            // MessagingCenter and the app returns home instead of to the previous
                            // page. The casts assume Customer.Id and OpportunityId are present.
                            Xamarin.Forms.MessagingCenter.Send(new ShowroomStatusMessage((long)Customer.Id, (int)Customer.OpportunityId, ShowroomStatusMessage.StatusTypes.Left), "ShowroomStatusMessage");
                            await NavigationService.GoToHome();
                        }
                        else
                        {

                            // Returns to the caller, passing the organizer item when the page was
                            // opened from one.
                            await NavigationService.PopPage(trimmedActivity);

                        }
                    }

                    IsLoadingData = false;
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside CompleteActivity, whose own errors are caught
                // inside it and reported only as false.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "complete the activity"), true));
                IsLoadingData = false;
            }

        }

        /// <summary>
        /// Returns true only when validation passes and the server returns a result. A null result
        /// is turned into an exception that the catch logs, so the method still returns false.
        /// </summary>
        async Task<bool> CompleteActivity()
        {
            bool success = false;
            try
            {
                if (await ValidateInputs())
                {
                    // Copies the property value so the due date carries the chosen time of day.
                    Activity.NextDueDate = NextDueDate;

                    var response = await activityEndpoint.PutAsync(activity);
                    success = response.Result != null;
                    if (!success)
                    {
                        throw new Exception("The activity could not be completed due to an unknown exception.");
                    }

                    // Records a completed event, and also a created event when the chosen next
                    // outcome maps to Appointment.
                    Logger.LogEvent(ActivityLoggingInfo.CreateAmplitudeEvent(Customer, Activity?.OpportunityId, null, Activity, ActivityLoggingInfo.EventTypes.Completed));
                    if(Activity.NextActivityType == ActivityTypes.Appointment)
                        Logger.LogEvent(ActivityLoggingInfo.CreateAmplitudeEvent(Customer, Activity?.OpportunityId, null, Activity, ActivityLoggingInfo.EventTypes.Created));
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "complete the activity"), true));
            }
            return success;
        }

        async Task<bool> ScheduleActivity()
        {
            // Builds a new open manual task from the chosen outcome, the next owner and the
            // comments and priority entered on the working Activity.
            var activityToSchedule = new Activity();
            activityToSchedule.DueDate = NextDueDate;
            activityToSchedule.UserComments = Activity.NextUserComments;
            activityToSchedule.CurrentOwnerId = NextActivitySalesman.id;
            activityToSchedule.HighPriority = Activity.NextHighPriority;
            // Id 0 and null completion fields mark a new, uncompleted record for PostAsync.
            activityToSchedule.Id = 0;
            activityToSchedule.CreateTaskId = (int)NextActivity.id;
            activityToSchedule.Name = NextActivity.Name;
            activityToSchedule.Status = ActivityStatus.Open;
            activityToSchedule.StatusId = NextActivity.id.HasValue ? (int)NextActivity.id : (int?)null;
            activityToSchedule.CompletedDate = null;
            activityToSchedule.CompletedById = null;
            // Nullable ids are narrowed to int, so a missing opportunity or customer id is posted
            // as null.
            activityToSchedule.OpportunityId = Customer.OpportunityId.HasValue ? (int)Customer.OpportunityId : (int?)null;
            activityToSchedule.CustomerId = Customer.Id.HasValue ? (int)Customer.Id : (int?)null;
            activityToSchedule.ActiveDate = DateTime.Now;
            activityToSchedule.CompanyId = ClientService.CurrentUser.ImpersonatedCompany.ChildId;
            activityToSchedule.Type = NextActivity.ActivityType;
            activityToSchedule.IsManualTask = true;
            var response = await activityEndpoint.PostAsync(activityToSchedule);

            // Any non-null result counts as success; a created event is logged only for
            // appointment-type tasks.
            if (response != null && response.Result != null)
            {
                if (activityToSchedule.Type == ActivityTypes.Appointment)
                    Logger.LogEvent(ActivityLoggingInfo.CreateAmplitudeEvent(Customer, activityToSchedule?.OpportunityId, null, activityToSchedule, ActivityLoggingInfo.EventTypes.Created));
                return true;
            }
            else
                return false;
        }

        ActivityTypes WorkflowOutcomeToActivityType(WorkflowOutcome workflowOutcome)
        {
            // The match is on the outcome's name, ignoring case: "appointment" maps to
            // Appointment, but "Confirm Appointment" maps to Unknown.
            if (workflowOutcome != null && workflowOutcome.Name?.Equals("Appointment", StringComparison.OrdinalIgnoreCase) == true)
                return ActivityTypes.Appointment;

            return ActivityTypes.Unknown;
        }

        /// <summary>
        /// Collects every missing field into one message and shows a single alert, instead of
        /// stopping at the first gap.
        /// </summary>
        async Task<bool> ValidateInputs()
        {
            bool inputValid = true;
            var missingFieldMsg = "Please complete the following fields:\n";

            if (Activity == null)
                return false;

            // Ids of zero or less count as missing.
            if (Activity.CompletedById <= 0)
            {
                missingFieldMsg += " -Completed By\n";
                inputValid = false;
            }

            // MinValue is treated the same as no date.
            if (Activity.CompletedDate == null || Activity.CompletedDate == DateTime.MinValue)
            {
                missingFieldMsg += " -Completion Date\n";
                inputValid = false;
            }

            if (Activity.StatusId <= 0)
            {
                missingFieldMsg += " -Next Activity Type\n";
                inputValid = false;
            }

            if (Activity.NextEmployeeId == null || Activity.NextEmployeeId <= 0)
            {
                missingFieldMsg += " -Next Assigned To\n";
                inputValid = false;
            }

            if (Activity.NextDueDate == null || Activity.NextDueDate == DateTime.MinValue)
            {
                missingFieldMsg += " -Next Due Date\n";
                inputValid = false;
            }

            // The alert is awaited, so the caller continues only after the user dismisses it.
            if (inputValid == false)
            {
                await CoreMethods.DisplayAlert("Missing Information", missingFieldMsg, "OK");
            }

            return inputValid;
        }

        /// <summary>
        /// Schedule mode loads employees and outcomes only when a workflow named "Default" exists;
        /// otherwise both lists stay empty.
        /// </summary>
        private async Task InitManualTask()
        {
            Workflows defaultWorkflow = await LoadDefaultWorkflow();
            if (defaultWorkflow != null)
            {
                await GetEmployeesData();
                await LoadDefaultActivies(defaultWorkflow);
            }
        }

        async Task<Workflows> LoadDefaultWorkflow()
        {
            var response = await workflowsEndpoint.GetAsync();

            if (response != null && !response.RequestFailed && response.Results != null)
            {
                // The match is exact and case-sensitive; the first workflow named "Default" is
                // used.
                return response.Results.FirstOrDefault(x => x.Name == "Default");
            }

            return null;
        }

        /// <summary>
        /// Loads the default workflow's outcomes with the same opportunity filter as completion
        /// mode.
        /// </summary>
        async Task LoadDefaultActivies(Workflows defaultWorkflow)
        {
            var response = await workflowActivitiesEndpoint.GetAsync(defaultWorkflow.Id);

            if (response != null && !response.RequestFailed && response.Results != null)
            {
                if (Customer.OpportunityId != null)
                    WorkflowOutcomes.Reset(response.Results.Where(x => x.IsActive).OrderBy(x => x.SortOrder));
                else
                    WorkflowOutcomes.Reset(response.Results.Where(x => x.IsActive &&
                                                                        x.ActivityType != ActivityTypes.Appointment &&
                                                                        x.ActivityType != ActivityTypes.ConfirmAppointment &&
                                                                        x.ActivityType != ActivityTypes.DeliveryAppointment &&
                                                                        x.ActivityType != ActivityTypes.MiscellaneousAppointment &&
                                                                        x.ActivityType != ActivityTypes.AppraisalAppointment &&
                                                                        x.ActivityType != ActivityTypes.ServiceAppointment)
                                                                        .OrderBy(x => x.SortOrder));

                // A new task has no status yet, so the choice falls back to the default outcome
                // and then to the first in the list; choosing one sets the due date and the next
                // type.
                if (NextActivity == null)
                {
                    NextActivity = WorkflowOutcomes.FirstOrDefault(x => x.IsDefault);

                    if (NextActivity == null)
                        NextActivity = WorkflowOutcomes.FirstOrDefault();
                }
            }
        }
        #endregion
        #endregion
    }

}
