/*
 * Code-behind for a list of recently actioned prospects. Tapping a row clears the selection and
 * opens that person's customer details. Closing a date picker or picker with a value chosen runs
 * the page model's LoadProspectsCommand to reload the list. The date and picker handlers take
 * their control from sender, so one handler can serve several controls of that type.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
	public partial class RecentlyActionedCustomerPage
	{
		public RecentlyActionedCustomerPage()
		{
			InitializeComponent();
		}

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if(e != null)
            {
                RecentProspect taprect = e.Item as RecentProspect;
                // Navigation is taken from the FreshMvvm container on each tap.
                INavigationService svc = FreshMvvm.FreshIOC.Container.Resolve<INavigationService>();
                if (sender != null)
                {
                    (sender as ListView).SelectedItem = null;
                }

                var initArgs = new CustomerDetailsPageModel.InitArgs()
                {
                    Customer = new Models.ALNOVIACustomer { id = (long)taprect.PersonId }
                };
                await svc.PushPage(PageModelHelper.ResolvePageModel<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs));
            }
        }

        private void Handle_DatePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var DatePicker = sender as RalvaRio.Controls.ExtendedDatePicker;
            // This reacts only when IsFocused turns false, that is after the date picker is
            // dismissed, and only if a date was picked.
            if(e.PropertyName == "IsFocused" && !DatePicker.IsFocused)
            {
                if(DatePicker.SelectedDate != null)
                {
                    (BindingContext as RecentlyActionedCustomerPageModel).LoadProspectsCommand.Execute(null);
                }
        }
        }

        private void Handle_PickerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var Picker = sender as RalvaRio.Controls.ExtendedPicker;
            if (e.PropertyName == "IsFocused" && !Picker.IsFocused)
            {
                if (Picker.SelectedItem != null)
                {
                    (BindingContext as RecentlyActionedCustomerPageModel).LoadProspectsCommand.Execute(null);
                }
            }
        }

        private void Handle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
    }
}
