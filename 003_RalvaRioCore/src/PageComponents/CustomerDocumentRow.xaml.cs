/*
 * Templated document row view. Its constructors load the XAML, one first passing a parent view
 * model object to the base.
 */
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    public partial class CustomerDocumentRow : TemplatedContentView
    {
        public CustomerDocumentRow() => InitializeComponent();
        public CustomerDocumentRow(object ParentViewModel) : base(ParentViewModel) => InitializeComponent();
    }
}
