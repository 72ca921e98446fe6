/*
 * Lists service equity leads. Losing focus on either date filter reloads the leads, but only when
 * that picker holds a date. Tapping a lead passes its customer id to the page model.
 */
using System.ComponentModel;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
	public partial class ServiceEquityPage : BasePage
	{
        private ServiceEquityPageModel pageModel => BindingContext as ServiceEquityPageModel;

        public ServiceEquityPage()
        {
            InitializeComponent();

            // A star height lets the content row take all the remaining vertical space.
            ContentRowHeight = new GridLength(1, GridUnitType.Star);
        }

        private async void StartDatePicker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // refresh page when focus is lost on filters
            if (e.PropertyName == VisualElement.IsFocusedProperty.PropertyName && !StartDatePicker.IsFocused)
            {
                // A picker left without a date does not trigger a reload when it loses focus.
                if (StartDatePicker.SelectedDate.HasValue)
                {
                    await pageModel.GetLeads(false);
                }
            }
        }

        private async void EndDatePicker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // refresh page when focus is lost on filters
            if (e.PropertyName == VisualElement.IsFocusedProperty.PropertyName && !EndDatePicker.IsFocused)
            {
                if (EndDatePicker.SelectedDate.HasValue)
                {
                    await pageModel.GetLeads(false);
                }
            }
        }

        private async void Lead_Tapped(object sender, ItemTappedEventArgs e)
        {
            // Events with a null argument or sender are ignored.
            if (e == null || sender == null)
            {
                return;
            }

            var lead = e.Item as ServiceEquityEntry;

            // The tapped item is read as a ServiceEquityEntry, and only its CustomerId is
            // forwarded.
            await pageModel.LeadSelected(lead.CustomerId);
        }
    }
}
