/*
 * Code-behind for a templated row view; each constructor only loads the compiled XAML layout.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppointmentRow : TemplatedContentView
    {
        public AppointmentRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the parent view model to the base class before the XAML loads.
        /// </summary>
        public AppointmentRow(object ParentViewModel)
        : base(ParentViewModel)
        {
            InitializeComponent();
        }
    }
}
