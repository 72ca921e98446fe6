/*
 * Content view whose layout and bindings come only from its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class NextActivityContainer : ContentView
    {
        public NextActivityContainer()
        {
            this.InitializeComponent();
        }
    }
}
