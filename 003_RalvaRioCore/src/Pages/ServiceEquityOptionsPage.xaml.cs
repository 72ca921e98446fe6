/*
 * Lays out the service equity options quote differently for phones and tablets, then reacts to
 * input on the bound payment items. Input handlers act only once the page model is bound, has
 * finished loading and has options. A term label bound to a selected payment schedules a one-time
 * scroll that brings it into view. Decimal entries are re-validated on each text change and shown
 * without decimals. Sell rate entries are re-parsed on unfocus, stored on their Payment and
 * reformatted with its format string.
 */
using System;
using RalvaRio.Controls;
using RalvaRio.Core.Models.LiteQuote;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
	public partial class ServiceEquityOptionsPage : BasePage
	{
        /// <summary>
        /// Last term label found bound to a selected payment; a scheduled scroll reads this field
        /// when it runs, so a later label replaces an earlier one.
        /// </summary>
        private VisualElement scrollToTermLabel;
        /// <summary>
        /// One-shot flag, cleared after the first scheduled callback runs, so later selections
        /// still update the label field but no longer scroll.
        /// </summary>
        private bool canScrollToTermLabel = true;

        private ServiceEquityOptionsPageModel pageModel => BindingContext as ServiceEquityOptionsPageModel;

        /// <summary>
        /// False when BindingContext is not this page model, while loading, or when Options is
        /// null; comparing with false makes a null page model count as false.
        /// </summary>
        private bool canValidate => pageModel?.IsLoadingData == false && pageModel.Options != null;

        public ServiceEquityOptionsPage()
        {
            InitializeComponent();
            ConfigurePage();

            TaxEntry.Entry.VisualStateDisabled();
        }

        private void ConfigurePage()
        {
            // Phones scroll the whole content container, while tablets scroll only QuoteContainer
            // inside the tablet scroll view.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                // wrap page content grid in a ScrollView for phones
                var scrollView = new ScrollView
                {
                    Content = PageContentContainer
                };

                BaseContent = scrollView;
            }
            else
            {
                // Force visibility true on setting content. Design-time visibility creates a 
                // disparity when running the app due to conditional page layouts.
                TabletScrollView.IsVisible = true;
                TabletScrollView.Content = QuoteContainer;
            }

            // The container becomes fully opaque only after the layout for the current idiom is in
            // place.
            PageContentContainer.Opacity = 1;
        }

        private void TermLabel_BindingContextChanged(object sender, EventArgs e)
        {
            if (sender is Label termLabel && (termLabel?.BindingContext as Payment)?.Selected == true)
            {
                scrollToTermLabel = termLabel;

                ThreadHelper.InvokeOnMainThread(async () =>
                {
                    if (canScrollToTermLabel)
                    {
                        await PaymentGridScrollView.ScrollToAsync(scrollToTermLabel, ScrollToPosition.MakeVisible, false);
                    }

                    canScrollToTermLabel = false;
                }, 1000);
            }
        }

        private void Decimal_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (!canValidate)
            {
                return;
            }

            ExtendedEntry entryView = sender.Entry;

            string oldText = e.OldTextValue;
            string newText = e.NewTextValue;

            // The validated nullable value is written back with "N0", which gives group separators
            // and no decimals; 12345 shows as "12,345" in an en-US culture, and a null result
            // empties the entry.
            entryView.Text = UtilsHelper.DecimalUtility.ValidateTextChange(oldText, newText, 0, null)?.ToString("N0");
        }

        private void SellRate_Unfocused(object sender, FocusEventArgs e)
        {
            if (!canValidate)
            {
                return;
            }

            Entry entry = sender as Entry;

            // Only entries bound to a Payment are handled; the stored SellRateEntered, as text,
            // serves as the old value for validation.
            if ((entry?.BindingContext as Payment) is Payment pmt)
            {
                pmt.SellRateEntered = UtilsHelper.DecimalUtility.ValidateTextChange(
                    pmt.SellRateEntered?.ToString(),
                    entry.Text,
                    0,
                    null);

                // The entry is rewritten from the stored value using the payment's own format
                // string.
                entry.Text = pmt.SellRateEntered?.ToString(pmt.SellRateFormatString);
            }
        }
    }
}
