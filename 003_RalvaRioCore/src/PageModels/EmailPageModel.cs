/*
 * Loads the current company's email messages, splits them into four tabs by message type, and
 * shows one tab's list in the bound VisibleEmails collection, optionally narrowed by a word
 * search. InitializeData fetches once through GetEmails, which sorts the emails newest first,
 * builds the per-type lists and shows a tab. The tab commands point SelectedEmails at another of
 * those lists, and Search filters SelectedEmails into SearchedList. SelectedEmails refers to one
 * of the per-type lists rather than a copy, so the edits ReturnData makes through it also change
 * that tab's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using FreshMvvm;

namespace RalvaRio.Core.PageModels
{
    public class EmailPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Endpoint named EmailMessages, created in the constructor and disposed with the page
        /// model.
        /// </summary>
        private IEndpointService<Email> emailMessagesEndpoint;

        private string pageTitle;

        public string PageTitle
        {
            get => pageTitle;
            set
            {
                pageTitle = value;
                RaisePropertyChanged(nameof(PageTitle));
            }
        }

        private string searchString;

        /// <summary>
        /// Clearing the text while search results exist drops SearchedList and shows the full tab
        /// again. Typing alone never filters: Search runs only through SearchCommand or ReturnData.
        /// </summary>
        public string SearchString
        {
            get => searchString;
            set
            {
                searchString = value;
                if (string.IsNullOrEmpty(searchString) && SearchedList != null)
                {
                    SearchedList = null;
                    SetVisibleEmails();
                }
                RaisePropertyChanged(nameof(SearchString));
            }
        }

        /// <summary>
        /// Every fetched email, newest first. The per-type lists below are subsets built from it.
        /// </summary>
        public List<Email> Emails { get; set; }

        public List<Email> InboxEmails { get; set; }

        public List<Email> LeadEmails { get; set; }

        public List<Email> UnmatchedEmails { get; set; }

        public List<Email> SentEmails { get; set; }

        /// <summary>
        /// Points at whichever per-type list the active tab shows, and is null until the first
        /// SetVisibleEmails.
        /// </summary>
        public List<Email> SelectedEmails { get; set; }

        /// <summary>
        /// Result of the last Search, or null once the search text has been cleared.
        /// </summary>
        public List<Email> SearchedList { get; set; }

        /// <summary>
        /// The collection the view binds to. It is created once and refilled through Reset rather
        /// than replaced, so the view keeps the same instance.
        /// </summary>
        public SmartCollection<Email> VisibleEmails { get; set; }

        public override bool AllowMultipleInstancesInHistory => true;

        public EmailPageModel()
        {
            emailMessagesEndpoint = ClientService.AppEndpoint<Email>("EmailMessages");
            VisibleEmails = new SmartCollection<Email>();
            InboxClickedCommand = new ExtendedCommand(InboxClicked);
            LeadsClickedCommand = new ExtendedCommand(LeadsClicked);
            UnmatchedClickedCommand = new ExtendedCommand(UnmatchedClicked);
            SentClickedCommand = new ExtendedCommand(SentClicked);
            SearchCommand = new ExtendedCommand(Search);
        }

        public override async Task<bool> InitializeData(object initData)
        {
            await GetEmails();
            return true;
        }


        /// <summary>
        /// Merges an Email handed back from another page. A processed email is dropped from Emails
        /// and from the current tab; any other email replaces the entry with the same id in place,
        /// so list order is kept. Anything that isn't an Email, or arrives before the lists exist,
        /// changes nothing.
        /// </summary>
        public override Task<bool> ReturnData(object returnedData)
        {
            IsLoadingData = true;

            var changedEmail = returnedData as Email;
            if (changedEmail != null && Emails != null && SelectedEmails != null)
            {
                if (changedEmail.IsProcessed)
                {
                    // FirstOrDefault yields null when the id isn't listed, and List.Remove(null)
                    // then just returns false. Removing from SelectedEmails also removes the email
                    // from that tab's own list, since both names refer to the same list.
                    Emails.Remove(Emails.FirstOrDefault(x => x.id == changedEmail.id));
                    SelectedEmails.Remove(SelectedEmails.FirstOrDefault(x => x.id == changedEmail.id));
                    SetVisibleEmails();
                }
                else
                {
                    // FindIndex returns -1 for an unknown id, so an email not already listed is
                    // never added here.
                    var emailIndex = Emails.FindIndex(x => x.id == changedEmail.id);
                    if (emailIndex >= 0) Emails[emailIndex] = changedEmail;

                    var selectedIndex = SelectedEmails.FindIndex(x => x.id == changedEmail.id);
                    if (selectedIndex >= 0) SelectedEmails[selectedIndex] = changedEmail;

                    SetVisibleEmails();
                }
            }

            // SetVisibleEmails has just reset the view to the whole tab, so the search is rerun to
            // keep an active filter applied to the updated data.
            if (!string.IsNullOrEmpty(SearchString))
            {
                Search();
            }

            IsLoadingData = false;
            return Task.FromResult(true);
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    emailMessagesEndpoint?.Dispose();
                    Emails?.Dispose();
                    InboxEmails?.Dispose();
                    LeadEmails?.Dispose();
                    UnmatchedEmails?.Dispose();
                    SentEmails?.Dispose();
                    SelectedEmails?.Dispose();
                    SearchedList?.Dispose();
                    VisibleEmails?.Dispose();

                    emailMessagesEndpoint = null;
                    Emails = null;
                    InboxEmails = null;
                    LeadEmails = null;
                    UnmatchedEmails = null;
                    SentEmails = null;
                    SelectedEmails = null;
                    SearchedList = null;
                    VisibleEmails = null;
                    InboxClickedCommand = null;
                    LeadsClickedCommand = null;
                    UnmatchedClickedCommand = null;
                    SentClickedCommand = null;
                    SearchCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scopes the query to the current user's company and child company. On a null or failed
        /// response, the previous lists and view are left as they were.
        /// </summary>
        private async Task GetEmails()
        {
            IsLoadingData = true;
            var query = new EmailMessagesQuery
            {
                CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId             
            };

            var response = await emailMessagesEndpoint.GetAsync(query, false);
            if (response != null && !response.RequestFailed)
            {
                // Sorted by DateReceived descending. The per-type lists keep this order because
                // Where preserves it.
                Emails = new List<Email>(response.Results.OrderByDescending(x => x.DateReceived));
                BuildFilteredEmailLists();
                SetVisibleEmails();
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// Splits the emails by MessageType code, so each email lands in at most one list. An email
        /// with any other code stays in Emails but appears in no tab.
        /// </summary>
        private void BuildFilteredEmailLists()
        {
            InboxEmails = new List<Email>(Emails.Where(x => x.MessageType == "M"));
            LeadEmails = new List<Email>(Emails.Where(x => x.MessageType == "L"));
            UnmatchedEmails = new List<Email>(Emails.Where(x => x.MessageType == "U"));
            SentEmails = new List<Email>(Emails.Where(x => x.MessageType == "S"));
        }

        private void SetVisibleEmails()
        {
            //Handle returning from details.  SelectedEmails may be NULL on initial load.
            if (SelectedEmails == null)
            {
                // Defaults to the Inbox tab, first clearing every tab flag and the search text.
                ResetSelected();
                SelectedEmails = InboxEmails;
                InboxSelected = true;
            }
            // Reset refills the bound collection from the chosen list.
            VisibleEmails.Reset(SelectedEmails);
        }

        #region Search and Tabbed Buttons

        public ICommand InboxClickedCommand
        {
            get => inboxClickedCommand;
            set
            {
                inboxClickedCommand = value;
                RaisePropertyChanged(() => InboxClickedCommand);
            }
        }
        private ICommand inboxClickedCommand;

        public ICommand LeadsClickedCommand
        {
            get => leadsClickedCommand;
            set
            {
                leadsClickedCommand = value;
                RaisePropertyChanged(() => LeadsClickedCommand);
            }
        }
        private ICommand leadsClickedCommand;

        public ICommand UnmatchedClickedCommand
        {
            get => unmatchedClickedCommand;
            set
            {
                unmatchedClickedCommand = value;
                RaisePropertyChanged(() => UnmatchedClickedCommand);
            }
        }
        private ICommand unmatchedClickedCommand;

        public ICommand SentClickedCommand
        {
            get => sentClickedCommand;
            set
            {
                sentClickedCommand = value;
                RaisePropertyChanged(() => SentClickedCommand);
            }
        }
        private ICommand sentClickedCommand;

        public ICommand SearchCommand
        {
            get => searchCommand;
            set
            {
                searchCommand = value;
                RaisePropertyChanged(() => SearchCommand);
            }
        }
        private ICommand searchCommand;

        /// <summary>
        /// The four Selected flags mark the active tab for the view. ResetSelected clears them all
        /// before a tab command sets one, so exactly one is true after any tab click.
        /// </summary>
        public bool InboxSelected
        {
            get => inboxSelected;
            set
            {
                inboxSelected = value;
                RaisePropertyChanged(nameof(InboxSelected));
            }
        }
        private bool inboxSelected;

        public bool LeadsSelected
        {
            get => leadsSelected;
            set
            {
                leadsSelected = value;
                RaisePropertyChanged(nameof(LeadsSelected));
            }
        }
        private bool leadsSelected;

        public bool UnmatchedSelected
        {
            get => unmatchedSelected;
            set
            {
                unmatchedSelected = value;
                RaisePropertyChanged(nameof(UnmatchedSelected));
            }
        }
        private bool unmatchedSelected;

        public bool SentSelected
        {
            get => sentSelected;
            set
            {
                sentSelected = value;
                RaisePropertyChanged(nameof(SentSelected));
            }
        }
        private bool sentSelected;

        /// <summary>
        /// Each tab handler follows the same order: ResetSelected, set its own flag, point
        /// SelectedEmails at its list, then refresh the view.
        /// </summary>
        private void InboxClicked()
        {
            ResetSelected();
            InboxSelected = true;
            SelectedEmails = InboxEmails;
            SetVisibleEmails();
        }

        private void LeadsClicked()
        {
            ResetSelected();
            LeadsSelected = true;
            SelectedEmails = LeadEmails;
            SetVisibleEmails();
        }

        private void SentClicked()
        {
            ResetSelected();
            SentSelected = true;
            SelectedEmails = SentEmails;
            SetVisibleEmails();
        }
        private void UnmatchedClicked()
        {
            ResetSelected();
            UnmatchedSelected = true;
            SelectedEmails = UnmatchedEmails;
            SetVisibleEmails();
        }
        /// <summary>
        /// SearchString is set through its setter, so an active search is discarded and the view
        /// briefly shows the old tab before the caller switches lists.
        /// </summary>
        private void ResetSelected()
        {
            InboxSelected = false;
            LeadsSelected = false;
            UnmatchedSelected = false;
            SentSelected = false;
            SearchString = "";
        }
        /// <summary>
        /// Keeps an email if any search word occurs, ignoring case, in its first name, last name,
        /// sender, subject or body; null or empty fields are skipped. Matches for each word are
        /// appended in word order. For example, "ann acme" adds every email containing ANN, then
        /// every one containing ACME. Exceptions are logged with a generic message and are not
        /// rethrown.
        /// </summary>
        private void Search()
        {
            try
            {
                // Empty search text shows the whole current tab.
                if (string.IsNullOrEmpty(SearchString))
                {
                    VisibleEmails.Reset(SelectedEmails);
                    return;
                }

                // Empty words from repeated or trailing spaces are dropped, since Contains("") is
                // true for every non-empty field.
                var searchWords = SearchString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                SearchedList = new List<Email>();

                foreach (var search in searchWords)
                {
                    var list = SelectedEmails.Where(x => (!string.IsNullOrEmpty(x.FirstName) && x.FirstName.ToUpper().Contains(search.ToUpper())) ||
                                                              (!string.IsNullOrEmpty(x.LastName) && x.LastName.ToUpper().Contains(search.ToUpper())) ||
                                                                  (!string.IsNullOrEmpty(x.From) && x.From.ToUpper().Contains(search.ToUpper())) ||
                                                                       (!string.IsNullOrEmpty(x.Subject) && x.Subject.ToUpper().Contains(search.ToUpper())) ||
                                                                            (!string.IsNullOrEmpty(x.Body) && x.Body.ToUpper().Contains(search.ToUpper())));
                    SearchedList.AddRange(list);
                }

                VisibleEmails.Reset(SearchedList);

            }
            catch (Exception exception)
            {
                LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType(),
                    nameof(Search)), string.Format(Constants.Logging.ExceptionMessages
                    .GenericExceptionFormat,
                    "search the email list"), true, 0, null));
            }
        }

        #endregion
    }
}
