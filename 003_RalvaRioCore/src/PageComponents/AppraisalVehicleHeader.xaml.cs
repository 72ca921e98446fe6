/*
 * Content view whose code-behind only loads the compiled XAML layout.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppraisalVehicleHeader : ContentView
    {
        public AppraisalVehicleHeader()
        {
            InitializeComponent();
        }
    }
}
