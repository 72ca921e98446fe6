/*
 * Prepares an SSO logout page. InitializeData reads the company name from an SSOMessage and builds
 * the tenant logout URL that the page loads from PageSource. When the page is done, FinishLogout
 * sends the user to the login page.
 */
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class SSOLogoutPageModel : DataAwarePageModel
    {
        private string pageSource;
        private string companyName;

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
                // Null stays null, and other names are lowercased before they go into the logout
                // URL.
                this.companyName = value?.ToLower();
                RaisePropertyChanged(nameof(this.CompanyName));
            }
        }

        public SSOLogoutPageModel()
        {
        }

        /// <summary>
        /// initData must be a non-null SSOMessage, and it is read before the URL is built from the
        /// company name.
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
        }

        private void GeneratePageSource()
        {
            // The return address is the client's Auth endpoint, where SSOLogoutPage finishes.
            this.PageSource = SSOTenant.LogoutUrl(this.companyName, $"?returnUrl={ClientService.DefaultBaseUrl}Auth&mobile=true");
        }

        /// <summary>
        /// This method only navigates and clears no state of its own.
        /// </summary>
        public void FinishLogout()
        {
            this.NavigationService.GoToLogin();
        }
    }
}
