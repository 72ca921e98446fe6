/*
 * Always-visible main-menu entry that logs the user out. Selecting it closes the main menu,
 * captures the SSO company name and logs out through the client service. It then picks the next
 * page by login mode: the SSO logout page for standard SSO, the login page flagged as an SSO
 * logout for biometric SSO, or the plain login page otherwise.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ViewModels;

namespace RalvaRio.Core.PageModels.MenuItems
{
    public class LogoutMainMenuItemPageModel : BaseMainMenuItemViewModel
    {
        public override string DisplayName => "LOGOUT";
        public override CategoryTypes Category => CategoryTypes.Other;
        public override bool ShouldDisplay => true;

        public LogoutMainMenuItemPageModel()
        {
            ItemSelectedCommand = new ExtendedCommand(LogoutClicked);
        }

        private void LogoutClicked()
        {
            try
            {
                NavigationService.ToggleMainMenu();

                // Captured before Logout so that the SSO logout page receives the company name of
                // the user who is leaving.
                var ssoMessage = new SSOMessage
                {
                    CompanyName = ClientService.CurrentUser.SSOCompanyName
                };

                ClientService.Logout(true);

                if (NavigationService.IsUsingSsoStandardLogin)
                {
                    NavigationService.PushPage(
                        PageModelHelper.ResolvePageModel<SSOLogoutPageModel, SSOMessage>(ssoMessage, false));
                }
                else if (NavigationService.IsUsingSsoBiometricsLogin)
                {
                    var returnArgs = new LoginPageModel.ReturnArgs { IsSsoLogout = true };

                    NavigationService.GoToLogin(returnArgs, 500);
                }
                else
                {
                    NavigationService.GoToLogin(null, 500);
                }
            }
            catch (Exception e)
            {
                // A failure at any step is only logged; the user sees no message, and the menu
                // toggle or logout may already have happened.
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(e,
                    ServiceHelper.LoggingService.CallerFullName(GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "logout")));
            }
        }
    }
}
