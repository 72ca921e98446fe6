/*
 * Templated row whose layout comes from XAML, built with or without a parent view model.
 */
using RalvaRio.Controls;

namespace RalvaRio.Core.PageComponents
{
    public partial class ProspectEntryRow : TemplatedContentView
    {
        public ProspectEntryRow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the parent view model to the TemplatedContentView base before the XAML loads.
        /// </summary>
        public ProspectEntryRow(object ParentViewModel) : base(ParentViewModel)
        {
            this.InitializeComponent();
        }
    }
}
