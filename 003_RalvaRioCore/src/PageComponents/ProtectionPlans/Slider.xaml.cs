/*
 * Code-behind for the Slider view, which only loads its compiled XAML layout when constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Slider
    {
        public Slider()
        {
            InitializeComponent();
        }
    }
}
