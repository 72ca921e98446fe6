/*
 * Plain content view whose constructor only loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class CurrentActivityContainer : ContentView
    {
        public CurrentActivityContainer() => InitializeComponent();
    }
}
