/*
 * Search and filter bar for the appraisal log that runs the refresh command when the date picker
 * loses focus with a value selected.
 */
using RalvaRio.Core.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppraisalSearchAndFilter : StackLayout
    {
        public AppraisalSearchAndFilter()
        {
            InitializeComponent();
        }

        void Handle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reacts only when the picker loses focus, not when it gains it; the binding context
            // must be an AppraisalLogPageModel.
            if (e.PropertyName == "IsFocused" && !this.DatePicker.IsFocused && this.DatePicker.SelectedItem != null)
            {
                (this.BindingContext as AppraisalLogPageModel).RefreshCommand.Execute(null);
            }
        }
    }
}
