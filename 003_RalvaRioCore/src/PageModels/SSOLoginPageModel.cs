/*
 * Drives a single sign-on login page. InitializeData reads an SSOMessage, keeps its company name
 * (lowercased) and environment, and builds the tenant login URL that the page loads from
 * PageSource. The page then calls Login with a token, environment and company. On authorization it
 * logs a security event and navigates home, then to the custom landing page. The back command
 * returns to the regular login page model.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class SSOLoginPageModel : DataAwarePageModel
    {
        private string pageSource;

        private string companyName;
        private string environment;
        private ICommand backButtonClickedCommand;

        public string PageSource
        {
            get => this.pageSource;
            set
            {
                this.pageSource = value;
                RaisePropertyChanged(nameof(PageSource));
            }
        }

        public string CompanyName
        {
            get => this.companyName;
            set
            {
                // Null stays null, and any other name is stored lowercased, so "Tenant" becomes
                // "tenant" before it goes into the login URL.
                this.companyName = value?.ToLower();
                RaisePropertyChanged(nameof(this.CompanyName));
            }
        }

        public string Environment
        {
            get => this.environment;
            set
            {
                this.environment = value;
                RaisePropertyChanged(nameof(this.Environment));
            }
        }

        public ICommand BackButtonClickedCommand
        {
            get { return this.backButtonClickedCommand; }
            set
            {
                this.backButtonClickedCommand = value;
                RaisePropertyChanged(() => BackButtonClickedCommand);
            }
        }
        

        public SSOLoginPageModel()
        {
            BackButtonClickedCommand = new ExtendedCommand(SSOBackButtonClicked);
        }

        /// <summary>
        /// The command is cleared only on a disposing call made before disposal; the base Dispose
        /// runs in every case.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    this.BackButtonClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// initData must be an SSOMessage: another type fails the cast, and null throws when its
        /// fields are read. The message is stored first because the URL is built from CompanyName.
        /// </summary>
        public override Task<bool> InitializeData(object initData)
        {
            this.RecieveSSOMessage((SSOMessage)initData);
            this.GeneratePageSource();

            return Task.FromResult(true);
        }

        private void RecieveSSOMessage(SSOMessage msg)
        {
            this.CompanyName = msg.CompanyName;
            this.Environment = msg.Environment;
        }

        private void SSOBackButtonClicked()
        {
            this.NavigationService.PushPage(PageModelHelper.ResolvePageModel<LoginPageModel>());
        }

        public async Task<bool> Login(string token, string env, string company)
        {
            var success = false;

            try
            {
                this.IsLoadingData = true;
                // Username and password are empty strings; the SSO token, env and company carry
                // the sign-in, and the token lifetime comes from SSOTenant.
                var response = await this.ClientService.LoginAsync(string.Empty, string.Empty, rememberPassword: true, SSOTenant.GetMaxTokenExpiration(), env, null, null, token, company);

                // A null response counts as unauthorized, so success stays false and no navigation
                // happens.
                if (response?.IsAuthorized ?? false)
                {
                    success = true;

                    Logger.LogEvent(SecurityEventLoggingInfo.CreateCombinedEvent(SecurityEventLoggingInfo.ActionTypes.SsoLogin));

                    await this.NavigationService.GoToHome();
                    await this.NavigationService.GoToCustomLandingPage();
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller gets false instead of an
                // exception, and finally clears the loading flag on both paths.
                this.LogException(new ExceptionLoggingInfo(e, this.Logger.CallerFullName(this.GetType(), nameof(Login)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "login")));
            }
            finally
            {
                this.IsLoadingData = false;
            }

            return success;
        }

        private void GeneratePageSource()
        {
            this.pageSource = GetLoginUrl(this.CompanyName);
        }

        private string GetLoginUrl(string companyName)
        {
            int actionTypeCode = 1;

            // The returnUrl value is not escaped, so mobile and ts become separate parameters of
            // the login URL, as in
            // ?returnUrl={base}auth/sso/result/{scheme}/1&mobile=true&ts=<ticks>. The ticks make
            // URLs built at different moments differ.
            var appendUriQuery = $"?returnUrl={this.ClientService.DefaultBaseUrl}auth/sso/result/{ServiceHelper.AppService.CustomUriScheme}/{actionTypeCode}&mobile=true&ts={DateTime.Now.Ticks}";

            return SSOTenant.LoginUrl(companyName, appendUriQuery); ;
        }
    }
}
