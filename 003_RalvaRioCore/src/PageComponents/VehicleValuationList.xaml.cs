/*
 * Code-behind for the VehicleValuationList view, which only loads its compiled XAML layout when
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleValuationList
    {
        public VehicleValuationList()
        {
            InitializeComponent();
        }
    }
}
