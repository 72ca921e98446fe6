/*
 * Code-behind for a home page with From and To date pickers. When either picker loses focus with a
 * date set, the page model's organizer command runs with no parameter.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : BasePage
    {
        public HomePage()
        {

            // Any exception from InitializeComponent is caught and discarded, so the constructor
            // never throws from layout loading.
            try {
                InitializeComponent();
            }
            catch(Exception)
            {
            }
        }

        void FromHandle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This passes only when the picker has just lost focus; gaining focus and other
            // property changes do nothing.
            if(e.PropertyName == "IsFocused" && !FromPicker.IsFocused)
            {
                if(FromPicker.SelectedDate != null)
                {
                   (BindingContext as HomePageModel).LoadOrganizerCommand.Execute(null);
                }
            }
        }

        void ToHandle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This mirrors the From handler, so closing either picker with a date reloads through
            // the same command.
            if(e.PropertyName == "IsFocused" && !ToPicker.IsFocused)
            {
                if(ToPicker.SelectedDate != null)
                {
                    (BindingContext as HomePageModel).LoadOrganizerCommand.Execute(null);
                }
            }
        }
    }
}
