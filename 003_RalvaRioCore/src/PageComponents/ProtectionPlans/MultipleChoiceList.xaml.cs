/*
 * Code-behind for the MultipleChoiceList view, which just loads its compiled XAML layout when it
 * is constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultipleChoiceList
    {
        public MultipleChoiceList()
        {
            InitializeComponent();
        }
    }
}
