/*
 * Shows a popup menu of customer actions and passes each tap on to a handler that the caller
 * supplies. The constructor fixes which items are visible, based on a flag, a user rule and two
 * permission checks. OnAppearing attaches one tap recognizer per item, and OnDisappearing clears
 * them again. Each tap method awaits Close first and only then invokes its public handler field,
 * so the caller's code runs after the popup has been dismissed. Callers assign the handler fields
 * and may call the Change…Visibility methods before showing the popup.
 */
using RalvaRio.Core.Rules;
using RalvaRio.Util.ServiceInterfaces;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Essentials;
using Permissions = RalvaRio.Util.ServiceInterfaces.Permissions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FreshMvvm;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.PageComponents
{
    public partial class CustomerHeaderBarPopupMenu : BasePopupPage
    {
        /// <summary>
        /// Plain public delegate fields rather than events. A caller assigns one per action. When a
        /// field is left null, tapping its item only closes the popup, because each tap method uses
        /// a null-conditional invoke.
        /// </summary>
        public EventHandler PhoneClickedHandler;
        public EventHandler EmailClickedHandler;
        public EventHandler AddNoteClickedHandler;
        public EventHandler CustomerDetailsClickedHandler;
        public EventHandler InsuranceOtherClickedHandler;
        public EventHandler TextCustomerClickedHandler;
        public EventHandler ViewCustomerQuestionsHandler;
        public EventHandler ViewWorksheetsHandler;
        public EventHandler CreditAppDispositionHandler;
        public EventHandler ManualTaskHandler;
        public EventHandler VideosClickedHandler;
        public EventHandler eBrochureClickedHandler;

        /// <summary>
        /// Each recognizer is created once and reused on every Register call. Reusing the same
        /// instance is what lets the "-=" in Register remove the subscription left from an earlier
        /// appearance.
        /// </summary>
        private TapGestureRecognizer phoneTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer emailTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer addNoteTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer customerDetailsTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer insuranceOtherTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer textCustomerTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer customerQuestionsGesture = new TapGestureRecognizer();
        private TapGestureRecognizer viewWorksheetsGesture = new TapGestureRecognizer();
        private TapGestureRecognizer creditAppDispositionGesture = new TapGestureRecognizer();
        private TapGestureRecognizer manualTaskGesture = new TapGestureRecognizer();
        private TapGestureRecognizer videosTappedGesture = new TapGestureRecognizer();
        private TapGestureRecognizer eBrochureTappedGesture = new TapGestureRecognizer();
		/// <summary>
		/// When showCustomerJourneyButton is true, only the icon and label change to Customer
		/// Journey. Taps on that item still go through CustomerDetailsClicked to
		/// CustomerDetailsClickedHandler.
		/// </summary>
		public CustomerHeaderBarPopupMenu(bool showCustomerJourneyButton)
		{
			InitializeComponent();

            //Set the button to display Customer Journey instead of Customer Details
            if (showCustomerJourneyButton)
            {
                // The button gets set in the Xaml
                CustomerDetailsButton.Text = "md-directions-walk";
                CustomerDetailsLabel.Text = "Customer Journey";
            }

            //Controls if user is able to view the Credit Application Disposition button
            if(UserRules.HasCreditDisposition())
                CreditAppDispositionMenuItem.IsVisible = true;
            else
                CreditAppDispositionMenuItem.IsVisible = false;

            // The permission service is resolved from the FreshIOC container each time a menu is
            // constructed. Both checks run against the impersonated user, so the visible items
            // follow that user's rights.
            var permissions = FreshIOC.Container.Resolve<IPermissionService>();
            var textCustomerPermission = permissions.HavePermissionImpersonatedUser(Permissions.TextCustomer);
            TextCustomerMenuItem.IsVisible = textCustomerPermission;

            var manualTaskPermission = permissions.HavePermissionImpersonatedUser(Permissions.PerformManualTask);
            ManualTaskMenuItem.IsVisible = manualTaskPermission;
        }

        /// <summary>
        /// Runs on every appearance. Taking the handler off before adding it again keeps exactly
        /// one subscription per recognizer. For example, on a second appearance the "-=" removes
        /// the first subscription and the "+=" restores it, so one tap still raises one call.
        /// </summary>
        private void Register()
        {
            phoneTappedGesture.Tapped -= PhoneClicked;
            phoneTappedGesture.Tapped += PhoneClicked;
            PhoneMenuItem.GestureRecognizers.Add(phoneTappedGesture);

            emailTappedGesture.Tapped -= EmailClicked;
            emailTappedGesture.Tapped += EmailClicked;
            EmailMenuItem.GestureRecognizers.Add(emailTappedGesture);

            addNoteTappedGesture.Tapped -= AddNoteClicked;
            addNoteTappedGesture.Tapped += AddNoteClicked;
            AddNoteMenuItem.GestureRecognizers.Add(addNoteTappedGesture);

            customerDetailsTappedGesture.Tapped -= CustomerDetailsClicked;
            customerDetailsTappedGesture.Tapped += CustomerDetailsClicked;
            CustomerDetailsMenuItem.GestureRecognizers.Add(customerDetailsTappedGesture);

            insuranceOtherTappedGesture.Tapped -= InsuranceOtherClicked;
            insuranceOtherTappedGesture.Tapped += InsuranceOtherClicked;
            InsuranceOtherMenuItem.GestureRecognizers.Add(insuranceOtherTappedGesture);

            textCustomerTappedGesture.Tapped -= TextCustomerClicked;
            textCustomerTappedGesture.Tapped += TextCustomerClicked;
            TextCustomerMenuItem.GestureRecognizers.Add(textCustomerTappedGesture);

            customerQuestionsGesture.Tapped -= ViewCustomerQuestionsClicked;
            customerQuestionsGesture.Tapped += ViewCustomerQuestionsClicked;
            ViewCustomerQuestionsMenuItem.GestureRecognizers.Add(customerQuestionsGesture);

            viewWorksheetsGesture.Tapped -= ViewWorksheetsClicked;
            viewWorksheetsGesture.Tapped += ViewWorksheetsClicked;
            ViewWorksheetsMenuItem.GestureRecognizers.Add(viewWorksheetsGesture);

            creditAppDispositionGesture.Tapped -= CreditAppDispositionClicked;
            creditAppDispositionGesture.Tapped += CreditAppDispositionClicked;
            CreditAppDispositionMenuItem.GestureRecognizers.Add(creditAppDispositionGesture);

            manualTaskGesture.Tapped -= ManualTaskClicked;
            manualTaskGesture.Tapped += ManualTaskClicked;
            ManualTaskMenuItem.GestureRecognizers.Add(manualTaskGesture);

            videosTappedGesture.Tapped -= VideosClicked;
            videosTappedGesture.Tapped += VideosClicked;
            VideosMenuItem.GestureRecognizers.Add(videosTappedGesture);

            eBrochureTappedGesture.Tapped -= eBrochureClicked;
            eBrochureTappedGesture.Tapped += eBrochureClicked;
            eBrochureMenuItem.GestureRecognizers.Add(eBrochureTappedGesture);
        }

        /// <summary>
        /// Clearing empties each item's whole recognizer collection, so it also removes any
        /// recognizer added to these items elsewhere. Because the lists are empty again, the next
        /// Register can add the same recognizer without it appearing twice.
        /// </summary>
        private void Unregister()
        {
            PhoneMenuItem.GestureRecognizers.Clear();
            EmailMenuItem.GestureRecognizers.Clear();
            AddNoteMenuItem.GestureRecognizers.Clear();
            CustomerDetailsMenuItem.GestureRecognizers.Clear();
            InsuranceOtherMenuItem.GestureRecognizers.Clear();
            TextCustomerMenuItem.GestureRecognizers.Clear();
            ViewCustomerQuestionsMenuItem.GestureRecognizers.Clear();
            ViewWorksheetsMenuItem.GestureRecognizers.Clear();
            CreditAppDispositionMenuItem.GestureRecognizers.Clear();
            ManualTaskMenuItem.GestureRecognizers.Clear();
            VideosMenuItem.GestureRecognizers.Clear();
            eBrochureMenuItem.GestureRecognizers.Clear();
        }

        /// <summary>
        /// The base call runs first, then the recognizers are attached, so the items respond to
        /// taps only while the popup is on screen.
        /// </summary>
        protected override void OnAppearing()
		{
			base.OnAppearing();
			this.Register();
		}

		/// <summary>
		/// The recognizers are detached before the base disappearing logic runs.
		/// </summary>
		protected override void OnDisappearing()
		{
			this.Unregister();
			base.OnDisappearing();
		}

        /// <summary>
        /// Overrides the item's current visibility whenever it is called. This includes the
        /// Customer Journey variant set up in the constructor, so it should be called before the
        /// popup is shown.
        /// </summary>
        public void ChangeCustomerDetailsVisibility(bool IsVisible)
        {
            CustomerDetailsMenuItem.IsVisible = IsVisible;
        }

        public void ChangeCustomerQuestionsVisibility(bool IsVisible)
        {
            ViewCustomerQuestionsMenuItem.IsVisible = IsVisible;
        }

        public void ChangeViewWorksheetsVisibility(bool IsVisible)
        {
            ViewWorksheetsMenuItem.IsVisible = IsVisible;
        }

        public void ChangeEbrochureVisibility(bool isVisible) 
        { 
            this.eBrochureMenuItem.IsVisible = isVisible;
        }

        /// <summary>
        /// Pattern shared by every tap method below: await Close, then forward the original sender
        /// and event args to the matching handler. If Close throws, the handler is never invoked.
        /// </summary>
        private async void PhoneClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.PhoneClickedHandler?.Invoke(sender, e);
        }

        private async void EmailClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.EmailClickedHandler?.Invoke(sender, e);
        }

        private async void AddNoteClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.AddNoteClickedHandler?.Invoke(sender, e);
        }

        private async void CustomerDetailsClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.CustomerDetailsClickedHandler?.Invoke(sender, e);
        }

        private async void InsuranceOtherClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.InsuranceOtherClickedHandler?.Invoke(sender, e);
        }

        private async void TextCustomerClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.TextCustomerClickedHandler?.Invoke(sender, e);
        }

        private async void ViewCustomerQuestionsClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.ViewCustomerQuestionsHandler?.Invoke(sender, e);
        }

        private async void ViewWorksheetsClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.ViewWorksheetsHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// Only closes the popup. No caller handler is invoked.
        /// </summary>
        private async void CloseClicked(object sender, EventArgs e)
        {
            await this.Close();
        }

        /// <summary>
        /// The Credit Application Disposition item is visible only when
        /// UserRules.HasCreditDisposition() returned true at construction time.
        /// </summary>
        private async void CreditAppDispositionClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.CreditAppDispositionHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// The Manual Task item is visible only when the impersonated user held the
        /// PerformManualTask permission at construction time.
        /// </summary>
        private async void ManualTaskClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.ManualTaskHandler?.Invoke(sender, e);
        }

        private async void VideosClicked(object sender, EventArgs e)
        {
            await this.Close();
            this.VideosClickedHandler?.Invoke(sender, e);
        }

        private async void eBrochureClicked(object sender, EventArgs e)
        {
            await this.Close();
            eBrochureClickedHandler?.Invoke(sender, e);
        }

    }
}
