using RalvaRio.Util.Pages;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of AppraisalVehicleValuationsPageModel; all it shows comes from its XAML.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppraisalVehicleValuationsPage : BasePage
    {
        public AppraisalVehicleValuationsPage()
        {
            InitializeComponent();
        }
    }
}
