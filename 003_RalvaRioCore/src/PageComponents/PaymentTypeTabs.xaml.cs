/*
 * Content view that hosts the payment-type radio buttons and reports a tapped choice to the page
 * model's payment-type command.
 */
using System;
using RalvaRio.Core.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class PaymentTypeTabs : ContentView
    {
        public PaymentTypeTabs()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only runs for senders that are PaymentTypeRadioButton; any other sender is ignored.
        /// </summary>
        void RadioButtonTapped(object sender, EventArgs e)
        {
            var radioButton = sender as PaymentTypeRadioButton;

            if (radioButton != null)
            {
                UnselectAllButtons();
                // Flips the current state rather than setting it to true, so tapping a selected
                // button deselects it.
                radioButton.Selected = !radioButton.Selected;
                // Runs after the flip, so the command always sees the state after the tap.
                FireUpdateCommand(radioButton);
            }

        }

        private void UnselectAllButtons ()
		{ 
        }

        /// <summary>
        /// Does nothing unless the binding context is a NorsaLinNewPageModel whose command is
        /// set.
        /// </summary>
        private void FireUpdateCommand(PaymentTypeRadioButton selectedPaymentType)
		{
            // Any other binding context type is ignored here.
            var viewModel = this.BindingContext as NorsaLinNewPageModel;

            if (viewModel != null)
            {
                // The command gets the button's BindingContext, meaning the item bound to that
                // button, not the control itself.
                if (viewModel.PaymentTypeChangedCommand != null)
                    viewModel.PaymentTypeChangedCommand.Execute(selectedPaymentType.BindingContext);
            }
        }
    }
}
