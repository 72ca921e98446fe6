/*
 * Code-behind for a prospect search page. When either date picker closes with a date chosen, it
 * asks the bound ProspectsPageModel to reload desk log entries and logs a search event. Tapping a
 * listed prospect opens that person's customer details. The two picker handlers differ only in
 * which picker they check.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using System.ComponentModel;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
	public partial class ProspectsPage : RalvaRio.Util.Pages.BasePage
	{
		public ProspectsPage()
		{
			InitializeComponent();
		}

        /// <summary>
        /// This runs on any property change of the From picker. Reacting only when IsFocused turns
        /// false makes the reload run once the user dismisses the picker, not while it is open.
        /// </summary>
        private async void FromHandle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsFocused" && !FromPicker.IsFocused)
            {
                if (FromPicker.SelectedDate != null)
                {
                    // The reload is awaited first, so the search event is logged only after it
                    // completes without throwing.
                    await (BindingContext as ProspectsPageModel).LoadDesklogEntries();

                    ServiceHelper.LoggingService.LogEvent(CustomEventLoggingInfo.CreateAmplitudeEvent(Constants.Logging.AmplitudeEvents.SubmitProspectSearch, true));
                }
            }
        }

        private async void ToHandle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsFocused" && !ToPicker.IsFocused)
            {
                if (ToPicker.SelectedDate != null)
                {
                    await (BindingContext as ProspectsPageModel).LoadDesklogEntries();

                    ServiceHelper.LoggingService.LogEvent(CustomEventLoggingInfo.CreateAmplitudeEvent(Constants.Logging.AmplitudeEvents.SubmitProspectSearch, true));
                }
            }
        }

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if ((e == null) || (sender == null)) return;

            var prospect = e.Item as Prospects;
            var customer = new ALNOVIACustomer()
            {
                id = prospect.PersonId
            };

            var initArgs = new CustomerDetailsPageModel.InitArgs()
            {
                Customer = customer,
                SourcePage = PageTypes.Prospects
            };

            // The details page gets a customer holding only the prospect's PersonId, with
            // Prospects as the source page. The row's selection is cleared after the push returns.
            await ServiceHelper.NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs));

            (sender as ListView).SelectedItem = null;
        }
    }
}
