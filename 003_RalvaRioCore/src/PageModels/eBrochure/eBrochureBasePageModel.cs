/*
 * Provides the shared base for each wizard step page. It holds state passed between steps: context
 * id, customer, opportunity, brochure data and email editor data. Back and Next commands call
 * virtual handlers, gated by each page's SupportedNavigation. State is loaded from InitArgs on
 * init and brochure data is taken back from BackArgs when a later step pops. A SendEmailMessage
 * cancel carrying this wizard's context id makes the page remove itself from navigation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;

using RalvaRio.Core.Models;
using RalvaRio.Util.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Models.SendEmailMessage;
using RalvaRio.Core;
using RalvaRio.Util.PageModels;
using RalvaRio.Core.Queries;
using static RalvaRio.Core.PageModels.EmailEditorPageModel;
using RalvaRio.Util.ServiceInterfaces;
using static RalvaRio.Util.Helpers.Constants;
using System.Linq.Expressions;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.PageModels.eBrochure
{
    public abstract class eBrochureBasePageModel : DataAwarePageModel
    {

        #region - Enums -

        public enum NavTypes
        {
            Back,
            Next,
            All
        }

        /// <summary>
        /// Numeric values drive StepPosition, running from 0 for SelectVehicle to 4 for
        /// ComposeEmail.
        /// </summary>
        public enum Steps
        {
            SelectVehicle = 0,
            VehicleOptions,
            Personalize,
            InternetPrice,
            ComposeEmail
        }

        #endregion

        #region - Local Data -

        //Data that needs to be passed between views
        protected Guid WizardContextId;

        #endregion

        #region - Public Data -

        /// <summary>
        /// Each step page reports its own position, which feeds StepPosition.
        /// </summary>
        public abstract Steps Step { get; }
        public abstract NavTypes SupportedNavigation { get; }

        // Step Indicatore
        public int StepPosition { get { return (int)Step; } }
        /// <summary>
        /// Hard-coded to match the five Steps members, so adding a step means changing both.
        /// </summary>
        public int StepCount { get { return 5; } }

        /// <summary>
        /// For example, All makes both CanGoBack and CanGoForward true, while Back makes only
        /// CanGoBack true.
        /// </summary>
        public bool CanGoBack { get { return SupportedNavigation == NavTypes.All || SupportedNavigation == NavTypes.Back; } }
        public bool CanGoForward { get { return SupportedNavigation == NavTypes.All || SupportedNavigation == NavTypes.Next; } }

        protected ALNOVIACustomer Customer { get; set; }
        protected Opportunity Oppty { get; set; }

        /// <summary>
        /// Starts as an empty object so bindings and subclasses never see null before
        /// InitializeData runs.
        /// </summary>
        private eBrochureData _eBrochureData = new eBrochureData();

        public eBrochureData eBrochureData
        {
            get { return _eBrochureData; }
            set { _eBrochureData = value; RaisePropertyChanged(nameof(eBrochureData)); }
        }
        /// <summary>
        /// Set by subclasses from editor results and handed back into the editor when the email
        /// step is reopened.
        /// </summary>
        protected EmailEditorPageModel.SharedData EmailEditorData { get; set; }

        public override bool UnregisterUnsubscribeOnDisappearing => false;

        private ExtendedCommand backCommand;
        public ExtendedCommand BackCommand
        {
            get { return backCommand; }
            set
            {
                backCommand = value;
                RaisePropertyChanged(nameof(BackCommand));
            }
        }

        private ExtendedCommand nextCommand;
        public ExtendedCommand NextCommand
        {
            get { return nextCommand; }
            set
            {
                nextCommand = value;
                RaisePropertyChanged(nameof(NextCommand));
            }
        }

        #endregion

        #region - Constructors -

        /// <summary>
        /// The lambdas call the virtual handlers only when executed, so subclass overrides of
        /// NextClicked take effect.
        /// </summary>
        public eBrochureBasePageModel()
        {
            BackCommand = new ExtendedCommand
            (
                () => BackClicked(),
                () => BackClickedCanExecute()
            );
            NextCommand = new ExtendedCommand
            (
                () => NextClicked(),
                () => NextClickedCanExecute()
            );
        }

        #endregion

        #region - Overrides -

        /// <summary>
        /// initData must be an InitArgs with non-null Customer and Oppty; any other object yields a
        /// null cast and a NullReferenceException below.
        /// </summary>
        public override Task<bool> InitializeData(object initData)
        {
            IsLoadingData = true;

            var initArgs = initData as InitArgs;

            WizardContextId = initArgs.WizardContextId;
            // A null incoming brochure is replaced with a new one so the id assignments below
            // always have a target.
            eBrochureData = initArgs.eBrochureData ?? new eBrochureData();

            Customer = initArgs.Customer;
            Oppty = initArgs.Oppty;

            // A customer without an Id gives PersonId 0.
            eBrochureData.PersonId = Customer.Id.GetValueOrDefault();
            eBrochureData.DealId = Oppty.id;

            IsLoadingData = false;

            return Task.FromResult(true);
        }

        /// <summary>
        /// Only BackArgs are handled here; other returned objects, such as editor SharedData, are
        /// left to subclasses.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            IsLoadingData = true;

            var result = returnedData as BackArgs;

            if (result != null)
            {
                // Takes the clone that the popped page built in BackClicked, so edits made on
                // later steps carry back.
                eBrochureData = result.eBrochureData;

            }

            IsLoadingData = false;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Releases every object shared between steps along with both commands, then lets the base
        /// finish.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    eBrochureData?.Dispose();
                    eBrochureData = null;

                    Customer?.Dispose();
                    Customer = null;

                    Oppty?.Dispose();
                    Oppty = null;

                    EmailEditorData?.Dispose();
                    EmailEditorData = null;

                    BackCommand = null;
                    NextCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void Subscribe()
        {

            // Unsubscribing first keeps repeated Subscribe calls from registering the handler
            // twice.
            Unsubscribe();
            base.Subscribe();

            // Cancels from other wizards are ignored by the context-id check; each subscribed page
            // of this wizard removes itself, clearing the wizard's pages.
            MessagingCenter.Subscribe<SendEmailMessage>(this, "SendEmailMessage", message =>
            {
                //Cancelled clicked
                if (message.SourceContextId == WizardContextId && message.Action == ActionTypes.Cancel)
                {
                    NavigationService.RemovePage(InstanceID);
                }
            });

        }

        protected override void Unsubscribe()
        {
            MessagingCenter.Unsubscribe<SendEmailMessage>(this, "SendEmailMessage");

            base.Unsubscribe();
        }

        #endregion

        #region - Data -

        public class InitArgs
        {
            // Context Id
            public Guid WizardContextId { get; set; }

            // Required: Currently Selected Customer
            public ALNOVIACustomer Customer { get; set; }

            // Required: Currently Selected Opportunity
            public Opportunity Oppty { get; set; }

            public eBrochureData eBrochureData { get; set; }
        }

        public class BackArgs
        {
            public eBrochureData eBrochureData { get; set; }
        }

        #endregion

        #region - Command Handlers -

        public virtual void BackClicked()
        {
            // The previous page receives this as BackArgs in ReturnData and adopts the brochure
            // data.
            NavigationService.PopPage(new BackArgs() { eBrochureData = eBrochureData.DeepClone() });
        }
        public virtual bool BackClickedCanExecute()
        {
            return CanGoBack;
        }

        /// <summary>
        /// Empty by default; step pages override it to validate, save or navigate forward.
        /// </summary>
        public virtual void NextClicked() { }
        public virtual bool NextClickedCanExecute()
        {
            return CanGoForward;
        }

        #endregion
    }
}
