using RalvaRio.Util.Pages;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    /// <summary>
    /// The page of AppraisalLogPageModel; all it shows comes from its XAML.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppraisalLogPage : BasePage
    {
        public AppraisalLogPage()
        {
            InitializeComponent();
        }
    }
}
