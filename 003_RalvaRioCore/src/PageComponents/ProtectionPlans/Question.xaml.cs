/*
 * Code-behind for the Question view, which just loads its compiled XAML layout when it is
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Question
    {
        #region Constructor

        public Question()
        {
            InitializeComponent();
        }

        #endregion
    }
}
