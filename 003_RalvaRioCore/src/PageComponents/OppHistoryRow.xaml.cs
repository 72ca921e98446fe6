/*
 * Templated row whose layout comes from XAML, built with or without a parent view model.
 */
using RalvaRio.Controls;

namespace RalvaRio.Core.PageComponents
{
    public partial class OppHistoryRow : TemplatedContentView
    {
        public OppHistoryRow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the parent view model to the TemplatedContentView base before the XAML loads.
        /// </summary>
        public OppHistoryRow(object ParentViewModel) : base(ParentViewModel)
        {
            this.InitializeComponent();
        }
    }
}
