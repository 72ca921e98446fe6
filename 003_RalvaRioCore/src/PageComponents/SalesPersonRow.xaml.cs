/*
 * Templated row whose layout comes from XAML, built with or without a parent view model.
 */
using RalvaRio.Controls;

namespace RalvaRio.Core.PageComponents
{
    public partial class SalesPersonRow : TemplatedContentView
    {
        public SalesPersonRow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the parent view model to the TemplatedContentView base before the XAML loads.
        /// </summary>
        public SalesPersonRow (object ParentViewModel) : base(ParentViewModel)
        {
            this.InitializeComponent();
        }
    }
}
