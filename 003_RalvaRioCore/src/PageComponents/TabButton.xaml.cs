/*
 * Code-behind for a Grid-based tab button whose constructor only loads the layout and bindings
 * compiled from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabButton : Grid
    {
        public TabButton()
        {
            InitializeComponent();
        }
    }
}
