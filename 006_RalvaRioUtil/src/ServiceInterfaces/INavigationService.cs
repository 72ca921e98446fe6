/*
 * Navigation contract built on FreshMvvm containers and Rg popup pages. Init takes the module
 * registry, GoTo methods reach fixed destinations, and the Push, Pop and Remove calls manage the
 * page stack and the popup stack. The SSO properties record how the user signs in.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.ViewModels;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface INavigationService
    {
        FreshNavigationContainer LoginNavigationController { get; }
        Type TopMostPage { get; }
        Type TopMostPageModel { get; }

        Task Init(IModuleRegistryService moduleRegistryService);

        void ToggleMainMenu();
        bool CanGoBack();
        IList<BaseMainMenuItemViewModel> GetMainMenuItems();
        Task GoToLogin(object reverseInit = null, int delay = 0);
        Task GoToForgotPassword(object initData = null);
        Task GoToSSOLogin(object initData);
        Task GoToCustomLandingPage();
        Task GoToHome();
        Task GoToNotifications();
        Task GoToPinned();
        Task GoToSettings();

        /// <summary>
        /// Every push and pop call takes an optional DeviceOrientations that is null by default;
        /// the Remove calls do not take one.
        /// </summary>
        Task PushPage(Page pageToPush, DeviceOrientations? orientation = null);
        /// <summary>
        /// C# cannot infer TPageModel, and C# has no partial inference, so both type arguments must
        /// be written explicitly.
        /// </summary>
        Task PushPage<TPageModel, TInitData>(TInitData initData, DeviceOrientations? orientation = null) where TPageModel : FreshBasePageModel;
        Task PopPage(object reverseInit = null, bool animate = true, bool dispose = true, DeviceOrientations? orientation = null);
        Task RemovePage(int stackIndex, bool dispose = true);
        Task RemovePage(System.Guid instanceId, bool dispose = true);


        /// <summary>
        /// Popups default animate to false, while PopPage defaults it to true, and PopPopupPage
        /// takes reverseInit after animate and dispose, so pass its arguments by name.
        /// </summary>
        Task PushPopUpPage(PopupPage pageToPush, bool animated = false,  DeviceOrientations? orientation = null);
        Task PopPopupPage(bool animate = false, bool dispose = true, object reverseInit = null, DeviceOrientations? orientation = null);
        Task RemovePopupPage(System.Guid instanceId, bool dispose = true);

        bool IsUsingSsoLogin { get; }
        bool IsUsingSsoStandardLogin { get; set; }
        bool IsUsingSsoBiometricsLogin { get; set; }
        string SsoTenant { get; set; }

        void UpdateMenuItems();
    }
}
