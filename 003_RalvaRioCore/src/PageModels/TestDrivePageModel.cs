/*
 * Runs one test drive for a customer's opportunity and records it as a route with distance, time
 * and speed. Picking a sought vehicle from the opportunity's list starts the drive. Geolocator
 * position changes, including Android background batches replayed from a service message, go
 * through UpdatePosition, which filters them and adds them to driveSummary and the map route.
 * Completing the drive takes a final fix, saves the summary with a put, then marks the
 * opportunity's sales steps. Register/Unregister and Subscribe/Unsubscribe attach and detach the
 * locator events and messaging subscriptions as the page lifecycle moves, using the flags below to
 * avoid doing it twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Position = Plugin.Geolocator.Abstractions.Position;
using RalvaRio.Controls.Models;
using static RalvaRio.Util.Helpers.Constants.Services;

namespace RalvaRio.Core.PageModels
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class TestDrivePageModel : CustomerJourneyStepPageModel
    {
        private ICommand completeTestDriveCmd;
        private ICommand sucessBtnCmd;
        private ICommand searchInventoryCmd;
        private ICommand viewVehicleCommand;

        /// <summary>
        /// Created in the constructor for the "TestDrive" and "Prospects" endpoints, and disposed
        /// and nulled in Dispose.
        /// </summary>
        private IEndpointService<TestDriveSummary> testDriveEndpoint;
        private IEndpointService<Prospect> prospectEndpoint;

        /// <summary>
        /// Comes from InitArgs. Its id is used to query the opportunity, and StartTestDrive refuses
        /// to run unless it has an OpportunityId.
        /// </summary>
        private ALNOVIACustomer customer;
        /// <summary>
        /// Filled by LoadCustomerLot from the opportunity query. It is separate from loggingOppty,
        /// which comes from InitArgs. CompleteTestDrive reads its CustomerId, so saving needs the
        /// lot load to have finished.
        /// </summary>
        private Opportunity opportunity;
        private Opportunity loggingOppty;
        /// <summary>
        /// Set true when a drive starts and false after a successful save or a failed first fix. It
        /// blocks a second start and gates the Android background-service handoff in OnAppEvent.
        /// </summary>
        private bool testDriveIsActive;

        private bool savingRoute;
        /// <summary>
        /// Last position accepted into the route. Each distance is measured from it, and it is
        /// cleared only in Dispose.
        /// </summary>
        private Position previousPosition;
        private Position startingPosition;

        /// <summary>
        /// CrossGeolocator.Current from InitializeData onward, and null before that and after
        /// ReleaseLocator. AttachLocatorEvents, DetachLocatorEvents, Unregister and the background
        /// replay loop all check it for null.
        /// </summary>
        private IGeolocator locator;
        /// <summary>
        /// Null until StartTestDrive creates it, and UpdatePosition ignores every position while it
        /// is null.
        /// </summary>
        private TestDriveSummary driveSummary;
        /// <summary>
        /// Distance in meters from the map center that the car must pass before the map recenters.
        /// InitializeData sets it to 200.
        /// </summary>
        private double recenterMapRadius;
        /// <summary>
        /// Set by Unregister when the locator was listening, so the next Register resumes
        /// listening. Dispose clears it after its own Unregister call.
        /// </summary>
        private bool restartLocationServices;
        /// <summary>
        /// Together with isRegistered, this makes Subscribe and Register return early when called
        /// again before the matching Unsubscribe or Unregister.
        /// </summary>
        private bool isSubscribed;
        private bool isRegistered;

        #region - Properties -

        public ICommand CompleteTestDriveCmd
        {
            get => completeTestDriveCmd;
            set
            {
                completeTestDriveCmd = value;
                RaisePropertyChanged(() => CompleteTestDriveCmd);
            }
        }
        public ICommand SuccessBtnCmd
        {
            get => sucessBtnCmd;
            set
            {
                sucessBtnCmd = value;
                RaisePropertyChanged(() => SuccessBtnCmd);
            }
        }
        public ICommand SearchInventoryCmd
        {
            get => searchInventoryCmd;
            set
            {
                searchInventoryCmd = value;
                RaisePropertyChanged(() => SearchInventoryCmd);
            }
        }
        public ICommand ViewVehicleCommand
        {
            get => viewVehicleCommand;
            set
            {
                viewVehicleCommand = value;
                RaisePropertyChanged(() => ViewVehicleCommand);
            }
        }

        // Step Logging Info
        protected override ALNOVIACustomer LoggingCustomer => customer;
        protected override long? LoggingOpptyId => opportunity?.id;
        protected override Opportunity LoggingOppty => loggingOppty;
        protected override Constants.CustomerJourney.Steps Step => Constants.CustomerJourney.Steps.TestDriveProspect;

        public AutoRaiseProperty<MapSpan> MapCenter { get; set; }
        public AutoRaiseProperty<bool> MapIsVisible { get; set; }
        public AutoRaiseProperty<bool> PickVehicleLayout { get; set; }
        public AutoRaiseProperty<bool> TestDriveLayout { get; set; }
        public AutoRaiseProperty<bool> CompleteRouteBtnVisible { get; set; }
        public AutoRaiseProperty<bool> SavingRouteBtnVisible { get; set; }
        public AutoRaiseProperty<bool> SuccessBtnVisible { get; set; }
        public AutoRaiseProperty<bool> SummaryVisible { get; set; }
        public AutoRaiseProperty<string> TestDriveStatus { get; set; }
        public AutoRaiseProperty<string> TotalDistanceSum { get; set; }
        public AutoRaiseProperty<string> TotalTimeSum { get; set; }
        public AutoRaiseProperty<bool> LocationMessageVisible { get; set; }
        public AutoRaiseProperty<bool> ShowVehicleList { get; set; }
        public AutoRaiseProperty<MapRouteListener> MapRouteListener { get; set; }
        public AutoRaiseProperty<SmartCollection<SoughtVehicle>> MyLotVehicles { get; set; }
        public AutoRaiseProperty<bool> RefreshingListLabel { get; set; }
        public AutoRaiseProperty<string> DriveLog { get; set; }
        public AutoRaiseProperty<bool> DriveLogVisible { get; set; }

        SoughtVehicle selectedVehicle;

        /// <summary>
        /// Setting a non-null vehicle starts the test drive. Setting null, as the failure path and
        /// Dispose do, only raises the change.
        /// </summary>
        public SoughtVehicle SelectedVehicle
        {
            get => selectedVehicle;
            set
            {
                selectedVehicle = value;
                this.RaisePropertyChanged(nameof(SelectedVehicle));
                if (value != null)
                {
                    StartTestDrive();
                }
            }
        }

        #endregion

        #region - Constructors -

        public TestDrivePageModel()
        {
            testDriveEndpoint = ClientService.AppEndpoint<TestDriveSummary>("TestDrive");
            prospectEndpoint = ClientService.AppEndpoint<Prospect>("Prospects");

            ViewVehicleCommand = new ExtendedCommand(ViewVehicleClicked);
        }

        /// <summary>
        /// Unregister runs first so that a listening locator is stopped before ReleaseLocator drops
        /// it. restartLocationServices is then cleared, because Unregister may have just set it.
        /// Setting SelectedVehicle to null last does not start a drive.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    Unregister();
                    restartLocationServices = false;
                    CompleteTestDriveCmd = null;
                    SuccessBtnCmd = null;
                    SearchInventoryCmd = null;

                    testDriveEndpoint?.Dispose();
                    testDriveEndpoint = null;
                    prospectEndpoint?.Dispose();
                    prospectEndpoint = null;

                    customer?.Dispose();
                    customer = null;
                    loggingOppty?.Dispose();
                    loggingOppty = null;
                    opportunity?.Dispose();
                    opportunity = null;

                    previousPosition = null;
                    startingPosition = null;

                    ReleaseLocator();

                    driveSummary = null;

                    MapCenter = null;
                    MapRouteListener?.Dispose();
                    MapRouteListener = null;

                    MyLotVehicles?.Dispose();
                    MyLotVehicles = null;

                    SelectedVehicle = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region - Register/Unregister -
        
        /// <summary>
        /// AttachLocatorEvents does nothing while locator is null, so a Register call before
        /// InitializeData only sets the flag. After an Unregister that stopped a listening locator,
        /// Register reattaches the handlers and starts listening again.
        /// </summary>
        protected override void Register()
        {
            if (isRegistered)
            {
                return;
            }

            isRegistered = true;

            base.Register();

            AttachLocatorEvents();

            if (restartLocationServices)
            {
                StartLocationServices();
            }
        }

        protected override void Subscribe()
        {
            if (isSubscribed)
            {
                return;
            }

            isSubscribed = true;

            base.Subscribe();

            AttachSubscriptions();
        }

        /// <summary>
        /// Detaching first keeps a repeated attach from leaving two subscriptions for this
        /// subscriber.
        /// </summary>
        private void AttachSubscriptions()
        {
            DetachSubscriptions();
            MessagingCenter.Subscribe<AppEventMessage>(this, "AppEvent", OnAppEvent);
            MessagingCenter.Subscribe<GeolocatorMessage>(this, "GeolocatorMessage", OnGeolocatorMessage);
        }

        /// <summary>
        /// Does nothing unless the app state is Initialized. In that case isSubscribed stays true
        /// and both messages stay subscribed.
        /// </summary>
        protected override void Unsubscribe()
        {
            if (ServiceHelper.AppService.AppState != AppStates.Initialized)
            {
                return;
            }

            isSubscribed = false;

            DetachSubscriptions();

            base.Unsubscribe();
        }

        private void DetachSubscriptions()
        {
            MessagingCenter.Unsubscribe<AppEventMessage>(this, "AppEvent");
            MessagingCenter.Unsubscribe<GeolocatorMessage>(this, "GeolocatorMessage");
        }

        /// <summary>
        /// Has the same Initialized guard as Unsubscribe. When it passes, the locator is stopped
        /// synchronously and its events are detached, but the reference is kept so that Register
        /// can reattach.
        /// </summary>
        protected override void Unregister()
        {
            if (ServiceHelper.AppService.AppState != AppStates.Initialized)
            {
                return;
            }

            isRegistered = false;

            base.Unregister();

            // make sure we release the locator

            if (locator == null)
            {
                return;
            }

            if (locator.IsListening)
            {
                restartLocationServices = true;
            }

            // The async stop is run on the thread pool and blocked on with Wait, so this method
            // returns only after listening has stopped.
            Task.Run(async () => await locator.StopListeningAsync()).Wait();

            DetachLocatorEvents();
        }

        #endregion

        #region - Message Handlers -

        /// <summary>
        /// Android only. While the test drive page is on top and a drive is active, an Unregistered
        /// event detaches the foreground handlers and asks the callback to start the geolocator
        /// service. A Registered event asks it to stop the service. FinalizeApp releases the
        /// locator whatever page is showing.
        /// </summary>
        private void OnAppEvent(AppEventMessage message)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                if (ServiceHelper.NavigationService.TopMostPage == typeof(Pages.TestDrivePage))
                {
                    if (testDriveIsActive && message.AppEvent == AppEventMessage.EventTypes.Unregistered)
                    {
                        DetachLocatorEvents();
                        message.Callback(Commands.StartGeolocatorService);
                    }
                    else if (testDriveIsActive && message.AppEvent == AppEventMessage.EventTypes.Registered)
                    {
                        message.Callback(Commands.StopGeolocatorService);
                    }
                }
                
                if (message.AppEvent == AppEventMessage.EventTypes.FinalizeApp)
                {
                    ReleaseLocator();
                }
            }
        } 
        
        /// <summary>
        /// Android only. The service hands back its collected positions, which are replayed through
        /// UpdatePosition. The foreground handlers detached in OnAppEvent are reattached only after
        /// the replay finishes.
        /// </summary>
        private void OnGeolocatorMessage(GeolocatorMessage message)
        {
            if (Device.RuntimePlatform == Device.Android && message.Command == GeolocatorMessage.CommandTypes.ServicePluginCommand)
            {
                ProcessBackgroundUpdates(message.PositionUpdates, () =>
                {
                    AttachLocatorEvents();
                });
            }
        }

        #endregion

        #region - Locator Event Handling -

        /// <summary>
        /// Detaching before attaching keeps each handler subscribed at most once, even when
        /// Register and the background replay both call this.
        /// </summary>
        private void AttachLocatorEvents()
        {
            if (locator == null)
            {
                return;
            }

            DetachLocatorEvents();

            locator.PositionChanged += Locator_PositionChanged;
            locator.PositionError += Locator_PositionError;
        }

        private void DetachLocatorEvents()
        {
            if (locator == null)
            {
                return;
            }

            locator.PositionChanged -= Locator_PositionChanged;
            locator.PositionError -= Locator_PositionError;
        }

        private void ReleaseLocator()
        {
            DetachLocatorEvents();

            locator = null;
        }
        
        /// <summary>
        /// Shared timeout for each GetPositionAsync call in this class: the initial fix, the start
        /// fix and the end fix.
        /// </summary>
        private static TimeSpan getPositionTimeout = TimeSpan.FromSeconds(15);

        #endregion

        /// <summary>
        /// The lot is reloaded on each appearance, which also refreshes the list after returning
        /// from the inventory search.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs args)
        {
            base.ViewIsAppearing(sender, args);

            LoadCustomerLot();
        }

        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public Opportunity Opportunity { get; set; }
        }

        /// <summary>
        /// Any initData that is not InitArgs pops the page. Each path returns true, and exceptions
        /// are only logged. The two locator handlers are attached directly here rather than through
        /// AttachLocatorEvents. The initial fix is queued on the main thread and only centers the
        /// map, so a failure there is logged and leaves the page in the vehicle-picker state.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            try
            {
                var initArgs = initData as InitArgs;
                if (initArgs == null)
                {
                    await NavigationService.PopPage();
                    return true;
                }
                customer = initArgs.Customer;
                loggingOppty = initArgs.Opportunity;

                MyLotVehicles.Value = new SmartCollection<SoughtVehicle>();

                DriveLogVisible.Value = false;

                CompleteTestDriveCmd = new ExtendedCommand(CompleteTestDrive);
                SuccessBtnCmd = new ExtendedCommand(GotBack);
                SearchInventoryCmd = new ExtendedCommand(SearchInventory);

                CompleteRouteBtnVisible.Value = true;
                SummaryVisible.Value = false;
                MapIsVisible.Value = false;
                TestDriveLayout.Value = false;
                PickVehicleLayout.Value = true;
                LocationMessageVisible.Value = true;

                MapRouteListener.Value = new MapRouteListener();

                // Meters. UpdatePosition recenters the map once the car is more than this far from
                // the current center.
                recenterMapRadius = 200;

                locator = CrossGeolocator.Current;
                // The geolocator plugin reads this as meters. UpdatePosition applies its own
                // stricter accuracy filter on top.
                locator.DesiredAccuracy = 20;

                locator.PositionError += Locator_PositionError;

                // get the initial location
                ThreadHelper.InvokeOnMainThread(async () =>
                {
                    try
                    {
                        var position = await locator.GetPositionAsync(getPositionTimeout);

                        MapCenter.Value = MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude), Distance.FromMeters(500));

                        startingPosition = position;
                    }
                    catch (Exception e)
                    {
                        LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(), nameof(InitializeData)),  string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "set the location on the map")));
                    }
                }, 100);

                locator.PositionChanged += Locator_PositionChanged;

                SelectVehicle();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(),nameof(InitializeData)),  Constants.Logging.ExceptionMessages.PageInitException));
            }

            return true;
        }

        public void SelectVehicle()
        {
            TestDriveLayout.Value = false;
            PickVehicleLayout.Value = true;
        }

        /// <summary>
        /// The active flag is set before the first fix arrives, so further selections are ignored
        /// while the drive starts. The OpportunityId guard also means the ternary in the summary
        /// initializer always takes the Value branch. The map and listening start only once a fix
        /// arrives. If that fails, the page goes back to the picker and SelectedVehicle is cleared
        /// without restarting, but driveSummary keeps the new instance.
        /// </summary>
        public void StartTestDrive()
        {
            if (testDriveIsActive)
            {
                return;
            }

            if (customer == null || !customer.OpportunityId.HasValue)
            {
                CoreMethods.DisplayAlert("Error", "There is an issue with the Opportunity, please contact support.", "OK");
                return;
            }

            testDriveIsActive = true;
            TestDriveLayout.Value = true;
            PickVehicleLayout.Value = false;

            driveSummary = new TestDriveSummary
            {
                DistanceTraveledDouble = 0, StartTime = DateTime.Now, OpportunityId = customer != null ? customer.OpportunityId.Value : 0
            };

            // Phones get the short "M/d/yy: 0 miles" form. Other idioms use the culture's short
            // date pattern "d" followed by "0 miles driven".
            TestDriveStatus.Value = Device.Idiom == TargetIdiom.Phone ? $"{DateTime.Today:M/d/yy}: 0 miles" : $"{DateTime.Today:d} 0 miles driven";

            Logger.LogEvent(TestDriveEventLoggingInfo.CreateCombinedEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, SelectedVehicle, TestDriveEventLoggingInfo.EventTypes.Started));

            ThreadHelper.InvokeOnMainThread(async () =>
            {
                try
                {
                    var position = await locator.GetPositionAsync(getPositionTimeout);

                    MapIsVisible.Value = true;
                    LocationMessageVisible.Value = false;

                    driveSummary.StartLatitude = position.Latitude;
                    driveSummary.StartLongitude = position.Longitude;
                    MapCenter.Value = MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude), Distance.FromMeters(500));

                    StartLocationServices();
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(),nameof(StartTestDrive)),  string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "start the test drive")));

                    Logger.LogEvent(TestDriveEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, SelectedVehicle, TestDriveEventLoggingInfo.EventTypes.Failed));

                    testDriveIsActive = false;
                    SelectVehicle();
                    SelectedVehicle = null;
                }
            }, 100);
        }

        /// <summary>
        /// Updates are requested at least 300 ms apart and 25 m apart, with heading and background
        /// updates enabled. The returned task is not awaited, so a failure to start does not reach
        /// the caller.
        /// </summary>
        private void StartLocationServices()
        {
            locator.StartListeningAsync(TimeSpan.FromMilliseconds(300), 25, true, new ListenerSettings
            {
                ActivityType = ActivityType.AutomotiveNavigation,
                AllowBackgroundUpdates = true
            });
        }

        private void CompleteTestDrive()
        {
            // Guards against a second tap while the summary is being saved. savingRoute is reset
            // only when the save fails, so a saved test drive is completed once per page instance.
            if (savingRoute)
            {
                return;
            }

            // IsStepCompleted is set before the save and is not reset when the save fails.
            // Listening is stopped without awaiting, and the end fix is then taken with
            // GetPositionAsync.
            try
            {
                IsStepCompleted = true;
                savingRoute = true;
                locator.StopListeningAsync();

                MapIsVisible.Value = false;

                CompleteRouteBtnVisible.Value = false;
                SavingRouteBtnVisible.Value = true;

                ThreadHelper.InvokeOnMainThread(async () => 
                {
                    try
                    {
                        Position position = await locator.GetPositionAsync(getPositionTimeout);

                        // A null opportunity or selectedVehicle throws here, and the catch below
                        // restores the drive as if the save had failed.
                        driveSummary.CustomerId = opportunity.CustomerId;
                        driveSummary.EndTime = DateTime.Now;
                        driveSummary.EndLatitude = position.Latitude;
                        driveSummary.EndLongitude = position.Longitude;
                        // Averages the integer speeds stored on each route point and uses 0 for an
                        // empty route. Route speeds are ceilings of the reported speed, so for
                        // example points at 9 and 12 average to 10.5.
                        driveSummary.AvgSpeedDouble = driveSummary.Route.Any() ? driveSummary.Route.Average(t => t.Speed) : 0;
                        driveSummary.VehicleSoughtId = selectedVehicle.id;

                        // The integer casts truncate. For example, an average of 10.5 becomes 10
                        // and a max of 17.9 becomes 17.
                        driveSummary.AvgSpeed = (int)driveSummary.AvgSpeedDouble;
                        driveSummary.MaxSpeed = (int)driveSummary.MaxSpeedDouble;
                        driveSummary.DistanceTraveled = driveSummary.DistanceTraveledDouble;

                        // Set before the put and not reverted in the catch. The customer handed
                        // back by GotBack carries it.
                        customer.TestDriveDone = true;

                        // The put is awaited, and a failed save goes to the catch below. UpdateOpportunity
                        // is not awaited, and the success UI below is shown without waiting for it.
                        if (!(await testDriveEndpoint.PutAsync(driveSummary)).Success)
                        {
                            throw new Exception("The drive summary was not saved.");
                        }

                        UpdateOpportunity();

                        testDriveIsActive = false;
                        SavingRouteBtnVisible.Value = false;
                        SuccessBtnVisible.Value = true;
                        SummaryVisible.Value = true;
                        MapIsVisible.Value = false;
                        // Minutes between start and end are rounded to a whole number, so 17 min
                        // 40 s (17.67) shows "18". Math.Round uses banker's rounding, so 2.5 shows
                        // "2". Distance is whole miles, so 3.6 shows "4".
                        TotalTimeSum.Value = Math.Round((driveSummary.EndTime.Value - driveSummary.StartTime.Value).TotalMinutes, 0).ToString();
                        TotalDistanceSum.Value = Math.Round(driveSummary.DistanceTraveledDouble, 0).ToString();

                        Logger.LogEvent(TestDriveEventLoggingInfo.CreateCombinedEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, SelectedVehicle, TestDriveEventLoggingInfo.EventTypes.Completed));
                    }
                    catch (Exception e)
                    {
                        LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(CompleteTestDrive)),  string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the drive summary")));

                        Logger.LogEvent(TestDriveEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, SelectedVehicle, TestDriveEventLoggingInfo.EventTypes.Failed));

                        // testDriveIsActive is still true here and listening restarts, so further
                        // positions keep adding to the same summary. The next complete overwrites
                        // the end fields.
                        SavingRouteBtnVisible.Value = false;
                        CompleteRouteBtnVisible.Value = true;
                        MapIsVisible.Value = true;
                        StartLocationServices();
                        savingRoute = false;
                    }
                }, 100);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(CompleteTestDrive)),  string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "complete the test drive")));

                Logger.LogEvent(TestDriveEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, SelectedVehicle, TestDriveEventLoggingInfo.EventTypes.Failed));
            }
        }

        /// <summary>
        /// The query runs on a background task and keys on customer.id, so a null customer ends in
        /// the logged catch. The opportunity field is set off the main thread, and the collection
        /// reset is posted to it. When the query returns null, the refreshing label stays shown and
        /// the list stays hidden.
        /// </summary>
        private void LoadCustomerLot()
        {
            Task.Run(async () =>
            {
                try
                {
                    RefreshingListLabel.Value = true;
                    ShowVehicleList.Value = false;
                    Opportunity oppty = await OpportunityQuery.GetOpportunityAsync(customer.id);
                    if (oppty != null)
                    {
                        opportunity = oppty;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            try
                            {
                                MyLotVehicles.Value.Reset(opportunity.SoughtVehicles);
                                RefreshingListLabel.Value = false;
                                ShowVehicleList.Value = true;
                            }
                            catch (Exception e)
                            {
                                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(LoadCustomerLot)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "load the customer lot")));
                            }
                        });
                    }
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(),nameof(LoadCustomerLot)),  string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "load the customer lot")));
                }
            });
        }

        /// <summary>
        /// Hides the list and shows the refreshing label, so the stale list is not visible until
        /// ViewIsAppearing reloads it on return.
        /// </summary>
        private void SearchInventory()
        {
            var prospect = new Prospect { Customer = customer, Opportunity = opportunity };
            var pageContext = new InventoryPageModel.PageContext { Prospect = prospect, PreviousPage = Constants.PageTypes.TestDrivePage };

            NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(pageContext));

            RefreshingListLabel.Value = true;
            ShowVehicleList.Value = false;
        }

        /// <summary>
        /// Pops back, passing the customer, whose TestDriveDone flag is set by a successful save.
        /// </summary>
        public void GotBack()
        {
            NavigationService.PopPage(customer);
        }

        /// <summary>
        /// Fetches the opportunity again by customer id. It initializes a null SalesSteps, and when
        /// Test_Drive is missing it adds Vehicle_Interest if that is absent, then adds Test_Drive
        /// and puts the result. For example, [] becomes [Vehicle_Interest, Test_Drive] and one put
        /// follows. A list that already has Test_Drive causes no put. Failures are only logged,
        /// because the caller does not await this task.
        /// </summary>
        private async Task UpdateOpportunity() {

            try
            {
                if (customer != null)
                {
                    Opportunity oppty = await OpportunityQuery.GetOpportunityAsync(customer.id);
                    if (oppty != null)
                    {
                        if (oppty != null)
                        {
                            if (oppty.SalesSteps == null)
                                oppty.SalesSteps = new List<int>();
                            if (!oppty.SalesSteps.Contains((int)Constants.SalesStepType.Test_Drive))
                            {
                                if (!oppty.SalesSteps.Contains((int)Constants.SalesStepType.Vehicle_Interest))
                                {
                                    oppty.SalesSteps.Add((int)Constants.SalesStepType.Vehicle_Interest);
                                }
                                oppty.SalesSteps.Add((int)Constants.SalesStepType.Test_Drive);
                                await OpportunityQuery.PutOpportunityAsync(oppty);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(), nameof(UpdateOpportunity)),string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the opportunity")));
            }
        }

        private void Locator_PositionChanged(object sender, PositionEventArgs e)
        {
            UpdatePosition(e, false);
        }

        /// <summary>
        /// Shared by foreground events and the background replay. A position passes only if
        /// accuracy is within 25 on Android or 10 elsewhere, it differs from the last accepted
        /// point, and it lies at least 5 m from that point. Max speed is updated before the last
        /// two checks, so a point dropped for distance can still raise it.
        /// </summary>
        private void UpdatePosition(PositionEventArgs e,  bool isBackgroundUpdate)
        {
            try
            {
                var desiredPositionAccuracy = Device.RuntimePlatform == Device.Android ? 25d: 10d;

                if (driveSummary == null)
                {
                    return;
                }

                // not interested in positions with lousy accuracy
                if (e.Position.Accuracy > desiredPositionAccuracy)
                {
                    return;
                }

                if (e.Position.Speed > driveSummary.MaxSpeedDouble)
                {
                    driveSummary.MaxSpeedDouble = e.Position.Speed;
                }

                // The very first position seeds previousPosition and then matches it in the check
                // below, so it never becomes a route point or adds distance.
                if (previousPosition == null)
                {
                    previousPosition = e.Position;
                }

                // don't calculate if we are at the same location twice....
                if (e.Position.Latitude.Equals(previousPosition.Latitude) &&
                    e.Position.Longitude.Equals(previousPosition.Longitude))
                {
                    return;
                }

                // Returns meters. A NaN result is logged and dropped without moving
                // previousPosition.
                var distanceDriven = MappingUtils.DistanceBetween(e.Position.Latitude, e.Position.Longitude, previousPosition.Latitude, previousPosition.Longitude, "m");

                if (double.IsNaN(distanceDriven))
                {
                    var nanException = new Exception("Test Drive: Interval driven calculation has returned NaN.");
                    LogException(new ExceptionLoggingInfo(nanException, Logger.CallerFullName(GetType(), nameof(UpdatePosition)), null, false));

                    return;
                }

                // not interested in very small position changes, should minimize the location jitter also
                if (distanceDriven < 5)
                {
                    return;
                }


                #region - Logging -

                string logEvent = "Previous Position {0}: Lat = {1}, Long = {2}, Accuracy = {3}, Speed = {4} mph, Distance = {5} meters, isBackground = {6} ";
                string logEntry = string.Format(logEvent, previousPosition.Timestamp.ToLocalTime().ToString("HH:mm:ss.fff"), previousPosition.Latitude, previousPosition.Longitude, 
                                                previousPosition.Accuracy, MappingUtils.MetersPerSecondToMPH(previousPosition.Speed), distanceDriven, isBackgroundUpdate);

                AddDriveLog(logEntry);

                #endregion

                // Advanced only after the previous-position log line, because that line describes
                // the point being left.
                previousPosition = e.Position;

                var route = new TestDriveRoute
                {
                    Latitude = e.Position.Latitude,
                    Longitude = e.Position.Longitude,
                    TimeStamp = e.Position.Timestamp.LocalDateTime,
                    Speed = (int)Math.Ceiling(e.Position.Speed)
                };

                driveSummary.Route.Add(route);

                MapRouteListener.Value.Add(new MapRoutePointModel{Latitude = route.Latitude, Longitude = route.Longitude});

                // Meters become miles, so 800 m adds about 0.497. The value is kept to 15 decimals
                // before it is added to the running total.
                driveSummary.DistanceTraveledDouble += Math.Round(distanceDriven / 1609.344, 15);

                TestDriveStatus.Value = Device.Idiom == TargetIdiom.Phone ? $"{DateTime.Today:M/d/yy}: {Math.Round(driveSummary.DistanceTraveledDouble,1)} miles" : 
                                                                            $"{DateTime.Today:MM/dd/yy} {Math.Round(driveSummary.DistanceTraveledDouble, 1)} miles driven";

                // Only recenter the map if we have moved a certain distance from the last position
                var recenterDistance = MapCenter.Value == null ? 999 : MappingUtils.DistanceBetween(e.Position.Latitude, e.Position.Longitude, MapCenter.Value.Center.Latitude, MapCenter.Value.Center.Longitude, "m");
                if (recenterDistance > recenterMapRadius)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MapCenter.Value = MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(route.Latitude, route.Longitude), Distance.FromMeters(500));
                    });
                }

                #region - Logging -

                logEvent = "Current Position {0}: Lat = {1}, Long = {2}, Accuracy = {3}, Speed = {4} mph, Distance = {5} meters, isBackground = {6} ";
                logEntry = string.Format(logEvent, e.Position.Timestamp.ToLocalTime().ToString("HH:mm:ss.fff"), e.Position.Latitude, e.Position.Longitude, e.Position.Accuracy, MappingUtils.MetersPerSecondToMPH(e.Position.Speed), distanceDriven, isBackgroundUpdate);

                AddDriveLog(logEntry);

                #endregion
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(UpdatePosition)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "handle location position changes"), false));
            }
        }

        /// <summary>
        /// The Value starts unset, and concatenating a null string in C# yields empty, so the first
        /// entry works on both paths.
        /// </summary>
        private void AddDriveLog(string logEntry)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // log chronologically
                DriveLog.Value = DriveLog.Value + logEntry + Environment.NewLine;
            }
            else
            {
                // log in reverse chronological order
                DriveLog.Value = logEntry + Environment.NewLine + DriveLog.Value;
            }
        }

        /// <summary>
        /// A null list returns before the callback, so the foreground handlers detached in
        /// OnAppEvent are not reattached. The loading indicator is queued first, then the replay.
        /// Positions are replayed oldest first, so each distance is measured between consecutive
        /// points. The loop stops when the locator has been released.
        /// </summary>
        private void ProcessBackgroundUpdates(List<PositionEventArgs> updatesList, Action completedCallback)
        {
            if (updatesList == null)
            {
                return;
            }

            // notify the user we are processing updates, this may be a long running operation
            ThreadHelper.InvokeOnMainThread(() =>
            {
                IsLoadingText = "Processing Background Updates";
                IsLoadingData = true;
            }, 0);
            
            ThreadHelper.InvokeOnMainThread(() => 
            {
                // Sort the positions by timestamp
                foreach (var update in updatesList.OrderBy(u => u.Position.Timestamp.LocalDateTime))
                {
                    if (locator == null)
                    {
                        break;
                    }

                    UpdatePosition(update, true);
                }

                IsLoadingData = false;
                completedCallback?.Invoke();
            }, 250);
        }

        /// <summary>
        /// Position errors are only logged. They do not stop the drive or change the UI.
        /// </summary>
        private void Locator_PositionError(object sender, PositionErrorEventArgs e)
        {
            var ex = new Exception($"Test Drive: {e.Error}");
            LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType(), nameof(Locator_PositionError)), null, false));
        }

        /// <summary>
        /// A missing vehicle Id is sent as 0. An argument that is not a SoughtVehicle gives a null
        /// vehicle, and the resulting exception is logged rather than navigating.
        /// </summary>
        private async void ViewVehicleClicked(object obj)
        {
            try
            {
                var vehicle = obj as SoughtVehicle;
                var vehicleModelData = new VehicleDetailsParameters();
                if (opportunity != null)
                {
                    vehicleModelData.Opportunity = opportunity;
                }
                if (customer != null)
                {
                    vehicleModelData.Customer = customer;
                }
                int vid;
                if (!vehicle.Id.HasValue)
                {
                    vehicleModelData.VehicleId = 0;
                }
                else
                {
                    vid = vehicle.Id.Value;
                    vehicleModelData.VehicleId = vid;
                }
                vehicleModelData.VIN = vehicle.Vin;
                vehicleModelData.StockNumber = vehicle.StockNumber;

                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<VehicleDetailsPageModel, VehicleDetailsParameters>(vehicleModelData));
            }
            catch(Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(this.GetType(), nameof(ViewVehicleClicked)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "View trade vehicle")));
            }
        }
    }
}
