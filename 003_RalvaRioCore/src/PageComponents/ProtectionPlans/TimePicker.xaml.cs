/*
 * Code-behind for the TimePicker view, which just loads its compiled XAML layout when it is
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents.ProtectionPlans
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimePicker
    {
        #region Constructor

        public TimePicker()
        {
            InitializeComponent();
        }

        #endregion
    }
}
