/*
 * Code-behind for the LargeTextBox view, which only loads its compiled XAML layout when
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LargeTextBox
    {
        public LargeTextBox()
        {
            InitializeComponent();
        }
    }
}
