/*
 * Shows a list of sales appointments handed over in an InitArgs, together with a filter label in
 * AppointmentStatus. Tapping an appointment's comments image opens a popup bound to a new
 * CommentsPopupPageModel for that appointment. Any other init data makes the page close itself.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.PageModels
{
    public class AppointmentsPageModel : DataAwarePageModel
    {
        private string appointmentStatus;
        public override bool IsCompanyNameVisible => true;

        public string AppointmentStatus
        {
            get { return appointmentStatus; }
            set
            {
                appointmentStatus = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Get-only, so bindings always see the same collection instance; InitializeData refills it
        /// through Reset.
        /// </summary>
        public SmartCollection<SalesAppointment> AppointmentsList { get; }

        public ICommand CommentsImageClickCommand
        {
            get { return commentsImageClickCommand; }
            set
            {
                commentsImageClickCommand = value;
                RaisePropertyChanged(() => CommentsImageClickCommand);
            }
        }

        private ICommand commentsImageClickCommand;

        public AppointmentsPageModel()
        {
            AppointmentsList = new SmartCollection<SalesAppointment>();
            CommentsImageClickCommand = new ExtendedCommand<SalesAppointment>(CommentsImageClicked);
        }

        /// <summary>
        /// Carries the appointments to show and the filter text displayed as AppointmentStatus.
        /// </summary>
        public class InitArgs
        {
            public System.Collections.Generic.List<SalesAppointment> Appointments { get; set; }
            public string Filter { get; set; }
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // The pattern both checks the type and binds initArgs; a null initData also fails the
            // check.
            if (!(initData is InitArgs initArgs))
            {
                //This should never happen, but if it does,
                //Then the page is useless, so pop it
                await NavigationService.PopPage();
                // Returns true even after closing the page.
                return true;
            }
            //Assign the data we will be using
            AppointmentsList.Reset(initArgs.Appointments);
            AppointmentStatus = initArgs.Filter;

            return true;
        }

        private async void CommentsImageClicked(SalesAppointment appt)
        {
            // Each tap creates a new popup and page model, so nothing carries over between
            // appointments.
            CommentsPopup commentsPopup = new CommentsPopup();
            CommentsPopupPageModel pageModel = new CommentsPopupPageModel(appt);

            commentsPopup.BindingContext = pageModel;

            await NavigationService.PushPopUpPage(commentsPopup);
        }
    }
}
