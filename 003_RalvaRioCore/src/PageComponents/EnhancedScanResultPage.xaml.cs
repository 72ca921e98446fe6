using RalvaRio.Util.Pages;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// The popup that shows an enhanced licence scan (EnhancedScanResultPageModel).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnhancedScanResultPage : BasePopupPage
    {
        public EnhancedScanResultPage()
        {
            InitializeComponent();
        }
    }
}
