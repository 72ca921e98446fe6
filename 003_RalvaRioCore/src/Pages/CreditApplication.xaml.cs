/*
 * Code-behind for a credit application form that shows or hides the applicant and co-applicant
 * frames by inquiry type, strips disallowed characters from address and name entries, and keeps
 * the page title in step with the view model. The inquiry picker handler writes expansion flags
 * and button texts to a CreditApplicationPageModel taken from BindingContext, so that model must
 * be bound for the picker to have any effect. The title flows from the binding context's MainTitle
 * property, through MainTitleProperty and its change callback, into PageTitle.
 */
using System;
using System.Text.RegularExpressions;
using RalvaRio.Core;
using RalvaRio.Util;
using RalvaRio.Util.Pages;
using RalvaRio.Core.Pages;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Microsoft.AppCenter.Analytics;
using RalvaRio.Controls;

namespace RalvaRio.Core.Pages
{
    public partial class CreditApplicationPage : BasePage
    {
        /// <summary>
        /// Two-way bindable property that carries the bound title; its change callback copies each
        /// new value into PageTitle, and the MainTitle getter reads PageTitle back.
        /// </summary>
        public static readonly BindableProperty MainTitleProperty = BindableProperty.Create(nameof(MainTitle), typeof(string), typeof(CreditApplicationPage), null, BindingMode.TwoWay, null, MainTitlePropertyChanged);
        public string MainTitle => PageTitle;
        public CreditApplicationPage()
        {
            InitializeComponent();
            ContentRowHeight = GridLength.Star;
            // Binds the property to the MainTitle path of whatever BindingContext is set, so the
            // page title follows that context's value.
            SetBinding(MainTitleProperty, nameof(MainTitle));
        }
        private void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            // A null selected item is normalised to index -1, the picker's no-selection value.
            if (picker.SelectedItem == null)
            {
                picker.SelectedIndex = -1;
            }
        }
        private void InquiryTypeChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            var vm = BindingContext as CreditApplicationPageModel;
            if (vm != null)
            {
                // Index 0 shows only the applicant, 1 only the co-applicant, and 2 both with
                // co-buyer labels; any other index, such as -1, leaves the form as it was.
                if (picker.SelectedIndex == 0)
                {
                    vm.ApplicantExpanded = true;
                    vm.CoApplicantExpanded = false;
                    ApplicantFrame.IsVisible = true;
                    CoApplicantFrame.IsVisible = false;
                    vm.ClearAppButtonText = "Clear Applicant";
                }
                if (picker.SelectedIndex == 1)
                {
                    vm.ApplicantExpanded = false;
                    vm.CoApplicantExpanded = true;
                    ApplicantFrame.IsVisible = false;
                    CoApplicantFrame.IsVisible = true;
                    vm.CoApplicantText = "- Co-Applicant";
                    vm.ClearCoAppButtonText = "Clear Co-Applicant";
                }
                if (picker.SelectedIndex == 2)
                {
                    vm.ApplicantExpanded = true;
                    vm.CoApplicantExpanded = true;
                    ApplicantFrame.IsVisible = true;
                    CoApplicantFrame.IsVisible = true;
                    vm.CoApplicantText = "- Co-Buyer";
                    vm.ClearCoAppButtonText = "Clear Co-Buyer";
                }
            }
        }
        private void Handle_OnTextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (entry == null || entry.Text == null || sender == null || sender.Title == null)
            {
                return;
            }
            // Titles are matched by case-insensitive prefix, so 'Zip Code' and 'zip' both take
            // this rule; for example '12a-3' becomes '123'.
            if (sender.Title.StartsWith("Zip", StringComparison.OrdinalIgnoreCase))
            {
                string pattern = "[^0-9]";
                string newText = Regex.Replace(entry.Text, pattern, "");
                if (!newText.Equals(entry.Text))
                {
                    entry.Text = newText;
                    // Returning after a rewrite means no further rule is checked in this call.
                    return;
                }
            }
            if (sender.Title.StartsWith("State", StringComparison.OrdinalIgnoreCase))
            {
                string pattern = "[^A-Za-z]";
                string newText = Regex.Replace(entry.Text, pattern, "");
                if (!newText.Equals(entry.Text))
                {
                    entry.Text = newText;
                    return;
                }
            }
            if (sender.Title.StartsWith("City", StringComparison.OrdinalIgnoreCase))
            {
                // City allows letters, periods and spaces, so 'St. Louis' stays as typed while
                // 'St. Louis 2' loses the digit.
                string pattern = "[^A-Za-z. ]";
                string newText = Regex.Replace(entry.Text, pattern, "");
                if (!newText.Equals(entry.Text))
                {
                    entry.Text = newText;
                    return;
                }
            }
            if (sender.Title.StartsWith("First", StringComparison.OrdinalIgnoreCase) || sender.Title.StartsWith("Last", StringComparison.OrdinalIgnoreCase) || sender.Title.StartsWith("Middle", StringComparison.OrdinalIgnoreCase))
            {
                // Name fields also allow hyphens, so 'Mary-Ann' is kept, but the apostrophe in
                // 'O'Neil' is removed.
                string pattern = "[^A-Za-z. -]";
                string newText = Regex.Replace(entry.Text, pattern, "");
                if (!newText.Equals(entry.Text))
                {
                    entry.Text = newText;
                }
            }
        }
        static void MainTitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customerDetails = bindable as CreditApplicationPage;
            if (customerDetails != null)
            {
                customerDetails.PageTitle = newValue as string;
            }
        }
    }
}
