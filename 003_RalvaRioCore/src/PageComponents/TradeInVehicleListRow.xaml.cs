/*
 * Code-behind for a templated row; the second constructor hands a parent view model to the
 * TemplatedContentView base before loading the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Controls;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInVehicleListRow : TemplatedContentView
    {
        public TradeInVehicleListRow()
        {
            InitializeComponent();
        }

        public TradeInVehicleListRow(object ParentViewModel) : base(ParentViewModel)
        {
            InitializeComponent();
        }
    }
}
