using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Tests.Core.Rules;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    [Collection(ServiceHelperCollection.Name)]
    public class LoginRulesTests
    {
        const string Server = "https://mobile.dealercrm.example/alnovia/api/";
        const string Demo = "https://demo.dealer-crm.example/mobile/alnovia/api/";

        // A login tried in demo mode leaves the client on the demo address; Exit demo logs out of it, back to the server's.
        [Fact]
        public void Exit_demo_goes_back_to_the_servers_address_after_a_login_in_demo_mode()
        {
            ScreenServices.Reset();
            string address = Demo;
            ScreenServices.Handlers["DefaultBaseUrl"] = args => address;
            ScreenServices.Handlers["Logout"] = args => { address = Server; return null; };
            var model = new LoginPageModel(ScreenServices.Get<IAppService>(), ScreenServices.Get<ISecurityService>(), ScreenServices.Get<IAmplitudeService>(), ScreenServices.Get<IPersistenceService>());

            model.ExitDemoModeCommand.Execute(null);

            Assert.Contains("Logout", ScreenServices.Calls);
            Assert.Equal(Server, model.ServiceEnvironment);
            Assert.False(model.ExitDemoVisible);
        }

        // The browser's callback (WebAuthCallbackActivity) reports a sign-on as SingleSignOnSuccessful, and a custom
        // tab that cannot start as SingleSignOnCancelled: the login page logs in with the token, or falls back to the
        // standard single sign-on page.
        [Fact]
        public void The_login_page_acts_on_the_sign_on_results_that_the_browser_callback_sends()
        {
            ScreenServices.Reset();
            string token = null;
            ScreenServices.Handlers["LoginAsync"] = args => { token = (string)args[7]; return null; };
            var model = new LoginPageModel(ScreenServices.Get<IAppService>(), ScreenServices.Get<ISecurityService>(), ScreenServices.Get<IAmplitudeService>(), ScreenServices.Get<IPersistenceService>());
            model.Init(null);
            try
            {
                MessagingCenter.Send(new SSOMessage { EventType = SSOMessage.EventTypes.SingleSignOnSuccessful, Token = "token-1" }, "SSOMessage");
                Assert.Equal("token-1", token);

                MessagingCenter.Send(new SSOMessage { EventType = SSOMessage.EventTypes.SingleSignOnCancelled }, "SSOMessage");
                Assert.Contains("GoToSSOLogin", ScreenServices.Calls);
            }
            finally
            {
                MessagingCenter.Unsubscribe<SSOMessage>(model, nameof(SSOMessage));
            }
        }

        // The single sign-on logout returns to the client's Auth endpoint, which is where its page finishes (to login).
        [Fact]
        public async Task The_sso_logout_returns_where_its_page_finishes()
        {
            ScreenServices.Reset();
            ScreenServices.Handlers["DefaultBaseUrl"] = args => Server;
            var model = new SSOLogoutPageModel();
            await model.InitializeData(new SSOMessage { CompanyName = "BraneRen" });
            var page = new SSOLogoutPage(model);
            var returnUrl = model.PageSource.Substring(model.PageSource.IndexOf("returnUrl=") + "returnUrl=".Length).Split('&')[0];

            page.FindByName<CookieWebView>("WebView").OnNavigated(new CookieNavigatedEventArgs { Url = returnUrl });

            Assert.StartsWith(Server + "auth/sso/logout/braneren?", model.PageSource);
            Assert.Equal(Server + "Auth", returnUrl);
            Assert.Contains("GoToLogin", ScreenServices.Calls);
        }
    }
}
