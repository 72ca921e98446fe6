/*
 * Code-behind for a popup page derived from BasePopupPage that only loads its compiled XAML.
 */
using RalvaRio.Util;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInDamageInfoPage : BasePopupPage
    {
        public TradeInDamageInfoPage()
        {
            InitializeComponent();
        }
    }
}
