/*
 * Code-behind for a ScrollView container whose constructor only loads its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInVehicleListContainer : ScrollView
    {
        public TradeInVehicleListContainer()
        {
            InitializeComponent();
        }
    }
}
