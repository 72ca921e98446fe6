/*
 * Code-behind for the TextBox view, which only loads its compiled XAML layout when constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextBox
    {
        public TextBox()
        {
            InitializeComponent();
        }
    }
}
