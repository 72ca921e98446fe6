/*
 * Code-behind for a page that runs its department picker's bound command when the picker loses
 * focus with an item selected. This means the chosen department is acted on when the picker
 * closes, not on each change.
 */
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.PageModels;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeskLogStatsPage : BasePage
    {

        public DeskLogStatsPage()
        {
            InitializeComponent();
        }

        void Handle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This passes only when the picker has just lost focus. Other property changes and the
            // focus-gained case are ignored.
            if(e.PropertyName == "IsFocused" && !DepartmentsPicker.IsFocused)
            {
                if(DepartmentsPicker.SelectedItem != null)
                {
                    if(DepartmentsPicker.Command != null && DepartmentsPicker.CommandParameter != null)
                    {
                        object selectedParam = DepartmentsPicker.SelectedItem;
                        // The command receives the selected item, not CommandParameter.
                        // CommandParameter only has to be non-null for the command to run.
                        DepartmentsPicker.Command.Execute(selectedParam);
                    }
                }
            }
        }

    }
}
