using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlFilePath("PageComponents/CurrentActivityContainer.xaml")]
    public partial class CurrentActivityContainer : ContentView
    {
        /// <summary>
        /// Container view with no code-behind logic. Its layout lives in the XAML.
        /// </summary>
        public CurrentActivityContainer() => InitializeComponent();
    }
}
