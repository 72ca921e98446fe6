/*
 * Runs a popup that starts a signing session for one envelope passed in as initData. Start posts
 * that envelope to the envelope endpoint asking for a signing URL, or the next signer's URL when
 * it is Pending, copies the returned ids and URLs onto the same object, then closes the popup and
 * opens a web view on the signing URL that watches for the return URL. IsLoadingData gates both
 * commands through CanExecute, so neither runs while a request is in flight. Any failure,
 * including a server error message or a missing URL, is logged with the server's error text
 * appended.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Threading.Tasks;

namespace RalvaRio.Core.PageModels
{
    public class EnvelopesStartPageModel : DataAwarePageModel
    {
        #region Interface Implementations
        // IEndpointService
        IEndpointService<Envelope> envelopeEndpoint;
        #endregion

        #region Private Members
        /// <summary>
        /// Kept on this class; its setter re-evaluates both commands so they disable during a
        /// request.
        /// </summary>
        bool isLoadingData;
        /// <summary>
        /// Replaced in InitializeData; a non-Envelope initData sets it to null.
        /// </summary>
        Envelope envelope = new Envelope();
        ExtendedCommand startCommand;
        ExtendedCommand closeCommand;
        #endregion

        #region Public Properties
        public Envelope Envelope
        {
            get => envelope;
            set
            {
                envelope = value;
                RaisePropertyChanged(() => Envelope);
            }
        }

        public bool IsLoadingData
        {
            get => isLoadingData;
            set
            {
                isLoadingData = value;
                RaisePropertyChanged(() => IsLoadingData);
                // Null checks cover the time before the constructor creates the commands and after
                // Dispose clears them.
                StartCommand?.ChangeCanExecute();
                CloseCommand?.ChangeCanExecute();
            }
        }

        public ExtendedCommand StartCommand
        {
            get => startCommand;
            set
            {
                startCommand = value;
                RaisePropertyChanged(() => StartCommand);
            }
        }

        public ExtendedCommand CloseCommand
        {
            get => closeCommand;
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }       
        #endregion

        #region Constructors
        public EnvelopesStartPageModel() : base()
		{
            // Init Commmands           
            StartCommand = new ExtendedCommand(Start, CanExecute);
            // Both commands share CanExecute, so Close is also disabled while a request runs.
            CloseCommand = new ExtendedCommand(Cancel, CanExecute);

            // Init Endpoints
            envelopeEndpoint = ClientService.AppEndpoint<Envelope>("Envelope");
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // Dispose of your managed / referenced objects

                if (disposing)
                {
                    // Clean up references
                    envelopeEndpoint?.Dispose();

                    envelopeEndpoint = null;

                    // Clean up commands
                    CloseCommand = null;
                    StartCommand = null;
                }
            }

            // Call base class implementation.
            base.Dispose(disposing);
        }
        #endregion

        #region Inherited Methods
        public override Task<bool> InitializeData(object initData)
        {
            // The same instance the caller passed is kept, so results written onto it in Start are
            // visible to the caller.
            Envelope = initData as Envelope;
            return Task.FromResult(true);
        }
        #endregion

        #region Async Methods
        async void Start()
        {
            // Built before the try so the catch can log it even if the failure happens before any
            // response.
            string errorMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "start the signing session");

            try
            {
                IsLoadingData = true;
                bool success = false;

                var query = new EnvelopeQuery
                {
                    Method = EnvelopeQuery.Methods.GetSigningUrl
                };

                // Pending envelopes ask for the next signer's URL; every other status asks for the
                // initial signing URL.
                if (Envelope.Status == Envelope.StatusTypes.Pending)
                {
                    query.Method = EnvelopeQuery.Methods.GetNextSigningUrl;
                }

                var response = await envelopeEndpoint.PostAsync(Envelope, query: query);
                if (response?.Result != null)
                {
                    Envelope.Id = response.Result.Id;
                    Envelope.ActivityId = response.Result.ActivityId;
                    Envelope.SigningUrl = response.Result.SigningUrl;
                    Envelope.ReturnUrl = response.Result.ReturnUrl;
                    Envelope.ErrorMessage = response.Result.ErrorMessage;

                    // All three must hold: no error text, plus both signing and return URLs
                    // present; otherwise success stays false.
                    if (string.IsNullOrEmpty(Envelope.ErrorMessage) && !string.IsNullOrEmpty(Envelope.SigningUrl) && !string.IsNullOrEmpty(Envelope.ReturnUrl))
                    {
                        // Pop loading popup
                        await NavigationService.PopPopupPage();

                        var initArgs = new WebViewPageModel.InitArgs
                        {
                            PageTitle = "Docusign",
                            PageType = WebViewPageModel.WebPageTypes.Website,
                            Url = Envelope.SigningUrl,
                            // Docusign returns a url like: http://localhost:8080/?event=signing_complete
                            ReturnUrl = Envelope.ReturnUrl,
                            ReturnUrlIgnoreScheme = true,
                            LoadingIndicatorType = WebViewPageModel.LoadingIndicatorTypes.OneTime,
                            UrlLoadingTimeout = TimeSpan.FromSeconds(30),
                            BackButtonReturnValue = Envelope.StatusTypes.Cancelled,
                            IsNavBarEnabled = false
                        };

                        // Pushed only after the popup is closed.
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<WebViewPageModel, WebViewPageModel.InitArgs>(initArgs, true), null);

                        success = true;
                    }
                }

                if (!success)
                {
                    // Appends the server's error text; when no response came back this appends an
                    // empty or missing message.
                    errorMessage += " " + Envelope.ErrorMessage;
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), errorMessage, true));
                return;
            }
            finally
            {
                // Re-enables both commands after success or failure.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Closes the popup without any request.
        /// </summary>
        async void Cancel()
        {
            await NavigationService.PopPopupPage();
        }

        bool CanExecute()
        {
            return !IsLoadingData;
        }
        #endregion
    }
}
