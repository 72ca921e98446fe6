/*
 * View cell for outgoing messages; the message template selector uses it for items whose
 * IsIncoming is false.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    public partial class OutgoingViewCell : ViewCell
    {
        public OutgoingViewCell()
        {
            this.InitializeComponent();
        }
    }
}
