/*
 * Handles taps on the appointment and showroom lists by opening the customer journey page for the
 * tapped entry. Both handlers resolve the navigation service from the FreshMvvm container. They
 * then build the page model from init arguments that carry the entry's ID as customer ID and a
 * referrer naming the list. They differ only in the shared desklog-visit state: an appointment tap
 * clears it, while a showroom tap sets it from the entry before pushing the page.
 */
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class AppointmentsList : Frame
    {
        public AppointmentsList()
        {
            InitializeComponent();
        }

        void Handle_AppointmentTapped(object sender, ItemTappedEventArgs e)
        {
            if (e != null)
            {
                // A tapped item of another type casts to null, which skips navigation but still
                // clears the selection below.
                var app = e.Item as MyDayAppointment;

                var _navigation = FreshIOC.Container.Resolve<INavigationService>();

                if (app != null)
                {
                    AppGlobalData.ClearDesklogVisit();
                    _navigation.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>(new CustomerJourneyPageModel.InitArgs()
                    {
                        CustomerId = app.ID,
                        Referrer = CustomerJourneyPageModel.ReferrerTypes.Appointments
                    }));
                }

                // Resetting the selection lets the same row be tapped again later. The cast
                // assumes the sender is a ListView.
                if (sender != null)
                    ((ListView)sender).SelectedItem = null;
            }
        }

        void Handle_ShowroomTapped(object sender, ItemTappedEventArgs e)
        {
            if (e != null)
            {
                var app = e.Item as MyDayShowroom;

                var _navigation = FreshIOC.Container.Resolve<INavigationService>();

                if (app != null)
                {
                    // Set before the page model is resolved, so the visit ID is already stored
                    // when the journey page is built.
                    AppGlobalData.SetDesklogVisit(app.ID, app.DesklogVisitId);
                    _navigation.PushPage(PageModelHelper.ResolvePageModel<CustomerJourneyPageModel, CustomerJourneyPageModel.InitArgs>(new CustomerJourneyPageModel.InitArgs()
                    {
                        CustomerId = app.ID,
                        Referrer = CustomerJourneyPageModel.ReferrerTypes.Showroom
                    }));
                }

                if (sender != null)
                    ((ListView)sender).SelectedItem = null;
            }
        }
    }
}
