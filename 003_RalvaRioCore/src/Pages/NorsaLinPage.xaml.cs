/*
 * Filters the text typed into the page's extended entries and clears a picker's selection once its
 * selected item becomes null. On each text change, the handler strips disallowed characters and
 * cuts the text to a length chosen by the entry's StyleId. It writes the result back only when it
 * differs, so the TextChanged event raised by that write finds nothing to change.
 */
using System;
using System.Text.RegularExpressions;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class NorsaLinPage : RalvaRio.Util.Pages.BasePage
    {
        public NorsaLinPage()
        {
            InitializeComponent();
        }

        void Handle_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            var entri =sender as RalvaRio.Controls.ExtendedEntry;
            if (entri != null && entri.Text != null)
            {
                string regEx = string.Empty;
                int maxLength = 0;
                // Term accepts digits only, up to two of them.
                if (entri.StyleId != null &&
                    entri.StyleId.Equals("Term"))
                {
                    maxLength = 2;
                    regEx = @"[^0-9]";
                }
                else if (entri.StyleId != null && entri.StyleId.Equals("AnnualMileage"))
                {
                    maxLength = 6;
                    regEx = @"[^0-9]";
                }
                else
                {
                    // Any other entry, including one with no StyleId, accepts digits, dots and
                    // commas up to 13 characters; for example, "12a,345.6" becomes "12,345.6".
                    maxLength = 13;
                    regEx = @"[^0-9.,]";
                }
                var newText = System.Text.RegularExpressions.Regex.Replace(entri.Text, regEx, "");
                // Truncation keeps the leading characters; for example, AnnualMileage "1234567"
                // becomes "123456".
                newText = (newText.Length <= maxLength) ? newText: newText.Substring(0, maxLength);
                if (!newText.Equals(entri.Text)) {
                    entri.Text = newText;
                }
            }
        }

        void Handle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            if (picker.SelectedItem == null)
            {
                picker.SelectedIndex = -1; // deselect
            }
        }
    }
}
