using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EquipmentPage : BasePage
    {
        /// <summary>
        /// Only loads the XAML, with no handlers here.
        /// </summary>
        public EquipmentPage()
        {
            InitializeComponent();
        }
    }
}
