/*
 * Templated row view whose constructors load its XAML, one first handing a parent view model to
 * the base class.
 */
using RalvaRio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class CreditAppDispositionRows : TemplatedContentView
    {
        public CreditAppDispositionRows() => InitializeComponent();
        public CreditAppDispositionRows(object ParentViewModel) : base(ParentViewModel) => InitializeComponent();
    }
}
