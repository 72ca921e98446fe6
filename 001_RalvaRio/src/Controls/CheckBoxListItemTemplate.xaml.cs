/*
 * Lets a tap on the label toggle the check box for items that are SelectableItem.
 */
using RalvaRio.Controls.Models;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public partial class CheckBoxListItemTemplate : StackLayout
    {
        public CheckBoxListItemTemplate()
        {
            InitializeComponent();

            TapGestureRecognizer tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.Tapped += (s, e) =>
            {
                // Taps are ignored unless the row is bound to a SelectableItem.
                if (this.BindingContext is SelectableItem)
                    chkCheckBox.IsChecked = !chkCheckBox.IsChecked;
            };
            lblLabel.GestureRecognizers.Add(tapRecognizer);
        }
    }
}
