/*
 * Scrollable trade-in info view that forwards a selection change to the year-changed command of
 * its bound page model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInVehicleInfoContainer : ScrollView
    {
        public TradeInVehicleInfoContainer()
        {
            InitializeComponent();
        }

        void Handle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The sender and event arguments are ignored; the command only runs when the binding
            // context is a TradeEvaluationPageModel with a non-null command.
            var rootViewModel = BindingContext as PageModels.TradeEvaluationPageModel;

            // A null model or command makes the condition false, so nothing runs. Execute is
            // called only when CanExecute(null) returns true.
            if (rootViewModel?.YearChangedCommand?.CanExecute(null) ?? false)
            {
                rootViewModel?.YearChangedCommand?.Execute(null);
            }
        }
    }
}
