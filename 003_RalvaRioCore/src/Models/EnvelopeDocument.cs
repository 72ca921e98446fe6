/*
 * Holds one selectable document inside an envelope. Changing the selection broadcasts an
 * EnvelopeDocumentMessage so listeners can react.
 */
namespace RalvaRio.Core.Models
{
    using RalvaRio.Util.PageModels;
    using Xamarin.Forms;

    public class EnvelopeDocument : BaseBindableObject
    {
        private bool isSelected;

        public string FileName { get; set; }

        public string Name { get; set; }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // The message is sent only when the value changes, and it carries no document
                // reference, so subscribers learn only that some selection changed.
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.RaisePropertyChanged(() => this.IsSelected);
                    MessagingCenter.Send(new EnvelopeDocumentMessage(EnvelopeDocumentMessage.MessageTypes.Changed), nameof(EnvelopeDocumentMessage));
                }
            }
        }
    }
}
