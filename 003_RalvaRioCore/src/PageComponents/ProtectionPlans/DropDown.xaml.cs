/*
 * Code-behind for the DropDown view, which only loads its compiled XAML layout when constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropDown
    {
        public DropDown()
        {
            InitializeComponent();
        }
    }
}
