/*
 * Builds the address of a texting web page for the current user's company, child company and an
 * optional customer. InitializeData stores the navigation arguments as page context, clears
 * PageSource and starts GenerateToken. GenerateToken asks the "TextMessaging" endpoint for a token
 * and sets PageSource to the texting URL with that token appended. The same method is also exposed
 * through generateTokenCommand. IsContextEqual treats two texting pages as the same when their
 * customer ids match.
 */
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Constants = RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Core.PageModels
{
    public class TextingPageModel : DataAwarePageModel
    {
        private InitArgs initArgs;
        private string pageSource;
        private IEndpointService<TextMessageToken> textMessagingEndpoint;
        private ICommand _generateTokenCommand;
        
        public string PageSource
        {
            get => pageSource;
            set { pageSource = value; RaisePropertyChanged(); }
        }

        public ICommand generateTokenCommand
        {
            get => _generateTokenCommand;
            set
            {
                _generateTokenCommand = value;
                this.RaisePropertyChanged(()=>generateTokenCommand);
            }
        }
         

        public class InitArgs
        {
            public long? CustomerId { get; set; }
        }

        public TextingPageModel()
        {
            generateTokenCommand = new ExtendedCommand(GenerateToken);
            textMessagingEndpoint = ClientService.AppEndpoint<TextMessageToken>("TextMessaging");
        }



        public override void Dispose(bool disposing)
        {
            // The endpoint is released and the command dropped only on an explicit dispose that
            // has not already run, while the base dispose is called every time.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    textMessagingEndpoint?.Dispose();
                    textMessagingEndpoint = null;
                    
                    generateTokenCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        public void TextButtonClicked()
        {
            // Clearing PageSource and then restoring it raises two change notifications, so a
            // bound view reloads the same address even though the value ends up unchanged.
            string pageSourceCopy = PageSource;
            PageSource = string.Empty;

            PageSource = pageSourceCopy;
        }

        public override Task<bool> InitializeData(object initData)
        {
            // A missing or differently typed initData gives an InitArgs with a null CustomerId. It
            // must be set before GenerateToken, which reads initArgs.CustomerId.
            initArgs = initData as InitArgs ?? new InitArgs();
            SetContext(initArgs);

            PageSource = "";
            // GenerateToken is async void, so this method returns true before the token arrives
            // and PageSource is filled in later.
            GenerateToken();
            

            return Task.FromResult(true);
        }

        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is TextingPageModel))
                return false;

            InitArgs args1 = GetContext<InitArgs>();
            InitArgs args2 = comparePageModel.GetContext<InitArgs>();

            // Contexts match when both are null, when both customer ids are null, or when the ids
            // are equal, so 5 and 5 match but 5 and 7 do not.
            if (args1 == null && args2 == null)
                return true;

            if (args1.CustomerId == null && args2.CustomerId == null)
                return true;

            if (args1.CustomerId == args2.CustomerId)
                return true;

            return false;
        }

        private async void GenerateToken()
        {
            try
            {
                IsLoadingData = true;

                TextMessageTokenQuery query = new TextMessageTokenQuery
                {
                    ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId,
                    CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                    UserId = ClientService.CurrentUser.CurrentUserId,

                    CustomerId = initArgs.CustomerId != null ? initArgs.CustomerId.Value.ToString() : null,
                    CustomerPhoneNumber = null,

                    DaysToExpire = 7
                };

                DefaultResponse<TextMessageToken> response = await textMessagingEndpoint
                    .GetAsync(query, false, generateTokenCommand, false, false);
                // A failed request, a null result or a non-blank Error leaves PageSource unchanged
                // and only clears the loading flag.
                if (response.RequestFailed || response.Result == null || !string.IsNullOrWhiteSpace(response.Result.Error))
                {
                    IsLoadingData = false;
                    return;
                }

                string pageSourceText = ClientService.TextingUrl;

                // With a base URL "B" and token "abc", the page source becomes "B/?token=abc".
                pageSourceText += "/?token=" + response.Result.Token;

                PageSource = pageSourceText;

            }
            catch (Exception e)
            {
                // Exceptions are logged here because an async void method gives its caller no task
                // to observe them, and the loading flag is then cleared either way.
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GenerateToken)), Constants.Logging.ExceptionMessages.PageInitException));
            }


            IsLoadingData = false;
        }
    }
}
