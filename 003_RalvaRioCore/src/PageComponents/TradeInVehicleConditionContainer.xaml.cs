/*
 * Code-behind for a ContentView container whose constructor only loads its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInVehicleConditionContainer : ContentView
    {
        public TradeInVehicleConditionContainer()
        {
            InitializeComponent();
        }
    }
}
