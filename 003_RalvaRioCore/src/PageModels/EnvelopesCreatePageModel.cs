/*
 * Loads an envelope template and, once documents are selected in it, opens a popup where the new
 * envelope is named. InitializeData reads a numeric id from its argument and fetches the template
 * through the Envelope endpoint. CreateCommand stays disabled until the template's
 * SelectedDocumentList has an entry, and it is rechecked whenever an EnvelopeDocumentMessage
 * arrives. Create builds the naming popup by hand and gives it the same Envelope instance.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class EnvelopesCreatePageModel : DataAwarePageModel
    {
        IEndpointService<Envelope> envelopeEndpoint;
        long opportunityId;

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

        public EnvelopesCreatePageModel()
        {
            CreateCommand = new ExtendedCommand(Create, CreateCanExecute);
            envelopeEndpoint = ClientService.AppEndpoint<Envelope>("Envelope");

            // Whatever an EnvelopeDocumentMessage carries, its only effect here is to make the
            // Create button re-evaluate CreateCanExecute.
            MessagingCenter.Subscribe<EnvelopeDocumentMessage>(this, nameof(EnvelopeDocumentMessage), (result) =>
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
                    // The message is unsubscribed before CreateCommand is set to null, because the
                    // handler dereferences CreateCommand.
                    MessagingCenter.Unsubscribe<EnvelopeDocumentMessage>(this, nameof(EnvelopeDocumentMessage));
                    envelopeEndpoint?.Dispose();
                    envelopeEndpoint = null;
                    CreateCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // Convert.ToInt64 turns a null argument into 0 and throws for text that isn't a
            // number. That exception is not caught here.
            opportunityId = Convert.ToInt64(initData);
            await GetEnvelope();
            return true;
        }

        private async Task GetEnvelope()
        {
            try
            {
                IsLoadingData = true;
                // Asks the endpoint for the template rather than for an existing envelope.
                var query = new EnvelopeQuery { Method = EnvelopeQuery.Methods.GetTemplate };
                var response = await envelopeEndpoint.GetAsync(query);
                if (response?.Result != null)
                {
                    Envelope = response.Result;
                }
                else
                {
                    // A missing result is turned into an exception, so it is logged through the
                    // same path as a failed call. Envelope keeps its previous value.
                    throw new Exception($"The envelope template could not be retrieved due to an unknown exception.");
                }
            }
            catch (Exception exception)
            {
                LogException(new Util.Models.Logging.ExceptionLoggingInfo(exception,
                    Logger.CallerFullName(GetType(), nameof(GetEnvelope)),
                    string.Format(Constants.Logging.ExceptionMessages
                    .GenericExceptionFormat, "get the envelope template"), true, 0, null));
            }
            finally
            {
                // Cleared in finally, so the loading indicator stops after both success and
                // failure.
                IsLoadingData = false;
            }
        }

        async void Create()
        {
            // The page and its model are wired by hand, and the model is initialised with the
            // current Envelope before the popup is pushed.
            var page = new EnvelopesNamePage();
            var pageModel = new EnvelopesNamePageModel();
            page.BindingContext = pageModel;
            pageModel.Init(Envelope);
            await NavigationService.PushPopUpPage(page);
        }

        /// <summary>
        /// A null list makes the lifted comparison null &gt; 0, which is false, so the command is
        /// disabled. A list holding two documents gives 2 &gt; 0 and enables it.
        /// </summary>
        bool CreateCanExecute() => Envelope.SelectedDocumentList?.Count > 0;

    }
}
