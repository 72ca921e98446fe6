/*
 * Backs a popup for writing a note against a customer or an existing activity. Init stores
 * whichever object was passed, and the Note setter turns the save button on or off. On save,
 * MakeNoteActivity builds a new Note-type Activity from the stored source, posts it to the
 * "Activities" endpoint and broadcasts it as "NoteSaved". The popup then closes and the model
 * disposes itself.
 */
using RalvaRio.Core.Models;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using RalvaRio.Util.Attributes;
using RalvaRio.Util.Helpers;
using System.Linq.Expressions;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class AddNotePageModel : RalvaRio.Util.PageModels.BasePageModel
    {
        private string note;
        private bool savingData;
        private bool saveButtonEnabled;
        private ICommand saveNoteClickedCommand;
        private ICommand cancelClickedCommand;

        /// <summary>
        /// Only one of customer and activity is set by Init; MakeNoteActivity reads whichever is
        /// non-null, giving the customer first pick.
        /// </summary>
        private ALNOVIACustomer customer;
        /// <summary>
        /// Built fresh by MakeNoteActivity on every save and disposed with the model.
        /// </summary>
        private Activity activityToComplete;
        private IEndpointService<Activity> activityEndpoint;
        private Activity activity;

        public string Note
        {
            get { return note; }
            set
            {
                note = value;
                // Null and empty text both disable saving, so a note must have at least one
                // character before it can be posted.
                if (!string.IsNullOrEmpty(note))
                {
                    SaveButtonEnabled = true;
                }
                else
                {
                    SaveButtonEnabled = false;
                }
                RaisePropertyChanged();
            }
        }

        public bool SavingData
        {
            get { return savingData; }
            set
            {
                savingData = value;
                RaisePropertyChanged();
            }
        }

        public bool SaveButtonEnabled
        {
            get { return saveButtonEnabled; }
            set
            {
                saveButtonEnabled = value;
                RaisePropertyChanged();
            }
        }

        public ICommand SaveNoteClickedCommand
        {
            get { return saveNoteClickedCommand; }
            set
            {
                saveNoteClickedCommand = value;
                RaisePropertyChanged(() => SaveNoteClickedCommand);
            }
        }

        public ICommand CancelClickedCommand
        {
            get { return cancelClickedCommand; }
            set
            {
                cancelClickedCommand = value;
                RaisePropertyChanged(() => CancelClickedCommand);
            }
        }

        public AddNotePageModel() : base("Unknown Page", false)
        {
            SaveNoteClickedCommand = new ExtendedCommand(SaveNoteClicked);
            CancelClickedCommand = new ExtendedCommand(CancelClicked);

            // Created once per model, used by SaveNoteClicked and released in Dispose.
            activityEndpoint = ClientService.AppEndpoint<Activity>("Activities");
        }

        public override void Dispose(bool disposing)
        {
            // The IsDisposed guard keeps the owned objects from being disposed twice when Dispose
            // runs again, for example after SaveNoteClicked has already called it.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    activityEndpoint?.Dispose();
                    activityToComplete?.Dispose();
                    customer?.Dispose();
                    activity?.Dispose();

                    activityEndpoint = null;
                    activityToComplete = null;
                    customer = null;
                    activity = null;

                    // Going through the property setters raises change notifications, so bound
                    // buttons also let go of the commands.
                    SaveNoteClickedCommand = null;
                    CancelClickedCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // Any other initData leaves both sources null, so a later save throws in
            // MakeNoteActivity; the catch in SaveNoteClicked logs that exception.
            if (initData is ALNOVIACustomer)
            {
                customer = initData as ALNOVIACustomer;
            }
            else if (initData is Activity)
            {
                activity = initData as Activity;
                // Pre-fills the editor with the activity's existing comments, which also enables
                // the save button when they are non-empty.
                Note = activity.UserComments;
            }
        }

        private async void SaveNoteClicked()
        {
            try
            {
                SavingData = true;

                // The note is built, posted, announced and closed in that order; an exception at
                // any step skips the remaining steps and lands in the catch.
                MakeNoteActivity();
                await activityEndpoint.PostAsync(activityToComplete);
                // Subscribers receive the posted Activity itself as the message sender.
                MessagingCenter.Send(activityToComplete, "NoteSaved");
                await NavigationService.PopPopupPage();
                Dispose();
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SaveNoteClicked)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the note"), true, 0));
            }
            // Runs after success or a logged failure, so the saving indicator is always cleared.
            SavingData = false;
        }
        private async void CancelClicked()
        {
            await NavigationService.PopPopupPage(false, true);
        }
        public void MakeNoteActivity()
        {
            // At least one source is required to supply the company, customer and opportunity ids.
            if (customer == null && activity == null)
            {
                throw new Exception("There was an unknown exception while trying to create the comment.");
            }
            // Id 0 with both closed and completed dates filled in makes this a new, already
            // completed note. With a customer, CompanyId, CustomerId and OpportunityId come from
            // the customer; with only an activity, all three come from that activity.
            activityToComplete = new Activity
            {
                Id = 0,
                ActiveDate = DateTime.Now,
                ClosedDate = null,
                CompanyId = customer != null ? customer.CompanyId : activity.CompanyId,
                CompletedById = ClientService.CurrentUser.CurrentUserId,
                CompletedDate = DateTime.Now,
                CompletedDateDirty = false,
                CustomerId = (int?)customer?.id ?? activity?.CustomerId,
                CurrentOwnerId = ClientService.CurrentUser.CurrentUserId,
                EntryDate = DateTime.Now,
                LastEditDate = DateTime.Now,
                EmailMessageId = null,
                Name = "Note",
                OpportunityId = (int?)customer?.OpportunityId ?? activity?.OpportunityId,
                Type = ActivityTypes.Note,
                NoShow = false,
                NextDueDate = null,
                UserComments = Note
            };
        }
    }
}
