/*
 * Code-behind for an email list page. A button toggles a search element's visibility. Tapping an
 * email pushes its body view through a navigation service resolved from the FreshMvvm container,
 * with the email list set as the referrer.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailPage : BasePage
    {
        public bool MoreInfoVisible;

        public EmailPage()
        {
            InitializeComponent();
        }

        void Handle_Clicked(object sender, EventArgs e)
        {

            // Search is a XAML-named element, so this check keeps a click from throwing if the
            // field is null.
            if(Search != null)
            {
                Search.IsVisible = !Search.IsVisible;

            }
        }

        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if(e == null || sender == null) { return; }
            var item = e.Item as Email;
            // The service is resolved on every tap, before the item type is checked.
            var navServ = FreshIOC.Container.Resolve<INavigationService>();
            // Taps on items that are not emails push nothing, but the selection below is still
            // cleared.
            if(item != null)
            {
                var initArgs = new EmailBodyViewPageModel.InitArgs
                {
                    Email = item,
                    Referrer = EmailBodyViewPageModel.ReferrerTypes.Email
                };
                // The tapped email object itself is handed to the body view page model, together
                // with the Email referrer type.
                await navServ.PushPage(PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(initArgs, false), null);
            }
            ((ListView)sender).SelectedItem = null;
        }

    }
}
