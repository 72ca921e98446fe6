using System.Linq;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The camera scanner page of BarCodeScanPageModel: the platform renderer places the scanner
    /// view below the title row and hands it over as ScannerContainer; the page gives itself to its
    /// page model, which starts the scanner in that container when the page appears.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarCodeScanPage : BasePage, IBarCodeScanPage
    {
        public BarCodeScanPage()
        {
            InitializeComponent();
            ContentRowHeight = GridLength.Star;
        }

        public object ScannerContainer { get; set; }

        /// <summary>
        /// The height above the body, where the renderer starts the scanner view.
        /// </summary>
        public double HeaderRowHeight => BaseContent?.Y ?? 0;

        public bool IsTopmost => Navigation.NavigationStack.LastOrDefault() == this;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is BarCodeScanPageModel pageModel)
                pageModel.Page = this;
        }
    }
}
