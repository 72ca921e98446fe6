/*
 * Code-behind for a templated row view whose two constructors differ only in whether a parent view
 * model is passed to the base class.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppraisalEntryRow : TemplatedContentView
    {
        public AppraisalEntryRow()
        {
            InitializeComponent();
        }
        public AppraisalEntryRow(object ParentViewModel)
        : base(ParentViewModel)
        {
            InitializeComponent();
        }
    }
}
