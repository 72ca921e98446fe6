/*
 * Code-behind for the CheckBox view, which only loads its compiled XAML layout when constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckBox
    {
        public CheckBox()
        {
            InitializeComponent();
        }
    }
}
