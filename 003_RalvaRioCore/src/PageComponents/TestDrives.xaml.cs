/*
 * Code-behind for a content page whose constructor only loads the page's compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestDrives : ContentPage
    {
        public TestDrives()
        { 
            InitializeComponent();
        }
    }
}
