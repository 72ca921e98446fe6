/*
 * Lets the user name a new envelope in a popup and accepts the name only after a validation round
 * trip through MessagingCenter. CreateCommand is enabled while the name has non-blank text.
 * Running it sends a Validate EnvelopeMessage carrying the Envelope and the Create callback, and
 * Create receives the outcome. A true outcome pops the popup and then the current page, passing
 * the Envelope back; anything else shows a duplicate-name message through ValidationMessage and
 * HasErrors.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class EnvelopesNamePageModel : DataAwarePageModel
    {
        IEndpointService<Envelope> envelopeEndpoint;

        public ExtendedCommand CreateCommand
        {
            get => createCommand;
            set
            {
                createCommand = value;
                RaisePropertyChanged(() => CreateCommand);
            }
        }
        ExtendedCommand createCommand;

        public Envelope Envelope
        {
            get => envelope;
            set
            {
                envelope = value;
                RaisePropertyChanged(() => Envelope);
            }
        }
        Envelope envelope = new Envelope();

        /// <summary>
        /// Derived from ValidationMessage, whose setter raises change events for both properties.
        /// </summary>
        public bool HasErrors => !string.IsNullOrEmpty(ValidationMessage);

        public string ValidationMessage
        {
            get => validationMessage;
            set
            {
                validationMessage = value;
                RaisePropertyChanged(() => ValidationMessage);
                RaisePropertyChanged(() => HasErrors);
            }
        }

        public ICommand CloseCommand
        {
            get => closeCommand;
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }
        private ICommand closeCommand;

        private string validationMessage;

        public EnvelopesNamePageModel()
        {
            CreateCommand = new ExtendedCommand(ValidateInput, CreateCanExecute);
            CloseCommand = new ExtendedCommand(Cancel);
            envelopeEndpoint = ClientService.AppEndpoint<Envelope>("Envelope");

            // Any EnvelopeMessage sent under this name makes the Create button re-check the name,
            // including the Validate message this model sends itself.
            MessagingCenter.Subscribe<EnvelopeMessage>(this, nameof(EnvelopeMessage), (result) =>
            {
                CreateCommand.ChangeCanExecute();
            });
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    MessagingCenter.Unsubscribe<EnvelopeMessage>(this, nameof(EnvelopeMessage));
                    envelopeEndpoint?.Dispose();
                    envelopeEndpoint = null;
                    CloseCommand = null;
                    CreateCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        public override Task<bool> InitializeData(object initData)
        {
            // Replaces the default Envelope with the one passed in, so edits to its Name land on
            // the caller's object.
            Envelope = initData as Envelope;
            return Task.FromResult(true);
        }

        void ValidateInput()
        {
            // Validation is done by whichever subscriber handles the Validate message. This model
            // only supplies Create as the callback for the answer.
            MessagingCenter.Send<EnvelopeMessage>(new EnvelopeMessage(Envelope, EnvelopeMessage.MessageTypes.Validate, Create), nameof(EnvelopeMessage));
        }

        async void Create(object result)
        {
            // Convert.ToBoolean treats null as false, so a missing answer is reported the same way
            // as a duplicate name.
            if (Convert.ToBoolean(result))
            {
                // IsExpanded is set before popping, so the envelope handed back arrives expanded.
                // The popup is popped first, then the page beneath it, with the Envelope as
                // returned data.
                Envelope.IsExpanded = true;
                await NavigationService.PopPopupPage(false, true);
                await NavigationService.PopPage(Envelope, true);
            }
            else
            {
                ValidationMessage = "An active envelope already exists with that name. Please choose a different name.";
            }
        }

        /// <summary>
        /// A name made only of spaces, such as "   ", keeps the command disabled.
        /// </summary>
        bool CreateCanExecute() => !string.IsNullOrWhiteSpace(Envelope.Name);

        async void Cancel()
        {
            await NavigationService.PopPopupPage(false, true);
        }
    }
}
