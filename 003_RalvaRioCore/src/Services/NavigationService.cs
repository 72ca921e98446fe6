/*
 * Runs the app's page navigation through two nested containers. A login navigation container is
 * the root, and after sign-in a master-detail container is pushed onto it; its detail is a
 * NavigationPage held in pageNav, whose stack holds the app pages. Init must run before any other
 * method, because it resolves the persistence service and builds both containers. The push, pop
 * and remove methods keep TopMostPage, TopMostPageModel and previousPage in step, dispose the
 * models of pages that leave the stack and log a navigation event. Popups go through the Rg popup
 * stack, and failures are logged rather than rethrown.
 */
using Akavache;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Rules;
using RalvaRio.Util.DataProviders;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Pages;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.ViewModels;
using FreshMvvm;
using Plugin.Connectivity;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    /// <summary>
    /// Holds all navigation state for the app. The constructor stores only the network service and
    /// the orientation helper; the module registry and the containers arrive later through Init.
    /// </summary>
    public class NavigationService : BaseService, INavigationService
    {
        #region Private Members

        /// <summary>
        /// Root container that starts on the login page. GoToHome, GoToSSOLogin and
        /// GoToForgotPassword push the master-detail container onto it, and GoToLogin pops it off
        /// again.
        /// </summary>
        private FreshNavigationContainer loginNavigationController;
        private IPersistenceService persistenceService;
        /// <summary>
        /// Master is the main menu page; Detail is replaced with a fresh NavigationPage on each
        /// entry from the login container.
        /// </summary>
        private FreshMasterDetailNavigationContainer PageNavigationController;
        private NavigationPage loginNav;
        /// <summary>
        /// Detail NavigationPage whose stack every PushPage, PopPage and RemovePage call works on.
        /// It is null only before Init, and it is replaced by GoToHome, GoToSSOLogin and
        /// GoToForgotPassword.
        /// </summary>
        private NavigationPage pageNav;
        private IModuleRegistryService moduleRegistryService;
        /// <summary>
        /// When non-null, this page is used instead of a resolved page by the login setup, GoToHome
        /// and GoToSSOLogin.
        /// </summary>
        private Page ManualPageOverride;
        /// <summary>
        /// Page just below the top of the detail stack after a push, pop or remove; null when a
        /// removal leaves one page or none.
        /// </summary>
        private Page previousPage;
        /// <summary>
        /// Binding context of the menu page, captured in SetupPageNavigationContainer so the menu
        /// items can be refreshed later.
        /// </summary>
        private MainMenuPageModel mainMenuViewModel;
        private DeviceOrientation deviceOrientation;
        private readonly INetworkService networkService;
        /// <summary>
        /// Together with the next field, these two flags are kept mutually exclusive by the
        /// property setters below.
        /// </summary>
        private bool isUsingSsoStandardLogin;
        private bool isUsingSsoBiometricsLogin;

        #endregion

        #region Public Properties

        public FreshNavigationContainer LoginNavigationController
        {
            get { return loginNavigationController; }
        }

        /// <summary>
        /// True when either SSO mode is on.
        /// </summary>
        public bool IsUsingSsoLogin
        {
            get { return IsUsingSsoStandardLogin || IsUsingSsoBiometricsLogin; }
        }

        public bool IsUsingSsoStandardLogin
        {
            get { return isUsingSsoStandardLogin; }
            // Turning this flag on turns the biometrics flag off. Setting it to false leaves the
            // other flag alone. Setting it to true calls the other setter with false, which does
            // not call back, so the two setters cannot recurse.
            set
            {
                isUsingSsoStandardLogin = value;
                if (isUsingSsoStandardLogin)
                    IsUsingSsoBiometricsLogin = false;
            }
        }

        public bool IsUsingSsoBiometricsLogin
        {
            get { return isUsingSsoBiometricsLogin; }
            // Mirrors the standard setter: setting true clears the standard flag, and setting
            // false changes nothing else.
            set
            {
                isUsingSsoBiometricsLogin = value;
                if (isUsingSsoBiometricsLogin)
                    IsUsingSsoStandardLogin = false;
            }
        }

        public string SsoTenant { get; set; }

        /// <summary>
        /// Type of the page last shown, set by every navigation method. TopMostPageModel below
        /// holds the matching page model type.
        /// </summary>
        public System.Type TopMostPage { get; private set; }
        public System.Type TopMostPageModel { get; private set; }

        #endregion

        #region Public Methods

        public NavigationService(INetworkService networkService,
            ILoggingService logService) : base(logService)
        {
            this.networkService = networkService;
            deviceOrientation = new DeviceOrientation();
        }

        /// <summary>
        /// Resolves IPersistenceService from the FreshIOC container, so it must be registered
        /// before this call. Then builds the login and page containers and returns an already
        /// completed task.
        /// </summary>
        public Task Init(IModuleRegistryService moduleRegistryService)
        {
            this.moduleRegistryService = moduleRegistryService;
            persistenceService = FreshIOC.Container.Resolve<IPersistenceService>();
            SetupNavigationContainers();

            return Task.FromResult(0);
        }

        public IList<BaseMainMenuItemViewModel> GetMainMenuItems()
        {
            return moduleRegistryService.GetMainMenuItems();
        }

        /// <summary>
        /// Refreshes the menu, wraps the home page in a new white-text NavigationPage as the
        /// detail, and pushes the master-detail container onto the login container.
        /// </summary>
        public async Task GoToHome()
        {
            try
            {
                UpdateMainMenu();
                var homePage = ManualPageOverride
                    ?? PageModelHelper.ResolvePageModel<HomePageModel>();
                pageNav = new NavigationPage(homePage)
                {
                    BarTextColor = Color.White
                };
                PageNavigationController.Detail = pageNav;
                // Detail is assigned before the push, so the container appears with the home page
                // already in place.
                await LoginNavigationController.PushAsync(PageNavigationController);

                TopMostPage = homePage?.GetType();
                TopMostPageModel = typeof(HomePageModel);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GoToHome)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "navigate to the home page")));
            }
        }

        /// <summary>
        /// Returns to the root of the detail stack and disposes the model of every page whose model
        /// is not HomePageModel. Example: a stack of [Home, Settings, Pinned] pops to Home, and the
        /// Settings and Pinned models are disposed. Returns at once when pageNav is null.
        /// </summary>
        async Task PopToHome()
        {
            if (pageNav == null)
                return;
            try
            {
                // The stack is copied first because PopToRoot shrinks it; the loop below must
                // still reach the pages that were popped.
                var pages = pageNav.Navigation.NavigationStack.ToList();
                // Pops only when something sits above the root.
                if (pageNav.Navigation.NavigationStack.Count > 1)
                    await PageNavigationController.PopToRoot();
                foreach (var page in pages)
                {
                    var pageModel = page.GetModel() as BasePageModel;
                    if (!(pageModel is HomePageModel))
                    {
                        page.BindingContext = null;
                        pageModel.Dispose();
                        pageModel = null;
                    }
                }
                BaseAppGlobalData.Current_PageTitle = "Home";
                TopMostPage = typeof(HomePage);
                TopMostPageModel = typeof(HomePageModel);
                Logger.LogEvent(new NavEventLoggingInfo("Home"));
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(PopToHome)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "pop to the home page")));
            }
        }

        /// <summary>
        /// Schedules the work on the main thread after the given delay and returns a completed task
        /// at once, so awaiting the call does not wait for the navigation. Clears the standard SSO
        /// flag and the tenant, pops the master-detail container off the login container, then
        /// cleans up the detail stack.
        /// </summary>
        public Task GoToLogin(object reverseInit = null, int delay = 0)
        {
            ThreadHelper.InvokeOnMainThread(async () =>
            {
                try
                {
                    // Setting this to false clears only the standard flag; the biometrics flag
                    // keeps its value.
                    IsUsingSsoStandardLogin = false;
                    SsoTenant = null;
                    BaseAppGlobalData.Current_PageTitle = "Login";
                    Logger.LogEvent(new NavEventLoggingInfo("Login"));
                    await LoginNavigationController.PopAsync();
                    // PopToHome sets the top types to the home page, so the login types are
                    // written after it returns.
                    await PopToHome();
                    TopMostPage = typeof(LoginPage);
                    TopMostPageModel = typeof(LoginPageModel);
                    // The reverse data reaches the login page model only when the login
                    // container's current page is a LoginPage.
                    if (reverseInit != null)
                        ((LoginNavigationController.CurrentPage as LoginPage)?.GetModel() as LoginPageModel)?.ReverseInit(reverseInit);
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GoToLogin)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "navigate to the login page")));
                }
            }, delay);

            return Task.FromResult(0);
        }

        /// <summary>
        /// Reads the stored landing page name and runs the first main menu item whose DisplayName
        /// equals it. It runs only for a manager, when the item is displayed and its command exists
        /// and can execute. An empty name, a null menu list or no match does nothing.
        /// </summary>
        public async Task GoToCustomLandingPage()
        {
            var customHomePage = persistenceService.RetrieveCustomHomePage();

            if (!string.IsNullOrEmpty(customHomePage))
            {
                var menuViewModels = GetMainMenuItems();

                if (menuViewModels != null)
                {
                    var vm = menuViewModels.FirstOrDefault(x => x.DisplayName == customHomePage);
                    if (vm != null)
                        if (UserRules.IsManager() && vm.ShouldDisplay && vm.ItemSelectedCommand != null 
                            && vm.ItemSelectedCommand.CanExecute(null))
                            vm.ItemSelectedCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Ignores initData that is not an SSOMessage. Otherwise it makes the SSO login page the
        /// detail, switches on standard SSO (which clears biometrics), records CompanyName as the
        /// tenant and pushes the master-detail container onto the login container.
        /// </summary>
        public async Task GoToSSOLogin(object initData)
        {
            SSOMessage message = initData as SSOMessage;

            if (message == null)
                return;

            try
            {
                var page = ManualPageOverride
                    ?? PageModelHelper.ResolvePageModel<SSOLoginPageModel, SSOMessage>(message);
                pageNav = new NavigationPage(page);
                PageNavigationController.Detail = pageNav;
                IsUsingSsoStandardLogin = true;
                
                SsoTenant = message.CompanyName;

                TopMostPage = page?.GetType();
                TopMostPageModel = typeof(SSOLoginPageModel);

                await loginNavigationController.PushAsync(PageNavigationController);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GoToSSOLogin)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, $"navigate to the {message.CompanyName} SSO login page")));
            }
        }

        /// <summary>
        /// Same pattern as GoToSSOLogin, but with the forgot password page; initData is not read.
        /// </summary>
        public async Task GoToForgotPassword(object initData)
        {
            try
            {
                var page = PageModelHelper.ResolvePageModel<ForgotPasswordPageModel>();
                pageNav = new NavigationPage(page);
                PageNavigationController.Detail = pageNav;

                TopMostPage = page?.GetType();
                TopMostPageModel = typeof(SSOLoginPageModel);

                await loginNavigationController.PushAsync(PageNavigationController);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// These three shortcuts go through PushPage, so its connectivity and duplicate-page rules
        /// apply to them.
        /// </summary>
        public async Task GoToSettings()
        {
            await PushPage(PageModelHelper.ResolvePageModel<SettingsPageModel>());
        }

        public async Task GoToNotifications()
        {
            await PushPage(PageModelHelper.ResolvePageModel<NotificationsPageModel>());
        }

        public async Task GoToPinned()
        {
            await PushPage(PageModelHelper.ResolvePageModel<PinnedPageModel>());
        }

        /// <summary>
        /// Closes the menu and applies the orientation. Then it pops the top page, hands
        /// reverseInit to the page now on top and, if dispose is true, disposes the popped page's
        /// model. The navigation event is logged with the title of the page that is now on top.
        /// </summary>
        public async Task PopPage(object reverseInit, bool animated = true, bool dispose = true,
            DeviceOrientations? orientation = null)
        {
            try
            {
                PageNavigationController.IsPresented = false;

                SetDeviceOrientation(orientation);
                // The page and its model are captured before PopAsync, because afterwards
                // CurrentPage is the page beneath.
                var popPage = pageNav.CurrentPage;
                var popPageModel = pageNav.CurrentPage.GetModel() as BasePageModel;
                await pageNav.PopAsync(animated);
                // ReverseInit is called even when reverseInit is null.
                pageNav.CurrentPage.GetModel().ReverseInit(reverseInit);
                previousPage = pageNav.CurrentPage;
                if (dispose)
                {
                    popPage.BindingContext = null;
                    popPageModel.Dispose();
                    popPageModel = null;
                }

                var page = previousPage as BasePage;
                TopMostPage = previousPage?.GetType();
                TopMostPageModel = previousPage?.GetModel()?.GetType();

                Logger.LogEvent(new NavEventLoggingInfo(page.PageTitle));
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(PopPage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "pop a page from the navigation history")));
            }
        }

        /// <summary>
        /// Removes the page at a stack position, where 0 is the root. Example: with 3 pages, index
        /// 3 or higher returns without change. The lookup and removal go through the current page's
        /// Navigation, which shares the detail NavigationPage's stack.
        /// </summary>
        public Task RemovePage(int stackIndex, bool dispose = true)
        {
            try
            {
                if (pageNav == null)
                    return Task.FromResult(0);
                if (pageNav.CurrentPage.Navigation.NavigationStack.Count <= stackIndex)
                    return Task.FromResult(0);

                var removePage = pageNav.CurrentPage.Navigation.NavigationStack[stackIndex];

                var removePageModel = removePage.GetModel() as BasePageModel;

                RemovePage(removePage, removePageModel, dispose);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(RemovePage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove a page from the navigation history")));
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Removes the first stack page whose model has the given InstanceID; when nothing matches,
        /// nothing changes.
        /// </summary>
        public Task RemovePage(Guid instanceId, bool dispose = true)
        {
            try
            {
                if (pageNav == null)
                    return Task.FromResult(0);

                var removePage = pageNav.CurrentPage.Navigation.NavigationStack
                    .FirstOrDefault(p => (p.GetModel() as BasePageModel).InstanceID == instanceId);

                if (removePage == null)
                    return Task.FromResult(0);

                var removePageModel = removePage.GetModel() as BasePageModel;

                RemovePage(removePage, removePageModel, dispose);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(RemovePage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove a page from the navigation history")));
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Shared by both public overloads. After the removal, previousPage becomes the second page
        /// from the top. Example: a remaining stack of [Home, A, B] gives count 3, index 1, so
        /// previousPage is A; with one page left it is null.
        /// </summary>
        void RemovePage(Page removePage, BasePageModel removePageModel, bool dispose = true)
        {
            try
            {
                pageNav.CurrentPage.Navigation.RemovePage(removePage);
                if (dispose)
                {
                    removePage.BindingContext = null;
                    removePageModel.Dispose();
                    removePageModel = null;
                }
                if (pageNav.CurrentPage.Navigation.NavigationStack.Count > 1)
                    previousPage = pageNav.CurrentPage.Navigation.NavigationStack[
                        pageNav.CurrentPage.Navigation.NavigationStack.Count - 2];
                else
                    previousPage = null;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(RemovePage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove a page from the navigation history")));
            }
        }

        /// <summary>
        /// Resolves the page and its model with the init data, then delegates to the Page overload.
        /// </summary>
        public Task PushPage<TPageModel, TInitData>(TInitData initData, DeviceOrientations? orientation = null) where TPageModel : FreshBasePageModel
            => PushPage(initData.ResolvePageModel<TPageModel, TInitData>(), orientation);

        /// <summary>
        /// Closes the menu and applies the orientation. A HomePageModel target goes through
        /// PopToHome instead of being pushed. Any other target is pushed only when CanNavigate
        /// passes and its context differs from the current page's model. The popToHome flag records
        /// that some navigation took place, and only then is the pushed page's title logged.
        /// </summary>
        public async Task PushPage(Page pageToPush, DeviceOrientations? orientation = null)
        {
            try
            {
                PageNavigationController.IsPresented = false;
                SetDeviceOrientation(orientation);

                var pushPageModel = pageToPush.GetModel() as BasePageModel;
                var popToHome = false;

                /* Pop to the home page */
                if (pushPageModel is HomePageModel)
                {
                    await PopToHome();
                    popToHome = true;
                }
                /* Check to see if the page we are pushing is not the page we are already on */
                else if (CanNavigate() && !pushPageModel.IsContextEqual(pageNav?.CurrentPage?.GetModel() as BasePageModel))
                {
                    /* Check to see if this page exists within the current navigation stack */
                    if (!pushPageModel.AllowMultipleInstancesInHistory)
                    {
                        // Walks down from the top and stops at index 1, so the root is never
                        // removed, and removing entry i does not shift entries still to be
                        // checked. Example: pushing Settings onto [Home, Settings, Pinned] removes
                        // Settings at index 1, giving [Home, Pinned, Settings].
                        for (int i = pageNav.CurrentPage.Navigation.NavigationStack.Count - 1; i > 0; i--)
                        {
                            var checkPageToRemove = pageNav.CurrentPage.Navigation.NavigationStack[i];
                            var checkPageModelToRemove = checkPageToRemove.GetModel() as BasePageModel;
                            if (pushPageModel.IsContextEqual(checkPageModelToRemove))
                            {
                                pageNav.CurrentPage.Navigation.RemovePage(checkPageToRemove);
                                checkPageToRemove.BindingContext = null;
                                checkPageModelToRemove.Dispose();
                                checkPageModelToRemove = null;
                            }
                        }
                    }
                    // The page on top before the push becomes previousPage.
                    previousPage = pageNav.CurrentPage;
                    await pageNav.PushAsync(pageToPush);
                    TopMostPage = pageToPush?.GetType();
                    TopMostPageModel = pageToPush?.GetModel()?.GetType();
                    popToHome = true;
                }

                if (popToHome)
                {
                    var page = pageToPush as BasePage;
                    Logger.LogEvent(new NavEventLoggingInfo(page.PageTitle));
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(PushPage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "show the requested page")));
            }
        }

        /// <summary>
        /// An explicit orientation wins. Without one, the stored rotation setting decides: when
        /// rotation is enabled the orientation is reset, and otherwise it is forced to portrait.
        /// </summary>
        public void SetDeviceOrientation(DeviceOrientations? orientation)
        {
            if (orientation != null)
                deviceOrientation.SetDeviceOrientation(orientation.Value);
            else if (persistenceService.RetrieveRotationEnabled())
                deviceOrientation.ResetDeviceOrientation();
            else
                deviceOrientation.SetDeviceOrientation(DeviceOrientations.Portrait);
        }

        /// <summary>
        /// Flips the menu's visibility; the PropertyChanged handler then broadcasts the new state.
        /// </summary>
        public void ToggleMainMenu()
        {
            try
            {
                PageNavigationController.IsPresented = !PageNavigationController.IsPresented;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ToggleMainMenu)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "programmatically hide/show the main menu"), false));
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The login container is built first, and its page types become the initial TopMostPage
        /// values.
        /// </summary>
        void SetupNavigationContainers()
        {
            SetupLoginNavigationContainer();
            SetupPageNavigationContainer();
        }

        void SetupLoginNavigationContainer()
        {
            var page = ManualPageOverride ?? PageModelHelper.ResolvePageModel<LoginPageModel>();
            loginNav = new NavigationPage(page);
            loginNavigationController = new FreshNavigationContainer(page)
            {
                BarTextColor = Color.White
            };

            TopMostPage = page?.GetType();
            TopMostPageModel = typeof(LoginPageModel);
        }

        void SetupPageNavigationContainer()
        {
            // The menu sits beside the detail in landscape, and the swipe gesture is off, so the
            // menu opens only when IsPresented is set in code.
            PageNavigationController = new FreshMasterDetailNavigationContainer
            {
                MasterBehavior = MasterBehavior.SplitOnLandscape,
                IsGestureEnabled = false
            };
            // The handler is subscribed once here, so every later change to IsPresented is
            // broadcast.
            PageNavigationController.Init("Menu");
            PageNavigationController.PropertyChanged += PageNavigationController_PropertyChanged;
            // Hides the container's own bar inside the login NavigationPage; the detail
            // NavigationPage shows its own bar.
            NavigationPage.SetHasNavigationBar(PageNavigationController, false);

            PageNavigationController.Master = PageModelHelper.ResolvePageModel<MainMenuPageModel>();
            mainMenuViewModel = PageNavigationController.Master.BindingContext as MainMenuPageModel;

            // An empty placeholder until a GoTo method sets a real detail. PopToHome on it finds
            // no pages and does nothing.
            pageNav = new NavigationPage();
            PageNavigationController.Detail = pageNav;
        }

        /// <summary>
        /// Forwards each change of IsPresented as a MainMenuMessage through MessagingCenter under
        /// the key "MainMenuMessage". This includes the changes made by ToggleMainMenu and by
        /// PushPage and PopPage closing the menu.
        /// </summary>
        void PageNavigationController_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == FlyoutPage.IsPresentedProperty.PropertyName)
                MessagingCenter.Send(new MainMenuMessage
                {
                    IsPresented = PageNavigationController.IsPresented
                }, "MainMenuMessage");
        }

        /// <summary>
        /// True only when a page sits above the root; a null pageNav makes the lifted comparison
        /// false.
        /// </summary>
        public bool CanGoBack() => pageNav?.Navigation.NavigationStack.Count > 1;

        /// <summary>
        /// Uses the connectivity plugin's current state. When offline it logs a connectivity event
        /// with an alert message and returns false, so PushPage leaves the stack unchanged.
        /// </summary>
        public bool CanNavigate()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                var eventInfo = new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.NetworkConnectivityProblem,
                    new AlertMessage("Network Connectivity", Constants.Logging.ExceptionMessages.NetworkException));
                Logger.LogEvent(eventInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the menu items when the menu model exists; UpdateMenuItems below does the
        /// same.
        /// </summary>
        public void UpdateMainMenu()
        {
            if (mainMenuViewModel != null)
                mainMenuViewModel.UpdateMainMenuItems();
        }

        /// <summary>
        /// Schedules the push on the main thread and returns a completed task at once; any failure
        /// is logged inside the scheduled work. The popup's Title is logged as the navigation
        /// event.
        /// </summary>
        public Task PushPopUpPage(PopupPage pageToPush, bool animated = false, DeviceOrientations? orientation = null)
        {
            ThreadHelper.InvokeOnMainThread(async () =>
            {
                try
                {
                    SetDeviceOrientation(orientation);
                    await PopupNavigation.Instance.PushAsync(pageToPush, animated);
                    Logger.LogEvent(new NavEventLoggingInfo(pageToPush.Title));
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(PushPopUpPage)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "show the popup page")));
                }
            });
            return Task.FromResult(true);
        }

        /// <summary>
        /// Does nothing when no popup is open. Otherwise it applies the orientation and pops the
        /// topmost popup. A reverseInit goes to the detail page on top, not to a popup beneath, and
        /// the navigation event is logged only in that case.
        /// </summary>
        public async Task PopPopupPage(bool animated = false, bool dispose = true, object reverseInit = null, DeviceOrientations? orientation = null)
        {
            try
            {
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    SetDeviceOrientation(orientation);
                    var popUpPage = PopupNavigation.Instance.PopupStack.Last<PopupPage>();
                    var popUpPageModel = popUpPage.GetModel() as BasePageModel;
                    await PopupNavigation.Instance.PopAsync(animated);
                    // A popup that shares the page model of its page (CustomerFilters, InventoryFilters)
                    // leaves that page model, and its own binding to it, to the page.
                    if (dispose && (popUpPageModel?.CurrentPage == null || popUpPageModel.CurrentPage == popUpPage))
                    {
                        popUpPage.BindingContext = null;
                        popUpPageModel?.Dispose();
                        popUpPageModel = null;
                    }
                    if (reverseInit != null)
                    {
                        pageNav.CurrentPage.GetModel().ReverseInit(reverseInit);
                        var page = pageNav.CurrentPage as BasePage;
                        Logger.LogEvent(new NavEventLoggingInfo(page.PageTitle));
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(PopPopupPage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "close the popup page")));
            }
        }

        /// <summary>
        /// Finds the first popup whose model has the given InstanceID and removes it without
        /// animation. The orientation is reset from the stored rotation setting. Unlike
        /// PopPopupPage, there is no check for a model shared with a page before it is disposed.
        /// </summary>
        public async Task RemovePopupPage(Guid instanceId, bool dispose = true)
        {
            try
            {
                var removePopupPage = PopupNavigation.Instance.PopupStack
                    .FirstOrDefault(p => (p.GetModel() as BasePageModel).InstanceID == instanceId);

                if (removePopupPage == null)
                    return;

                SetDeviceOrientation(null);

                var removePopupPageModel = removePopupPage.GetModel() as BasePageModel;

                await PopupNavigation.Instance.RemovePageAsync(removePopupPage, false);
                if (dispose)
                {
                    removePopupPage.BindingContext = null;
                    removePopupPageModel?.Dispose();
                    removePopupPageModel = null;
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(RemovePopupPage)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "remove a popup page from the navigation history")));
            }
        }

        public void UpdateMenuItems()
        {
            if (mainMenuViewModel != null)
                mainMenuViewModel.UpdateMainMenuItems();
        }

        #endregion
    }
}
