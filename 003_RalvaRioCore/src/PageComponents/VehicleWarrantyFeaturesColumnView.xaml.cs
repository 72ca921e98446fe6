/*
 * Code-behind for the VehicleWarrantyFeaturesColumnView, which just loads its compiled XAML layout
 * when it is constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleWarrantyFeaturesColumnView
    {
        public VehicleWarrantyFeaturesColumnView()
        {
            InitializeComponent();
        }
    }
}
