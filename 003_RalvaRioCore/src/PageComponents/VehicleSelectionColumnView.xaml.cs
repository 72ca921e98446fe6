/*
 * Turns index changes on the year, make and model pickers into command calls on the vehicle
 * comparison view model. Each of the three handlers follows the same path: cast the binding
 * context, then run the matching command with a null parameter only when the command exists and
 * CanExecute allows it. The picked value itself is not passed, so each command must read the
 * selection from the view model's bound state.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleSelectionColumnView : ContentView
    {
        public VehicleSelectionColumnView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired from the XAML; the same pattern repeats for make and model below.
        /// </summary>
        void Handle_YearsSelectedIndexChanged(object sender, EventArgs e)
        {
            // If the binding context is another type, the cast yields null and the
            // null-conditional check makes the handler do nothing.
            var bindingContext = BindingContext
                as PageModels.VehicleComparisonPageModel.VehicleComparisonViewModel;

            if (bindingContext?.YearSelectedCommand != null &&
                bindingContext.YearSelectedCommand.CanExecute(null))
            {
                bindingContext.YearSelectedCommand.Execute(null);
            }
        }

        void Handle_MakeSelectedIndexChanged(object sender, EventArgs e)
        {
            var bindingContext = BindingContext
                as PageModels.VehicleComparisonPageModel.VehicleComparisonViewModel;

            if (bindingContext?.MakeSelectedCommand != null &&
                bindingContext.MakeSelectedCommand.CanExecute(null))
            {
                bindingContext.MakeSelectedCommand.Execute(null);
            }
        }

        void Handle_ModelSelectedIndexChanged(object sender, EventArgs e)
        {
            var bindingContext = BindingContext
                as PageModels.VehicleComparisonPageModel.VehicleComparisonViewModel;

            if (bindingContext?.ModelSelectedCommand != null &&
                bindingContext.ModelSelectedCommand.CanExecute(null))
            {
                bindingContext.ModelSelectedCommand.Execute(null);
            }
        }
    }
}
