/*
 * Code-behind for the MultipleChoice view, which just loads its compiled XAML layout when it is
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultipleChoice
    {
        public MultipleChoice()
        {
            InitializeComponent();
        }
    }
}
