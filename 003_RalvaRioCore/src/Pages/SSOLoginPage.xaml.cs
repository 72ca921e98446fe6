/*
 * Drives single sign-on login inside a web view by watching each navigation. When a URL reaches
 * the security service's callback prefix, the web view is hidden behind loading views. When a
 * request carries an "authtoken" variable, that token goes to the page model with the environment
 * and company text. Those two values are copied from two labels whenever the labels raise a
 * property change. A private state field lets only one login attempt start per page instance.
 */
using Xamarin.Forms;
using System;
using System.ComponentModel;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    public partial class SSOLoginPage : BasePage
    {
        /// <summary>
        /// States of the single login attempt; only None lets a token start a login.
        /// </summary>
        private enum LoginStates
        {
            Started,
            Completed,
            Failed,
            None
        }

        private SSOLoginPageModel pageModel;
        private LoginStates loginState = LoginStates.None;

        private string selectedEnvironment;
        private string ssoCompanyName;

        /// <summary>
        /// True only before any attempt; Started, Completed and Failed all block token handling,
        /// and nothing in this class sets the state back to None.
        /// </summary>
        private bool canLogin
        {
            get
            {
                return loginState == LoginStates.None;
            }
        }

        public SSOLoginPage(SSOLoginPageModel pageModel)
        {
            InitializeComponent();

            this.pageModel = pageModel;

            // Any property change on the label, not only Text, refreshes the cached value with the
            // label's current text.
            EnvironmentLabel.PropertyChanged += new PropertyChangedEventHandler((sender, e) =>
            {
                selectedEnvironment = EnvironmentLabel.Text;
            });
            CompanyLabel.PropertyChanged += new PropertyChangedEventHandler((sender, e) =>
            {
                ssoCompanyName = CompanyLabel.Text;
            });

            WebView.Navigating += new RalvaRio.Controls.WebViewNavigatingHandler(Handle_Navigating);
            WebView.Navigated += new RalvaRio.Controls.WebViewNavigatedHandler(Handle_Navigated);
        }

        void Handle_Navigating(object sender, RalvaRio.Controls.CookieNavigationEventArgs e)
        {
            // The prefix match ignores case, so a callback URL differing only in case still swaps
            // the web view for the loading views.
            if (e.Url.StartsWith(
                ServiceHelper.SecurityService.SsoWebAuthCallbackUrl,
                StringComparison.OrdinalIgnoreCase))
            {
                WebView.IsVisible = false;
                LoadingLayout.IsVisible = true;
                LoadingLabel.IsVisible = true;
            }

            // Needs login to be allowed and an authtoken key; null request variables skip the
            // block entirely.
            if (canLogin && e.RequestVariables != null
                && e.RequestVariables.ContainsKey("authtoken"))
            {
                // Set before DoLogin so that another navigation carrying a token while this one is
                // pending is ignored.
                loginState = LoginStates.Started;

                e.RequestVariables.TryGetValue("authtoken", out string strAuthToken);

                DoLogin(strAuthToken, selectedEnvironment, ssoCompanyName);

                // The token was already copied into a local string, so clearing the variables does
                // not affect the login call.
                e.RequestVariables.Clear();
            }
        }

        private void DoLogin(string token, string environ, string companyName)
        {
            ThreadHelper.InvokeOnMainThread(async () =>
            {
                // A missing or empty token marks the attempt Failed and returns to the login
                // screen without calling pageModel.Login.
                if (String.IsNullOrEmpty(token))
                {
                    loginState = LoginStates.Failed;
                    await pageModel.NavigationService.GoToLogin();
                    return;
                }

                bool loginSuccess = await pageModel.Login(token, selectedEnvironment, ssoCompanyName);

                // The Login result decides the final state; either outcome keeps canLogin false.
                loginState = loginSuccess ? LoginStates.Completed : LoginStates.Failed;
            }, 100);
        }

        void Handle_Navigated(object sender, RalvaRio.Controls.CookieNavigatedEventArgs e)
        {
        }
    }
}
