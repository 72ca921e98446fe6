/*
 * Content view whose code-behind only loads the compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorViewCell : ContentView
    {
        public ColorViewCell()
        {
            InitializeComponent();
        }
    }
}
