/*
 * Code-behind for a templated row view; the second constructor passes a parent view model to the
 * TemplatedContentView base before loading the XAML.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestDriveSummaryRow : TemplatedContentView
    {
        public TestDriveSummaryRow()
        {
            InitializeComponent();
        }
        public TestDriveSummaryRow(object ParentViewModel) : base(ParentViewModel)
        {
            InitializeComponent();
        }
    }
}
