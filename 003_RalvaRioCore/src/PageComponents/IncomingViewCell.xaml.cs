using Xamarin.Forms;

namespace RalvaRio.Core.PageComponents
{
    /// <summary>
    /// A chat message someone else sent (Message.IsIncoming), the counterpart of OutgoingViewCell
    /// that MyDataTemplateSelector picks for it.
    /// </summary>
    public partial class IncomingViewCell : ViewCell
    {
        public IncomingViewCell()
        {
            this.InitializeComponent();
        }
    }
}
