/*
 * Shows one e-mail and its body. InitializeData either takes the given Email or builds a stub from
 * an id, fetches the full message when only an id was given, and then fetches the body, falling
 * back to the message's own Body text. The Process command marks the e-mail processed, saves it,
 * and pops back with it. When the page was opened from the inbox, the back button also pops with
 * the e-mail, so the list receives its current state.
 */
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Reads one e-mail (EmailMessages?id=, its body EmailMessages/{id}). Opened from the inbox,
    /// an activity row or a push notification; from the inbox it can be marked processed, and goes
    /// back to the list with the e-mail.
    /// </summary>
    public class EmailBodyViewPageModel : DataAwarePageModel
    {
        public enum ReferrerTypes
        {
            Email,
            ActivityHistory,
            PushNotification
        }

        public class InitArgs
        {
            public Email Email { get; set; }
            public long? EmailId { get; set; }
            public ActivityHistory ActivityHistory { get; set; }
            public ReferrerTypes Referrer { get; set; }
        }

        /// <summary>
        /// Both endpoints use the "EmailMessages" resource, typed as the message and as its body.
        /// </summary>
        private IEndpointService<Email> emailEndpoint;
        private IEndpointService<EmailBody> emailBodyEndpoint;

        public ReferrerTypes Referrer { get; private set; }
        public Email Email { get; private set; }
        public EmailBody Body { get; private set; }

        /// <summary>
        /// Processing is offered only when the page was opened from the inbox and the e-mail is
        /// known to be unprocessed; a null IsProcessed hides it.
        /// </summary>
        public bool CanProcess => Referrer == ReferrerTypes.Email && Email?.IsProcessed == false;

        public ExtendedCommand ProcessCommand { get; }

        public EmailBodyViewPageModel() : base("Email")
        {
            emailEndpoint = ClientService.AppEndpoint<Email>("EmailMessages");
            emailBodyEndpoint = ClientService.AppEndpoint<EmailBody>("EmailMessages");
            ProcessCommand = new ExtendedCommand(Process);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // Without InitArgs, Referrer defaults to Email and there is no id, so the not-found
            // alert follows.
            var args = initData as InitArgs ?? new InitArgs();
            Referrer = args.Referrer;
            // The id comes from EmailId first and then from the activity's EmailMessageId. The
            // stub also keeps the activity id for the body query.
            Email = args.Email ?? new Email { id = args.EmailId ?? args.ActivityHistory?.EmailMessageId, ActivityId = args.ActivityHistory?.id };
            RaisePropertyChanged(nameof(Email));

            if (Email.id == null)
            {
                DisplayAlert(PageTitle, "This e-mail could not be found.", "OK");
                return false;
            }

            // Opened by its id alone (an activity row, a notification), the e-mail is read first,
            // so its subject, sender, addressee and date show.
            if (args.Email == null)
            {
                // The id is narrowed to int for the query. If the fetch fails, the stub is kept so
                // that the body can still be requested.
                Email = (await emailEndpoint.GetAsync(new EmailMessagesQuery { MessageId = (int)Email.id.Value }))?.Result ?? Email;
                RaisePropertyChanged(nameof(Email));
            }

            var response = await emailBodyEndpoint.GetAsync(new EmailBodyQuery
            {
                id = Email.id.Value,
                ActivityId = Email.ActivityId,
                CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId
            });
            // If the body fetch fails, the message's own Body text is shown instead.
            Body = response?.Result ?? new EmailBody { id = Email.id.Value, Text = Email.Body };
            RaisePropertyChanged(nameof(Body));
            RaisePropertyChanged(nameof(CanProcess));
            // The method returns false whenever the body came from the fallback, even though text
            // is shown.
            return response?.Result != null;
        }

        /// <summary>
        /// The inbox drops a processed e-mail from its lists when it comes back.
        /// </summary>
        private async Task Process()
        {
            // IsProcessed is set before the put so that the saved e-mail carries it, and it is
            // reverted if the save fails.
            Email.IsProcessed = true;
            var response = await emailEndpoint.PutAsync(Email);
            if (response?.Success == true)
                await NavigationService.PopPage(Email);
            else
            {
                Email.IsProcessed = false;
                DisplayAlert(PageTitle, "Unable to mark the e-mail as processed.", "OK");
            }
        }

        public override void BackButtonClicked()
        {
            // Popping with the e-mail hands it back to the inbox, matching what Process does after
            // a successful save.
            if (Referrer == ReferrerTypes.Email)
                NavigationService.PopPage(Email);
            else
                base.BackButtonClicked();
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                // Both endpoints are disposed and set to null so that a second dispose does
                // nothing.
                emailEndpoint?.Dispose();
                emailBodyEndpoint?.Dispose();
                emailEndpoint = null;
                emailBodyEndpoint = null;
            }
            base.Dispose(disposing);
        }
    }
}
