/*
 * Code-behind for a StackLayout-based view of trade-in rows that loads its XAML and declares an
 * item-tapped handler.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeInRowsView : StackLayout
    {
        public TradeInRowsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns when the event arguments are null and otherwise does nothing with the tapped
        /// item.
        /// </summary>
        void Handle_Tapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (e is null) return;
        }
    }
}
