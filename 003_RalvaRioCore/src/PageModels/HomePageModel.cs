/*
 * View model for the home screen shown after login. InitializeData checks permissions and awaits
 * the primary list: My Day appointments for premium clients, otherwise organizer activities. It
 * then starts LoadSecondaryData on a background task, without awaiting it, to load the
 * salesperson, showroom and organizer data and to open a SignalR hub connection for the OnPoint
 * queue. Once connected, a 20-second timer keeps the connection alive until the page disappears.
 * Because loads finish on background threads, every change to a bound property or collection is
 * marshalled through Device.BeginInvokeOnMainThread, and flag fields stop the same load or queue
 * update from overlapping itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using Xamarin.Forms;
using RalvaRio.Util.PageModels;
using System.Diagnostics.CodeAnalysis;
using FreshMvvm;
using System.Linq.Expressions;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models;
using RalvaRio.Core.DataProviders;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Services;
using RalvaRio.Core.Rules;
using RalvaRio.Util;
using RalvaRio.Util.Models.Logging;
using Microsoft.AspNet.SignalR.Client;
using Plugin.Media.Abstractions;
using RalvaRio.Core.PageComponents;
using Rg.Plugins.Popup.Pages;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Home Page Model: The main screen of the app after user logs in
    /// </summary>
    public class HomePageModel
        : DataAwarePageModel
    {
        #region Properties

        #region Private Fields

        /// <summary>
        /// Header text for the queue section; IsConnectedOrConnecting overwrites it with the
        /// connected or disconnected label on each poll.
        /// </summary>
        private string _queuePositionHeaderLabelText = "OnPoint Position";

        #endregion
        #region Logic

        /// <summary>
        /// Created on the first ConnectToSignalR call, and only for users with OnPoint, so it stays
        /// null for everyone else; the poll timer reads its State, and that timer starts only after
        /// the connection exists.
        /// </summary>
        private HubConnection _connection;
        /// <summary>
        /// Proxy for the "OnPointHub" hub, created with the connection; it invokes "Activate" and
        /// "notifyClients" and receives "updateView".
        /// </summary>
        private IHubProxy _proxy;

        /// <summary>
        /// Payload sent to the hub's "Activate" and "notifyClients" methods; this class only ever
        /// fills in GroupName, taken from AppGlobalData.Current_SignalR_Group.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public class ConnectionModel
        {
            public int CompanyId { get; set; }
            public int? DeptId { get; set; }
            public int? UserId { get; set; }
            public string GroupName { get; set; }
            public string ConnectionId { get; set; }
            public string ApplicationName { get; set; }
        }

        /// <summary>
        /// The organizer's activity-type ids (OrganizerItem.ActivityTypeId): the activity kinds' own
        /// values where one matches, and the kinds the activity enum lacks after them.
        /// </summary>
        static class ActivityTypes
        {
            /// <summary>
            /// By C# enum numbering, TEXT is WebUp + 1, INTERNAL_EMAIL is WebUp + 2 and MASS_EMAIL
            /// is WebUp + 3; the organizer filters cast these to long to compare with
            /// ActivityTypeId.
            /// </summary>
            public enum Type { APPOINTMENT = Models.ActivityTypes.Appointment, PHONE_CALL = Models.ActivityTypes.PhoneCall, EMAIL = Models.ActivityTypes.SendEmail, TEXT = Models.ActivityTypes.WebUp + 1, INTERNAL_EMAIL, MASS_EMAIL }
        }

        /// <summary>
        /// Set by the first poll that finds the connection Connected; later Connected polls return
        /// early from the getter, while the first one falls through to the final check, which also
        /// gives true.
        /// </summary>
        public bool HasActivated;
        /// <summary>
        /// Read by the poll timer. Besides answering, it updates the header text: Connected
        /// restores the normal label and Disconnected shows the disconnect label. Any state other
        /// than Disconnected counts as true, so Connecting and Reconnecting stop the timer from
        /// calling Start again.
        /// </summary>
        public bool IsConnectedOrConnecting
        {
            get
            {
                if(_connection.State == ConnectionState.Connected)
                {
                    // assume we are connected at this point
                    // therefore initial on point position did not set properly 
                    QueuePositionHeaderLabelText = "OnPoint Position";
                    if (!HasActivated)
                        HasActivated = true;
                    else
                        return true;
                }

                // should not normally hit this, but needed just in case
                if (_connection.State == ConnectionState.Disconnected)
                {
                    QueuePositionHeaderLabelText = "OnPoint DISCONNECT";
                }

                return _connection.State != ConnectionState.Disconnected;
            }
        }

        bool updateQueue;
        public bool UpdateQueue
        {
            // Always false for users without OnPoint, whatever was stored.
            get { return updateQueue && HasOnPoint; }
            set
            {
                this.updateQueue = value;
                // OnPointEnabled is derived from UpdateQueue, so its notification is raised here
                // too.
                RaisePropertyChanged("UpdateQueue");
                RaisePropertyChanged(() => OnPointEnabled);
            }
        }

        /// <summary>
        /// True only for OnPoint users while no queue update is flagged; LoadSalesPerson clears the
        /// flag when it finishes.
        /// </summary>
        public bool OnPointEnabled
        {
            get { return HasOnPoint && !UpdateQueue; }
        }

        /// <summary>
        /// Whether the salesperson is in the queue as far as the screen knows. LoadSalesPerson sets
        /// it from QueuePosition, and the add and remove calls put it back when they fail.
        /// </summary>
        bool connected;
        public bool Connected
        {
            get { return connected; }
            set
            {
                connected = value;
                RaisePropertyChanged("Connected");
            }
        }

        /// <summary>
        /// Each command property is assigned once in the constructor; only the two comments-image
        /// commands raise a change notification when set.
        /// </summary>
        public ICommand LoadAppointmentsCommand { get; set; }

        public ICommand LoadOrganizerCommand { get; set; }

        public ICommand AppointmentButtonClickedCommand { get; set; }

        public ICommand WorkingButtonClickedCommand { get; set; }

        public ICommand MyDayClickedCommand { get; set; }

        public ICommand OrganizerClickedCommand { get; set; }

        public ICommand AddCustomerClickedCommand { get; set; }

        public ICommand OrganizerAllClickedCommand { get; set; }

        public ICommand OrganizerTextClickedCommand { get; set; }

        public ICommand OrganizerAppointmentsClickedCommand { get; set; }

        public ICommand OrganizerPhoneClickedCommand { get; set; }

        public ICommand OrganizerEmailClickedCommand { get; set; }

        public ICommand OnPointSwitchClickedCommand { get; set; }

        public ICommand LeadSwitchClickedCommand { get; set; }

		/// <summary>
		/// Both comments-image commands run CommentsImageClicked, which chooses the popup's model
		/// by the runtime type of the tapped item.
		/// </summary>
		ICommand appointmentCommentsImageClickCommand;
		public ICommand AppointmentCommentsImageClickCommand
		{
			get { return appointmentCommentsImageClickCommand; }
			set
			{
				appointmentCommentsImageClickCommand = value;
				RaisePropertyChanged(() => AppointmentCommentsImageClickCommand);
			}
		}

		ICommand showroomCommentsImageClickCommand;
		public ICommand ShowroomCommentsImageClickCommand
		{
			get { return showroomCommentsImageClickCommand; }
			set
			{
				showroomCommentsImageClickCommand = value;
				RaisePropertyChanged(() => ShowroomCommentsImageClickCommand);
			}
		}

		/// <summary>
		/// Get-only and created in the constructor, so never null; loaders replace the contents
		/// with Reset rather than swapping the instance, and bindings keep the same collection.
		/// </summary>
		public SmartCollection<MyDayAppointment> Appointments
        {
            get;
        }

        public SmartCollection<MyDayShowroom> WorkingAppointments
        {
            get;
        }

        /// <summary>
        /// Filtered copy of OrganizerActivities, rebuilt by the Organizer*Clicked methods.
        /// </summary>
        public SmartCollection<OrganizerItem> VisibleOrganizerActivities
        {
            get;
        }

        /// <summary>
        /// Full organizer list for the StartDate–EndDate range; ReverseInit removes an item by id
        /// when a completed activity comes back.
        /// </summary>
        public SmartCollection<OrganizerItem> OrganizerActivities
        {
            get; set;
        }

        public SearchCustomerPageModel SearchCustomer
        {
            get; set;
        }


        #region Lead Acceptance
        /// <summary>
        /// A GET on this endpoint reads the current lead-acceptance setting in CheckLeadAcceptance.
        /// </summary>
        private IEndpointService<LeadToggle> LeadAcceptanceEndpoint;
        /// <summary>
        /// A GET on this endpoint is what LeadSwitchClicked sends.
        /// </summary>
        private IEndpointService<LeadToggle> LeadAcceptanceToggleEndpoint;


        /// <summary>
        /// Set by the ShowroomStatusMessage subscription; ReverseInit consumes it once to refresh
        /// appointments.
        /// </summary>
        private bool refreshOnReturn = false;

        /// <summary>
        /// isOnPointUpdating and isOnPointResetting make OnPointSwitchClicked return early while an
        /// update is in progress; both are cleared in its finally block.
        /// </summary>
        private bool isOnPointUpdating;
        private bool isOnPointResetting;
        /// <summary>
        /// The next two flags make a second LoadSalesPerson or LoadDeskLog call return at once
        /// while one is already running.
        /// </summary>
        private bool isLoadingSalesPerson;
        private bool isLoadingDesklog;
        /// <summary>
        /// Set when the view disappears and cleared when it appears; the poll timer stops at its
        /// next tick while it is set.
        /// </summary>
        private bool endConnection;

        /// <summary>
        /// LeadSwitchClicked does nothing until this is true, so a switch event arriving while
        /// CheckLeadAcceptance is still fetching the setting sends no toggle request.
        /// </summary>
        bool leadsInit = false;

        /// <summary>
        /// Evaluated through UserRules on every read; it gates the hub connection and the queue
        /// properties.
        /// </summary>
        public bool HasOnPoint
        {
            get { return UserRules.HasOnPoint(); }
        }

        /// <summary>
        /// Shown only to users without OnPoint whose impersonated user has the InternetLeadsRead
        /// permission.
        /// </summary>
        public bool ShowNewLeads
        {
            get { return (!HasOnPoint && PermissionService.HavePermissionImpersonatedUser(Permissions.InternetLeadsRead)); }
        }

        bool canAcceptLeads;
        public bool CanAcceptLeads
        {
            get { return canAcceptLeads; }
            set
            {
                canAcceptLeads = value;
                RaisePropertyChanged("CanAcceptLeads");
            }
        }
        #endregion

        public string QueuePositionHeaderLabelText
        {
            get
            {
                return _queuePositionHeaderLabelText;
            }
            set
            {
                _queuePositionHeaderLabelText = value;
                RaisePropertyChanged("QueuePositionHeaderLabelText");
            }
        }

        private SalesPerson salesPerson;
        public SalesPerson SalesPerson
        {
            get
            {
                return salesPerson;
            }
            set
            {
                salesPerson = value;
                RaisePropertyChanged("SalesPerson");
                // IsSalesmanHeaderEnabled depends on this value, so its notification is raised
                // too.
                RaisePropertyChanged(() => IsSalesmanHeaderEnabled);
            }
        }

        /// <summary>
        /// True once a salesperson has been loaded, so the header stays disabled until then.
        /// </summary>
        public bool IsSalesmanHeaderEnabled
        {
            get
            {
                if (SalesPerson != null)
                    return true;
                else 
                    return false;
            }
        }

        private bool appointmentsSelected;
        public bool AppointmentsSelected
        {
            get
            {
                return appointmentsSelected;
            }
            set
            {
                appointmentsSelected = value;
                RaisePropertyChanged("AppointmentsSelected");
                // WorkingSelected is the negation of this flag, so both notifications are raised.
                RaisePropertyChanged("WorkingSelected");
            }
        }

        /// <summary>
        /// The three loading flags are set on the main thread by the matching loaders and drive the
        /// busy indicators.
        /// </summary>
        private bool loadingAppointments;
        public bool LoadingAppointments
        {
            get
            {
                return loadingAppointments;
            }
            set
            {
                loadingAppointments = value;
                RaisePropertyChanged("LoadingAppointments");
            }
        }

        private bool loadingShowroom;
        public bool LoadingShowroom
        {
            get
            {
                return loadingShowroom;
            }
            set
            {
                loadingShowroom = value;
                RaisePropertyChanged("LoadingShowroom");
            }
        }

        private bool loadingOrganizer;
        public bool LoadingOrganizer
        {
            get
            {
                return loadingOrganizer;
            }
            set
            {
                loadingOrganizer = value;
                RaisePropertyChanged("LoadingOrganizer");
            }
        }

        public bool WorkingSelected
        {
            get
            {
                return !appointmentsSelected;
            }
        }

        MyDayAppointment selectedAppointment;
        /// <summary>
        /// Selecting an appointment with an ID opens its customer journey. Re-setting the same
        /// value does nothing. Setting null while one is selected opens the journey of the
        /// previously selected appointment. For example, selecting A and then setting null pushes
        /// the journey for A and then stores null. The push is not awaited, and the new value is
        /// stored after it is started.
        /// </summary>
        public MyDayAppointment SelectedAppointment
        {
            get
            {
                return selectedAppointment;
            }
            set
            {
                if (value == selectedAppointment)
                    return;
                else if (value == null && selectedAppointment != null)
                {
                    if (selectedAppointment.ID != null)
                    {
                        NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>
                            (new CustomerJourneyPageModel.InitArgs
                            {
                                CustomerId = selectedAppointment.ID,
                                Referrer = CustomerJourneyPageModel.ReferrerTypes.Appointments
                            }));
                    }
                }
                else if (value != null)
                {
                    if (value.ID != null)
                    {
                        NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>
                            (new CustomerJourneyPageModel.InitArgs
                            {
                                CustomerId = value.ID,
                                Referrer = CustomerJourneyPageModel.ReferrerTypes.Appointments
                            }));
                    }
                }

                selectedAppointment = value;
            }
        }

        /// <summary>
        /// The getter always returns 0 and the setter ignores its value, so a binding that writes
        /// an index and reads it back gets 0.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                RaisePropertyChanged("SelectedIndex");
            }
            get
            {
                return 0;
            }
        }

        OrganizerItem selectedActivity;
        /// <summary>
        /// The activity is stored first and CompleteActivityPageModel is opened only when
        /// ActivityRules.CanEdit allows it; picking the current activity again is ignored, so it
        /// opens no second page.
        /// </summary>
        public OrganizerItem SelectedActivity
        {
            get
            {
                return selectedActivity;
            }
            set
            {
                if (value == selectedActivity)
                    return;
                selectedActivity = value;
                if (ActivityRules.CanEdit(selectedActivity))
                {
                    NavigationService.PushPage(PageModelHelper.ResolvePageModel<CompleteActivityPageModel, OrganizerItem>
                        (selectedActivity));
                }
            }
        }

        bool appointmentsVisible;
        public bool AppointmentsVisible
        {
            get
            {
                return appointmentsVisible;
            }
            set
            {
                appointmentsVisible = value;
                RaisePropertyChanged("AppointmentsVisible");
                // OrganizerVisible is the negation of this flag, so both notifications are raised.
                RaisePropertyChanged("OrganizerVisible");
            }
        }

        bool canViewOrganizer;
        public bool CanViewOrganizer
        {
            get
            {
                return canViewOrganizer;
            }
            set
            {
                canViewOrganizer = value;
                RaisePropertyChanged("CanViewOrganizer");
                RaisePropertyChanged("CanViewOnlyOrganizerOrAppointments");
                RaisePropertyChanged("CanViewOrganizerOrAppointments");
                RaisePropertyChanged("CanNotViewOrganizerOrAppointments");
            }
        }

        /// <summary>
        /// Setting this also sets AppointmentsVisible, so a user without My Day starts on the
        /// organizer view.
        /// </summary>
        bool canViewMyDay;
        public bool CanViewMyDay
        {
            get
            {
                return canViewMyDay;
            }
            set
            {
                canViewMyDay = value;
                AppointmentsVisible = value;
                RaisePropertyChanged("CanViewMyDay");
                RaisePropertyChanged("CanViewOnlyOrganizerOrAppointments");
                RaisePropertyChanged("CanViewOrganizerOrAppointments");
                RaisePropertyChanged("CanNotViewOrganizerOrAppointments");
            }
        }

        /// <summary>
        /// True only when both the organizer and My Day may be viewed.
        /// </summary>
        public bool CanViewOnlyOrganizerOrAppointments
        {
            get
            {
                return CanViewOrganizer && CanViewMyDay;
            }
        }

        public bool CanViewOrganizerOrAppointments
        {
            get
            {
                return CanViewOrganizer || CanViewMyDay;
            }
        }

        public bool CanNotViewOrganizerOrAppointments
        {
            get
            {
                return !CanViewOrganizerOrAppointments;
            }
        }

        /// <summary>
        /// The view shows either the appointments or the organizer, never both.
        /// </summary>
        public bool OrganizerVisible
        {
            get
            {
                return !AppointmentsVisible;
            }
        }

        /// <summary>
        /// The organizer date range; both ends start at today, so the first LoadOrganizer asks for
        /// a single day. The setters notify only on a real change.
        /// </summary>
        DateTime startDate = DateTime.Today;
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                if (value != startDate)
                {
                    startDate = value;
                    RaisePropertyChanged("StartDate");
                }
            }
        }

        DateTime endDate = DateTime.Today;
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                if (value != endDate)
                {
                    endDate = value;
                    RaisePropertyChanged("EndDate");
                }
            }
        }


        /// <summary>
        /// Null until the first organizer filter runs, so before that every Organizer*Visible flag
        /// is false, because null does not equal "". Afterwards it holds "" for All, or "text",
        /// "appointment", "phone" or "email".
        /// </summary>
        string selectedOrganizerList;

        public bool OrganizerAllVisible
        {
            get
            {
                return selectedOrganizerList == "";
            }
        }

        public bool OrganizerTextVisible
        {
            get
            {
                return selectedOrganizerList == "text";
            }
        }

        public bool OrganizerAppointmentsVisible
        {
            get
            {
                return selectedOrganizerList == "appointment";
            }
        }

        public bool OrganizerPhoneVisible
        {
            get
            {
                return selectedOrganizerList == "phone";
            }
        }

        public bool OrganizerEmailsVisible
        {
            get
            {
                return selectedOrganizerList == "email";
            }
        }

        public bool CanAddCustomer
        {
            get
            {
                return CustomerRules.CanAdd();
            }
        }

        public string NoResultsText
        {
            get
            {
                return CustomerRules.NoSearchResultsText();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the collections before the commands that use them, wires each command to its
        /// handler, creates the two lead-acceptance endpoints and subscribes to showroom status
        /// messages.
        /// </summary>
        public HomePageModel()
        {
            AppointmentsSelected = true;
            Appointments = new SmartCollection<MyDayAppointment>();
            WorkingAppointments = new SmartCollection<MyDayShowroom>();
            VisibleOrganizerActivities = new SmartCollection<OrganizerItem>();
            OrganizerActivities = new SmartCollection<OrganizerItem>();
            SearchCustomer = new SearchCustomerPageModel();

            LoadAppointmentsCommand = new Command(RefreshAppointments);
            LoadOrganizerCommand = new Command(RefreshOrganizer);
            AppointmentButtonClickedCommand = new Command(AppointmentButtonClicked);
            WorkingButtonClickedCommand = new Command(WorkingButtonClicked);
            MyDayClickedCommand = new Command(MyDayClicked);
            OrganizerClickedCommand = new Command(OrganizerClicked);
            AddCustomerClickedCommand = new Command(AddCustomerClicked);
            OrganizerAllClickedCommand = new Command(OrganizerAllClicked);
            OrganizerTextClickedCommand = new Command(OrganizerTextClicked);
            OrganizerAppointmentsClickedCommand = new Command(OrganizerAppointmentsClicked);
            OrganizerPhoneClickedCommand = new Command(OrganizerPhoneClicked);
            OrganizerEmailClickedCommand = new Command(OrganizerEmailsClicked);
            OnPointSwitchClickedCommand = new Command(OnPointSwitchClicked);
            LeadSwitchClickedCommand = new Command(LeadSwitchClicked);
            AppointmentCommentsImageClickCommand = new Command<object>(CommentsImageClicked);
            ShowroomCommentsImageClickCommand = new Command<object>(CommentsImageClicked);

            LeadAcceptanceEndpoint = ClientService.AppEndpoint<LeadToggle>("Employee/LeadAcceptance");
            LeadAcceptanceToggleEndpoint = ClientService.AppEndpoint<LeadToggle>("Employee/LeadAcceptance/Toggle");

            // The message only sets a flag; the actual refresh runs in ReverseInit when this page
            // becomes current again.
            MessagingCenter.Subscribe<ShowroomStatusMessage>(this, "ShowroomStatusMessage", (result) =>
            {
                refreshOnReturn = true;
            });
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// FreshMvvm calls this with the data a pushed page returns. A returned OrganizerItem is
        /// removed by id from both organizer lists. The primary data is then reloaded, which also
        /// starts a new background secondary load and hub connect, and appointments are refreshed
        /// once if a showroom message arrived in the meantime.
        /// </summary>
        public override async void ReverseInit(object returnedData)
        {
            if (returnedData as OrganizerItem != null)
            {
                IsLoadingData = true;
                var itemToRemove = returnedData as OrganizerItem;
                OrganizerActivities.Remove(OrganizerActivities.FirstOrDefault(i => i.id == itemToRemove.id));
                VisibleOrganizerActivities.Remove(VisibleOrganizerActivities.FirstOrDefault(i => i.id == itemToRemove.id));
                IsLoadingData = false;
            }

			await LoadPrimaryData();

			if (refreshOnReturn)
			{
				RefreshAppointments();
				refreshOnReturn = false;
			}
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Clearing this lets a poll timer keep running; a timer that already stopped is
            // restarted here once polling has begun.
            endConnection = false;
            if (IsPolling)
                PollConnectionToSignalR();
        }

        /// <summary>
        /// Setting endConnection lets the poll timer stop at its next tick, up to 20 seconds later.
        /// The Stop call sits in a try whose empty catch swallows any exception, including the one
        /// thrown when no connection was ever created.
        /// </summary>
        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            endConnection = true;

            try
            {
                _connection.Stop();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Organizer access comes from a permission and My Day access from the premium flag; the
        /// CanViewMyDay setter also picks the starting view.
        /// </summary>
        private void CheckPermissions()
        {
            CanViewOrganizer = PermissionService.HavePermissionImpersonatedUser(Permissions.OrganizerRead);
            CanViewMyDay = ClientService.HasPremium;
            AppointmentsVisible = CanViewMyDay;
        }

        #endregion

        #region DataAwarePageModel Overriden Methods

        /// <summary>
        /// Order matters: the collections are cleared and permissions checked before the awaited
        /// primary load, and lead acceptance, password expiry and the premium view event follow it.
        /// The secondary data may still be loading when this returns true.
        /// </summary>
        public async override Task<bool> InitializeData(object initData)
        {

            Appointments.Clear();
            OrganizerActivities.Clear();
            CheckPermissions();

            await LoadPrimaryData();

            await CheckLeadAcceptance();

            await CheckPasswordExpired();

            if (ClientService.HasPremium)
                Logger.LogEvent(CustomEventLoggingInfo.CreateAmplitudeEvent(Constants.Logging.AmplitudeEvents.ViewAppointments, true));

			return await Task.FromResult(true);
        }

        async Task LoadPrimaryData()
        {
            // isRefreshing is false here, so the first load shows no refresh indicator.
            if (ClientService.HasPremium)
            {
                await LoadAppointments(isRefreshing: false);
            }
            else
            {
                await LoadOrganizer();
            }

#pragma warning disable CS4014 // LoadSecondaryData must finish in background thread
            // Not awaited: the secondary load runs on the thread pool, so each UI update inside it
            // is marshalled to the main thread.
            Task.Run(async () => { await LoadSecondaryData(); });
#pragma warning restore CS4014
        }

        /// <summary>
        /// Premium clients turn on the showroom and organizer indicators, load the salesperson,
        /// then the showroom, the organizer and the hub connection in sequence. A showroom failure
        /// is logged and does not stop the later steps. Other clients load only the salesperson and
        /// connect.
        /// </summary>
        async Task LoadSecondaryData()
        {
            if (ClientService.HasPremium)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingShowroom = true;
                    LoadingOrganizer = true;
                });

                await LoadSalesPerson();

                try
                {
                    await LoadShowroom();
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the showroom data")));
                    Device.BeginInvokeOnMainThread(() => { LoadingShowroom = false; });
                }

                await LoadOrganizer();

                // False because the salesperson was just loaded above.
                await ConnectToSignalR(false);
            }
            else
            {
                await LoadSalesPerson();
                await ConnectToSignalR(false);
            }
        }

        /// <summary>
        /// leadsInit is false only while the current setting is fetched; a null response or result
        /// leaves CanAcceptLeads unchanged.
        /// </summary>
        private async Task CheckLeadAcceptance()
        {
            leadsInit = false;
            if (ShowNewLeads)
            {
                var defaultResponse = await LeadAcceptanceEndpoint.GetAsync();
                if(defaultResponse != null && defaultResponse.Result != null)
                    CanAcceptLeads = defaultResponse.Result.AcceptLeads; 

            }
            leadsInit = true; // this just makes it so the disable is not dependant on its present state
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// IsPolling becomes true on the first poll start and is never cleared here. After that,
        /// ConnectToSignalR skips attaching handlers and ViewIsAppearing restarts the timer.
        /// pollTimerRunning keeps a second timer from starting while one is alive.
        /// </summary>
        private bool IsPolling;
        private bool pollTimerRunning;

        // Sync the appointments and then showroom appointments with server.
        private void RefreshAppointments()
        {
            RefreshAppointments(true);
        }

        /// <summary>
        /// Both loads start at once and are awaited together; Task.WhenAll rethrows a failure from
        /// either, and it is logged here. Passing true for isRefreshing shows the appointments
        /// refresh indicator.
        /// </summary>
        private async void RefreshAppointments(bool requiresCurrent)
        {
			try
			{
				Task loadAppointments = LoadAppointments(requiresCurrent, true);

				Task loadShowroom = LoadShowroom(requiresCurrent);

				await Task.WhenAll(loadAppointments, loadShowroom);
			}
			catch(Exception ex)
			{
				LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "refresh appointments")));
			}
		}

        private async void RefreshOrganizer()
        {
            await LoadOrganizer();
        }

        /// <summary>
        /// Every 20 seconds, while the view is shown, a tick that finds the connection Disconnected
        /// calls ConnectToSignalR without awaiting it, and a successful reconnect then reloads the
        /// salesperson. Returning false once endConnection is set ends Device.StartTimer and frees
        /// the guard so a later appearance can start a new timer.
        /// </summary>
        private void PollConnectionToSignalR()
        {
            // polling function called during check in to re-establish server connection if it drops
            if (pollTimerRunning) return;
            IsPolling = true;
            pollTimerRunning = true;

            Device.StartTimer(TimeSpan.FromSeconds(20), () =>
            {
                if (!endConnection)
                {
                    if (!IsConnectedOrConnecting)
                        ConnectToSignalR();
                    return true;
                }
                else
                {
                    pollTimerRunning = false;
                    return false;
                }
            });
        }


        /// <summary>
        /// Returns at once for users without OnPoint. It builds the connection the first time and
        /// skips any connection already connected or connecting. Start failures are swallowed, and
        /// the state check afterwards decides whether to activate. The reconnect and "updateView"
        /// handlers are attached only before polling starts, and the first call to reach the end
        /// starts it.
        /// </summary>
        public async Task ConnectToSignalR(bool loadSalesPerson = true)
        {
            if (!HasOnPoint)
                return;

            if (_connection == null)
            {
                _connection = new HubConnection(AppGlobalData.Current_SignalR_URL);
                _proxy = _connection.CreateHubProxy("OnPointHub");
            }

            if (_connection.State == ConnectionState.Connected || _connection.State == ConnectionState.Connecting)
                return;
            try
            {
                await _connection.Start();
            }
            catch (Exception)
            {
            }

            if (!IsPolling)
            {
                _connection.Reconnected += OnReconnect;
                _proxy.On("updateView", OnUpdateView);
            }

            // Activation sends the group name to the hub; its failure is swallowed too. The
            // salesperson reload that follows is not awaited.
            if (_connection.State == ConnectionState.Connected)
            {
                // This is called when initial connection is made, establishes basic connection stuff and also
                // used to update salesperson data upon first connecting to server
                ConnectionModel Connection = new ConnectionModel();
                Connection.GroupName = AppGlobalData.Current_SignalR_Group;

                try
                {
                    await _proxy.Invoke("Activate", Connection);
                }
                catch (Exception)
                {
                }

                // Home page calls this after logging in and loads salesperson to show on point props otherwise login load negates it
                if (loadSalesPerson)
                    LoadSalesPerson();
            }

            if (!IsPolling)
                PollConnectionToSignalR();
        }



        // If dropped, initial connect to server and load data upon connection again
        async void OnReconnect()
        {
            await LoadSalesPerson();
        }

        // notificationClients call from server-side type that prompts refresh to all again clients here
        async void OnUpdateView()
        {
            await LoadSalesPerson();
        }


        /// <summary>
        /// Skips if a load is already running. It fetches the current user's salesperson with
        /// photos, then on the main thread stores it, starts the desk-log load and sets Connected
        /// from QueuePosition. A null result is thrown and logged. The finally block always clears
        /// UpdateQueue and the guard.
        /// </summary>
        private async Task LoadSalesPerson()
        {

            if (isLoadingSalesPerson)
                return;

            try
            {
                isLoadingSalesPerson = true;

                String url = new CacheableSalesPersonQuery
                {
                    Id = ClientService.CurrentUser.CurrentUserId,
                    IncludePhotos = true
                }.BuildUrl();
                SalesPerson result = await DataService.GetObjectAsync<SalesPerson>(url, true);

                if (result != null)
                {
                    // Also called from the background loads and the hub's events, so the bound
                    // properties are set on the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SalesPerson = result;
                        LoadDeskLog();

                        // The else belongs to the inner if, so a null QueuePosition leaves
                        // Connected as it was; "NOT AVAILABLE" gives false and any other value,
                        // such as "3", gives true.
                        if (SalesPerson.QueuePosition != null)
                            if (!SalesPerson.QueuePosition.Equals("NOT AVAILABLE"))
                                Connected = true;
                            else Connected = false;
                    });
                }
                else
                {
                    throw new Exception("The sales person info could not be retrieved due to an unknown exception.");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the salesperson information")));
            }
            finally
            {
                Device.BeginInvokeOnMainThread(() => { UpdateQueue = false; });
                isLoadingSalesPerson = false;
            }
        }

        /// <summary>
        /// Runs only after a salesperson exists and writes the statistics into that same object; a
        /// call made while one is running returns immediately.
        /// </summary>
        private async Task LoadDeskLog()
        {

            if (isLoadingDesklog)
                return;
            if (SalesPerson != null)
            {
                isLoadingDesklog = true;
                DesklogStatistics result = await DataService.GetObjectAsync<DesklogStatistics>("DesklogStatistics");
                if (result != null)
                {
                    SalesPerson.SetDesklogStats(result);
                }
            }
            isLoadingDesklog = false;
        }

        private async Task LoadAppointments(bool requiresCurrent = true, bool isRefreshing = false)
        {
            if (Appointments != null)
            {
                // The indicator follows isRefreshing: false for the initial load, true for a
                // refresh, and it is cleared once the list is replaced.
                Device.BeginInvokeOnMainThread(() => { LoadingAppointments = isRefreshing; });
                String url = new MyDayAppointmentsQuery().BuildUrl();
                List<MyDayAppointment> response = await DataService.GetListAsync<MyDayAppointment>(url, requiresCurrent: requiresCurrent);

                Device.BeginInvokeOnMainThread(() =>
                {
                    Appointments.Reset(response);
                    
                    LoadingAppointments = false;
                });
            }
        }

        /// <summary>
        /// Always shows the showroom indicator and clears it after the list is replaced on the main
        /// thread; a failure propagates to the caller, which logs it.
        /// </summary>
        private async Task LoadShowroom(bool requiresCurrent = true)
        {
            if (WorkingAppointments != null)
            {
                Device.BeginInvokeOnMainThread(() => { LoadingShowroom = true; });
                String url = new MyDayShowroomQuery().BuildUrl();
                List<MyDayShowroom> response = await DataService.GetListAsync<MyDayShowroom>(url, requiresCurrent: requiresCurrent);

                Device.BeginInvokeOnMainThread(() =>
                {
                    WorkingAppointments.Reset(response);
                    LoadingShowroom = false;
                });
            }
        }

        private async Task LoadOrganizer()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingOrganizer = true;
                });

                List<OrganizerItem> response;

                // When the range is reversed, no request is made and the list keeps its old
                // contents; the first load, which runs before the pickers are bound, asks for
                // today, the date that both show.
                if (StartDate <= EndDate)
                {
                    OrganizerQuery query = new OrganizerQuery(StartDate, EndDate);
                    response = await DataService.GetListAsync<OrganizerItem>(query.BuildUrl());

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        OrganizerActivities.Reset(response);
                        // Replacing the list also resets the filter to All, so a reload shows
                        // every activity again.
                        OrganizerAllClicked();
                    });
                }
                
            }
            catch(Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the organizer data")));
            }
            finally
            {
                // Cleared whether the load succeeded, failed or was skipped because of a reversed
                // range.
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingOrganizer = false;
                });
            }
        }

        /// <summary>
        /// Routes an updated cached result by its runtime type to the matching collection on the
        /// main thread; organizer results also reset the filter to All, and other types are
        /// ignored.
        /// </summary>
        protected override void CachedObjectUpdated(Object result)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (result is List<MyDayAppointment> && Appointments != null)
                {
                    Appointments.Reset(result as List<MyDayAppointment>);
                }
                else if (result is List<MyDayShowroom> && WorkingAppointments != null)
                {
                    WorkingAppointments.Reset(result as List<MyDayShowroom>);
                }
                else if (result is List<OrganizerItem> && OrganizerActivities != null)
                {
                    OrganizerActivities.Reset(result as List<OrganizerItem>);
                    OrganizerAllClicked();
                }
            });
        }

        private void WorkingButtonClicked()
        {
            AppointmentsSelected = false;

        }

        private void AppointmentButtonClicked()
        {
            AppointmentsSelected = true;
        }

        private void MyDayClicked()
        {
            AppointmentsVisible = true;
        }

        private void OrganizerClicked()
        {
            AppointmentsVisible = false;
        }

        /// <summary>
        /// The server-side state (iConnected) comes from QueuePosition. Nothing happens if
        /// Connected already matches it. Otherwise a salesperson in the queue is removed and one
        /// outside it is added. For example, "NOT AVAILABLE" with Connected true leads to an add.
        /// Other hub clients are then told to refresh. With no salesperson loaded yet, reading
        /// QueuePosition throws, and the catch logs it.
        /// </summary>
        private async void OnPointSwitchClicked()
        {
            // These flags prevent multiple messages, clicks, etc.
            try
            {
                if (isOnPointUpdating)
                    return;
                if (isOnPointResetting)
                    return;
                var iConnected = SalesPerson.QueuePosition != null && !SalesPerson.QueuePosition.Equals("NOT AVAILABLE");
                if (Connected == iConnected)
                    return;

                isOnPointUpdating = true;
                if (iConnected)
                    await RemoveSalesPersonFromQueue();
                else
                    await AddSalesPersonToQueue();

                

                // Notify other clients connected that the queue is updated.
                if (_connection.State == ConnectionState.Connected)
                {
                    ConnectionModel Connection = new ConnectionModel();
                    Connection.GroupName = AppGlobalData.Current_SignalR_Group;
                    await _proxy.Invoke("notifyClients", Connection);
                } 
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the sales person queue position")));
            }
            finally
            {
                isOnPointResetting = false;
                isOnPointUpdating = false;
            }
        }

        /// <summary>
        /// Does nothing until CheckLeadAcceptance has finished; after that each call sends a GET to
        /// the toggle endpoint.
        /// </summary>
        private async void LeadSwitchClicked()
        {

            if (leadsInit)
            {
                var defaultResponse = await LeadAcceptanceToggleEndpoint.GetAsync();
                if(defaultResponse != null)
                {
                    var result = defaultResponse.Result;
                }
            }
        }

        /// <summary>
        /// Posts the current department, user and company as available today. On a non-null result
        /// the salesperson is reloaded, which sets Connected from the new queue position. On
        /// failure Connected goes back to false and the resetting flag is raised until
        /// OnPointSwitchClicked's finally block clears it.
        /// </summary>
        private async Task AddSalesPersonToQueue()
        {
            bool success = false;
            try
            {
                OnPoint model = new OnPoint()
                {
                    departmentId = AppGlobalData.Current_DepartmentID,
                    userId = ClientService.CurrentUser.CurrentUserId,
                    companyId = ClientService.CurrentUser.CurrentCompanyId,
                    isAvailable = true,
                    location = "NorsaLin",
                    enteredDate = DateTime.Today
                };

                var result = await DataService.PostAsync(ClientService.OnPointUrl + "AddUserToQueue", model);

                if (result != null)
                {
                    await LoadSalesPerson();
                    success = true;
                }
                else
                {
                    throw new Exception("The sales person could not be added to the queue due to an unknown exception.");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "add the sales person to the queue")));
            }
            finally
            {
                // Revert toggle on error.
                if (!success)
                {
                    Connected = false;
                    isOnPointResetting = true;
                }
            }
        }

        /// <summary>
        /// On a true result the queue position is set locally to "NOT AVAILABLE" without fetching
        /// again. A false result is thrown and logged, and then Connected goes back to true with
        /// the resetting flag raised.
        /// </summary>
        private async Task RemoveSalesPersonFromQueue()
        {
            bool success = false;
            try
            {

                OnPoint onPoint = new OnPoint()
                {
                    departmentId = AppGlobalData.Current_DepartmentID,
                    userId = ClientService.CurrentUser.CurrentUserId,
                    companyId = ClientService.CurrentUser.CurrentCompanyId,
                    location = "NorsaLin"
                };
                bool result = await DataService.PostAsync<bool, OnPoint>(ClientService.OnPointUrl + "RemoveUserFromQueue", onPoint);

                if (result)
                {
                    SalesPerson.QueuePosition = "NOT AVAILABLE";
                    RaisePropertyChanged("SalesPerson.QueuePosition");
                    success = true;
                }
                else
                {
                    throw new Exception("The sales person could not be removed from the queue due to an unknown exception.");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove the sales person from the queue")));
            }
            finally
            {
                // Revert toggle on error.
                if (!success)
                {
                    Connected = true;
                    isOnPointResetting = true;

                }

            }
        }

        /// <summary>
        /// Pushes a newly resolved search page model instead of reusing the SearchCustomer
        /// instance.
        /// </summary>
        private async void AddCustomerClicked()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SearchCustomerPageModel>());
        }

        /// <summary>
        /// Each filter first returns when either list is null, since OrganizerActivities has a
        /// public setter. It then rebuilds the visible list from the full list and records the
        /// chosen filter.
        /// </summary>
        private void OrganizerAllClicked()
        {
            if (VisibleOrganizerActivities == null || OrganizerActivities == null)
                return;
            VisibleOrganizerActivities.Reset(OrganizerActivities);
            selectedOrganizerList = "";
            UpdateSelectedOrganizerList();
        }

        private void OrganizerTextClicked()
        {
            if (VisibleOrganizerActivities == null || OrganizerActivities == null)
                return;
            VisibleOrganizerActivities.Reset(OrganizerActivities.Where(x => x.ActivityTypeId == (long)ActivityTypes.Type.TEXT));
            selectedOrganizerList = "text";
            UpdateSelectedOrganizerList();
        }

        private void OrganizerAppointmentsClicked()
        {
            if (VisibleOrganizerActivities == null || OrganizerActivities == null)
                return;
            VisibleOrganizerActivities.Reset(OrganizerActivities.Where(x => x.ActivityTypeId == (long)ActivityTypes.Type.APPOINTMENT));
            selectedOrganizerList = "appointment";
            UpdateSelectedOrganizerList();
        }

        private void OrganizerPhoneClicked()
        {
            if (VisibleOrganizerActivities == null || OrganizerActivities == null)
                return;
            VisibleOrganizerActivities.Reset(OrganizerActivities.Where(x => x.ActivityTypeId == (long)ActivityTypes.Type.PHONE_CALL));
            selectedOrganizerList = "phone";
            UpdateSelectedOrganizerList();
        }

        private void OrganizerEmailsClicked()
        {
            if (VisibleOrganizerActivities == null || OrganizerActivities == null)
                return;
            // The email tab groups three activity types: plain, internal and mass email.
            VisibleOrganizerActivities.Reset(OrganizerActivities.Where(x => x.ActivityTypeId == (long)ActivityTypes.Type.EMAIL ||
            x.ActivityTypeId == (long)ActivityTypes.Type.INTERNAL_EMAIL || x.ActivityTypeId == (long)ActivityTypes.Type.MASS_EMAIL));
            selectedOrganizerList = "email";
            UpdateSelectedOrganizerList();
        }

        /// <summary>
        /// Raises all five flags, because switching filters turns one flag off and another on.
        /// </summary>
        private void UpdateSelectedOrganizerList()
        {
            RaisePropertyChanged("OrganizerAllVisible");
            RaisePropertyChanged("OrganizerTextVisible");
            RaisePropertyChanged("OrganizerAppointmentsVisible");
            RaisePropertyChanged("OrganizerPhoneVisible");
            RaisePropertyChanged("OrganizerEmailsVisible");
        }

		/// <summary>
		/// Items of any other type open nothing.
		/// </summary>
		private async void CommentsImageClicked(Object item)
		{
			if (item is MyDayAppointment)
			{
				MyDayAppointment appointment = item as MyDayAppointment;
				var popup = new CommentsPopup()
				{
					BindingContext = new CommentsPopupPageModel(appointment),
				};

				await NavigationService.PushPopUpPage(popup);
			}
			else if (item is MyDayShowroom)
			{
				MyDayShowroom showroom = item as MyDayShowroom;
				var popup = new CommentsPopup()
				{
					BindingContext = new CommentsPopupPageModel(showroom),
				};
				await NavigationService.PushPopUpPage(popup);
			}
		}

        /// <summary>
        /// Runs last in InitializeData; an expired password opens the change-password popup with
        /// its model already initialised with null.
        /// </summary>
        async Task CheckPasswordExpired()
        {
            if (ClientService.CurrentUser.PasswordExpired)
            {
                ChangePasswordPopupPage pwdPopup = new ChangePasswordPopupPage();
                var pchangePasswordModel = new ChangePasswordPopupPageModel();
                pchangePasswordModel.Init(null);
                pwdPopup.BindingContext = pchangePasswordModel;
                await NavigationService.PushPopUpPage(pwdPopup);
            }

        }

        #endregion
    }
    #endregion
}
