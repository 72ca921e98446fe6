/*
 * Drives a worksheet screen with two paths. In most contexts it fetches the company worksheets of
 * one category and groups them for a list. Tapping one posts its file name and the customer's
 * opportunity id and shows the returned HTML in a web view. In the ServiceEquity context it shows
 * the HTML of the worksheet it was handed. Every page shown gets a script appended whose getHtml
 * function serializes the form with its current values. The browser, print and email actions run
 * that script in the web view and then either upload the captured HTML for a tokenized link or
 * attach it to an e-mail.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Core.PageModels;
using System.Collections.Generic;
using RalvaRio.Util;
using RalvaRio.Util.CustomAttributes;
using static RalvaRio.Core.Models.CompanyWorksheet;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using System.Linq;
using RalvaRio.Core.Queries;
using RalvaRio.Util.ServiceInterfaces;
using System.Net;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.PageModels
{
    public class QuoteWorksheetPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Both endpoints address the same "CompanyWorksheets" app endpoint. This one is typed for
        /// the worksheet list returned by GET, and the other for posts that return worksheet HTML
        /// or a URL token.
        /// </summary>
        private IEndpointService<CompanyWorksheet> companyWorksheetsEndpoint;
        private IEndpointService<string> quoteWorksheetEndpoint;

        public ALNOVIACustomer Customer;

        /// <summary>
        /// The context sets both the page title and the behaviour. ServiceEquity shows a supplied
        /// worksheet with no list and no email action, while the other values load the list from
        /// the server.
        /// </summary>
        public enum ContextTypes
        {
            [EnumAttributes.Description("CRM")]
            CRM,

            [EnumAttributes.Description("Desking")]
            Desking,

            [EnumAttributes.Description("Service Equity")]
            ServiceEquity
        }

        /// <summary>
        /// InitializeData expects this as its init data. The defaults mean a caller that sets only
        /// Customer gets the Desking list, and Worksheet is read only in the ServiceEquity context.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public CompanyWorksheet.CategoryTypes WorksheetCategory { get; set; } = CompanyWorksheet.CategoryTypes.Desking;
            public ContextTypes ContextType { get; set; } = ContextTypes.Desking;
            public CompanyWorksheet Worksheet { get; set; }
        }

        public SmartCollection<CompanyWorksheet> CompanyWorksheets { get; set; }
        /// <summary>
        /// Names the web view that GetCurrentHtml's eval messages target. It must have a value
        /// before any browser, print or email action, since reading .Value on an empty nullable
        /// throws.
        /// </summary>
        public Guid? WebViewId { get; set; }

        private ICommand _backButtonClickedCommand;
        public ICommand BackButtonClickedCommand
        {
            get { return _backButtonClickedCommand; }
            set
            {
                _backButtonClickedCommand = value;
                RaisePropertyChanged(() => BackButtonClickedCommand);
            }
        }

        public ICommand PrintClickedCommand { get; }

        public SmartCollection<Grouping<string, CompanyWorksheet>> CompanyWorksheetsGrouped { get; set; }

        private ICommand _worksheetClickedCommand;
        public ICommand WorksheetClickedCommand
        {
            get { return _worksheetClickedCommand; }
            set
            {
                _worksheetClickedCommand = value;
                RaisePropertyChanged(() => WorksheetClickedCommand);
            }
        }

        private ExtendedCommand _browserClickedCommand;
        public ExtendedCommand BrowserClickedCommand
        {
            get { return _browserClickedCommand; }
            set
            {
                _browserClickedCommand = value;
                RaisePropertyChanged("BrowserClickedCommand");
            }
        }

        private ExtendedCommand _emailClickedCommand;
        public ExtendedCommand EmailClickedCommand
        {
            get { return _emailClickedCommand; }
            set
            {
                _emailClickedCommand = value;
                RaisePropertyChanged(() => EmailClickedCommand);
            }
        }

        /// <summary>
        /// The email action is hidden in the ServiceEquity context. EmailClicked additionally
        /// requires a customer, a current worksheet and a visible web view.
        /// </summary>
        public bool IsEmailVisible
        {
            get
            {
                return contextType != ContextTypes.ServiceEquity;
            }
        }

        private HtmlWebViewSource _pageSource;
        public HtmlWebViewSource PageSource
        {
            get { return _pageSource; }
            set
            {
                _pageSource = value;
                RaisePropertyChanged("PageSource");
            }
        }

        /// <summary>
        /// The single switch between the worksheet list and the web view. The setter also announces
        /// WebviewVisible and WebviewHeight because both are computed from it and have no setters
        /// of their own.
        /// </summary>
        private bool _worksheetsVisible;
        public bool WorksheetsVisible
        {
            get { return _worksheetsVisible; }
            set
            {
                _worksheetsVisible = value;
                RaisePropertyChanged("WorksheetsVisible");
                RaisePropertyChanged(nameof(WebviewVisible));
                RaisePropertyChanged(nameof(WebviewHeight));
            }
        }

        public bool WebviewVisible
        {
            get { return !this.WorksheetsVisible; }
        }

        public int WebviewHeight
        {
            get
            {
                return this.WebviewVisible ? 900 : 0;
            }
        }
        
        private CategoryTypes worksheetCategory = CategoryTypes.Desking;
        private ContextTypes contextType = ContextTypes.Desking;

        public QuoteWorksheetPageModel()
        {
            companyWorksheetsEndpoint = ClientService.AppEndpoint<CompanyWorksheet>("CompanyWorksheets");
            quoteWorksheetEndpoint = ClientService.AppEndpoint<string>("CompanyWorksheets");

            CompanyWorksheets = new SmartCollection<CompanyWorksheet>();
            CompanyWorksheetsGrouped = new SmartCollection<Grouping<string, CompanyWorksheet>>();

            WorksheetClickedCommand = new ExtendedCommand<CompanyWorksheet>(WorksheetClicked);
            BackButtonClickedCommand = new ExtendedCommand(BackButtonClicked);
            BrowserClickedCommand = new ExtendedCommand(BrowserClicked);
            PrintClickedCommand = new ExtendedCommand(PrintClicked);
            EmailClickedCommand = new ExtendedCommand(EmailClicked);
        }

        /// <summary>
        /// The IsDisposed guard makes a second call do nothing. The owned endpoints, collections
        /// and customer are disposed and their references dropped before the base class runs its
        /// own cleanup.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (this.IsDisposed) return;

            if (disposing)
            {
                companyWorksheetsEndpoint?.Dispose();
                Customer?.Dispose();
                CompanyWorksheets?.Dispose();
                CompanyWorksheetsGrouped?.Dispose();
                quoteWorksheetEndpoint?.Dispose();

                companyWorksheetsEndpoint = null;
                Customer = null;
                CompanyWorksheets = null;
                CompanyWorksheetsGrouped = null;
                quoteWorksheetEndpoint = null;
                BackButtonClickedCommand = null;
                CompanyWorksheetsGrouped = null;
                WorksheetClickedCommand = null;
                BrowserClickedCommand = null;
                EmailClickedCommand = null;
            }

            base.Dispose(disposing);
        }

        #region Overrides
        /// <summary>
        /// Returns false without touching any state when the init data is not an InitArgs. The list
        /// layout is switched on first. In the ServiceEquity context LoadServiceEquityWorksheet
        /// switches straight to the web view; otherwise the list is fetched and awaited before the
        /// loading flag is cleared.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            if (!(initData is InitArgs)) return false;
            var initArgs = initData as InitArgs;

            Customer = initArgs.Customer;
            worksheetCategory = initArgs.WorksheetCategory;
            contextType = initArgs.ContextType;
            PageTitle = EnumUtility.GetDescription(contextType) + " Worksheets";

            // show worksheets layout
            WorksheetsVisible = true;
            IsLoadingData = true;

            if (contextType == ContextTypes.ServiceEquity)
            {
                LoadServiceEquityWorksheet(initArgs.Worksheet);
            }
            else
            {
                await LoadWorksheets();
            }

            IsLoadingData = false;

            return true;
        }

        /// <summary>
        /// The e-mail editor returns the saved e-mail here; the send page opens with it and sends it
        /// with the worksheet, as from the eBrochure's price page.
        /// </summary>
        public override async Task<bool> ReturnData(object returnedData)
        {
            if (returnedData is EmailEditorPageModel.SharedData emailEditorData)
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SendEmailPageModel, EmailEditorPageModel.SharedData>(emailEditorData, true));

            return true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Queries worksheets of the category given at init, and on a null or failed response both
        /// collections keep what they held. The flat list is replaced first and the grouped list is
        /// built from it. Sorting by Category then Name before GroupBy keeps groups in category
        /// order with names sorted inside each, so B and C in "Sales" plus A in "Finance" give
        /// Finance [A], then Sales [B, C].
        /// </summary>
        private async Task LoadWorksheets()
        {
            var query = new CompanyWorksheetsQuery()
            {
                Category = worksheetCategory
            };

            var response = await companyWorksheetsEndpoint.GetAsync(query);

            if (response != null && !response.RequestFailed)
            {
                CompanyWorksheets.Reset(response.Results);

                // group into categories
                var groupedQuery = CompanyWorksheets.OrderBy(worksheet => worksheet.Category)
                    .ThenBy(worksheet => worksheet.Name)
                    .GroupBy(worksheet => worksheet.Category)
                    .Select(CompanyWorksheetGroup => new Grouping<string, CompanyWorksheet>(CompanyWorksheetGroup.Key, CompanyWorksheetGroup));

                CompanyWorksheetsGrouped.Reset(groupedQuery);
            }
        }

        /// <summary>
        /// Errors do not escape this async void command handler because LoadWorksheet catches and
        /// logs them itself.
        /// </summary>
        private async void WorksheetClicked(CompanyWorksheet worksheet)
        {
            await LoadWorksheet(worksheet);
        }

        /// <summary>
        /// Set whenever a worksheet is shown and not cleared on returning to the list.
        /// GetBrowserUrl and EmailClicked read its FileName and Name to say which worksheet the
        /// captured HTML came from.
        /// </summary>
        private CompanyWorksheet currentWorksheet;

        /// <summary>
        /// Switches to the web view before the request so the list disappears at once. It then
        /// posts the worksheet file name and opportunity id and shows the returned HTML with the
        /// capture script appended. A null result leaves PageSource as it was, which after Back is
        /// empty HTML. Any exception is logged, and finally always clears the loading flag.
        /// </summary>
        private async Task LoadWorksheet(CompanyWorksheet worksheet)
        {
            try
            {
                WorksheetsVisible = false;
                IsLoadingData = true;

                currentWorksheet = worksheet;
                var response = await quoteWorksheetEndpoint.PostAsync(new QuoteWorksheetQuery
                {
                    WorksheetName = worksheet.FileName,
                    OpportunityId = int.Parse(Customer.OpportunityId.ToString()),
                }, false);

                if (response.Result != null)
                {
                    PageSource = new HtmlWebViewSource
                    {
                        Html = AddHtmlScripts(response.Result)
                    };
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(LoadWorksheet)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the worksheet"),
                    true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Makes no server call; the handed worksheet's own Html is shown directly. A null
        /// worksheet throws inside the try and is logged, leaving the web view visible without a
        /// new source.
        /// </summary>
        private void LoadServiceEquityWorksheet(CompanyWorksheet worksheet)
        {
            try
            {
                WorksheetsVisible = false;
                IsLoadingData = true;

                currentWorksheet = worksheet;
                PageSource = new HtmlWebViewSource
                {
                    Html = AddHtmlScripts(worksheet.Html)
                };
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(LoadServiceEquityWorksheet)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "show the service equity worksheet"),
                    true));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// In the ServiceEquity context there is no list to return to, so Back always leaves the
        /// page. Otherwise a Back from the web view returns to the list and blanks the web view's
        /// HTML, and a Back from the list leaves the page.
        /// </summary>
        protected void BackButtonClicked()
        {
            if (contextType == ContextTypes.ServiceEquity)
            {
                NavigationService.PopPage();
            }
            else
            {
                if (WebviewVisible)
                {
                    WorksheetsVisible = true;
                    PageSource = new HtmlWebViewSource
                    {
                        Html = string.Empty
                    };
                }
                else
                {
                    NavigationService.PopPage();
                }
            }
        }

        /// <summary>
        /// Appends a script defining getHtml after the worksheet markup. outerHTML serializes
        /// attributes and text, not live form state, so the function first copies each input's
        /// value into its value attribute and each textarea's value into its text. It also marks
        /// only the currently chosen option of each select as selected. Without these copies the
        /// captured HTML would show the values the page loaded with.
        /// </summary>
        private string AddHtmlScripts(string html)
        {
            var extHtml = @"
                    <script>
                        function getHtml() {
                            // input elements
                            var inputList = document.getElementsByTagName('input');

                            for (i = 0; i < inputList.length; i++) {
                                inputList[i].setAttribute('value', inputList[i].value);
                            }

                            // textarea elements
                            var textAreaList = document.getElementsByTagName('textarea');

                            for (i = 0; i < textAreaList.length; i++) {
                                textAreaList[i].textContent = textAreaList[i].value;
                            }

                            // select elements
                            var selectList = document.getElementsByTagName('select');

                            for (i = 0; i < selectList.length; i++) {
                                var selectedIndex = selectList[i].options.selectedIndex;

                                for (j = 0; j < selectList[i].options.length; j++) {
                                    selectList[i].options[j].removeAttribute('selected');
                                }

                                if (selectedIndex >= 0) {
                                    selectList[i].options[selectedIndex].setAttribute('selected', 'true');
                                }
                            }

                            // return current html
                            var html = document.documentElement.outerHTML;
                            return html;
                        }
                    </script>";

            html += extHtml;
            return html;
        }

        /// <summary>
        /// Must match the function name declared in the script added by AddHtmlScripts, so the page
        /// in the web view needs that script for this call to return HTML.
        /// </summary>
        private const string GET_HTML_SCRIPT_COMMAND = "getHtml();";

        /// <summary>
        /// Sends a WebViewEvalMessage through MessagingCenter carrying the WebViewId, the getHtml
        /// call and a callback that forwards the resulting string. The result arrives later, so
        /// callers do their remaining work inside the callback.
        /// </summary>
        private void GetCurrentHtml(Action<string> callback)
        {
            MessagingCenter.Send(new WebViewEvalMessage(WebViewId.Value, GET_HTML_SCRIPT_COMMAND,
                result =>
                {
                    callback?.Invoke(result);
                }), nameof(WebViewEvalMessage));
        }

        /// <summary>
        /// Does nothing while the list is showing, because there is then no worksheet HTML to
        /// capture.
        /// </summary>
        private void BrowserClicked()
        {
            if (!WebviewVisible) return;

            GetBrowserUrl(async result =>
            {
                await Xamarin.Essentials.Launcher.OpenAsync(new Uri(result));
            });
        }

        /// <summary>
        /// Shared by the browser and print actions. It captures the live HTML and, when printing,
        /// appends a script that calls window.print one second after load. It then Base64-encodes
        /// the HTML and uploads it as an .html attachment with a random GUID name, together with
        /// the worksheet name and opportunity id. The returned token becomes a link under the
        /// default base URL, which is passed to callback. A failed encoding, a failed or empty
        /// response, or any other exception is logged and callback is skipped.
        /// </summary>
        private void GetBrowserUrl(Action<string> callback, bool invokePrinting = false)
        {
            GetCurrentHtml(async html =>
            {
                try
                {
                    IsLoadingData = true;

                    if (invokePrinting)
                    {
                        // add javascript to trigger printing when page loads
                        var printHtml = @"<script>window.setTimeout(function () { window.print(); }, 1000);</script>";
                        html += printHtml;
                    }

                    var conversionResult = StringUtility.ToBase64(html);
                    if (!conversionResult.Success)
                    {
                        throw new Exception("There was an unknown exception while trying to convert the worksheet url.");
                    }

                    var attachment = new RalvaRio.Util.Models.Attachment
                    {
                        FileName = $"{Guid.NewGuid()}.html",
                        Type = AttachmentType.Html,
                        Data = conversionResult.Data
                    };

                    // A missing opportunity id falls back to -1, so the query can still be built.
                    var opportunityId = Customer.OpportunityId ?? -1;
                    var query = new QuoteWorksheetQuery
                    {
                        WorksheetName = currentWorksheet.FileName,
                        OpportunityId = int.Parse(opportunityId.ToString()),
                    };

                    var response = await quoteWorksheetEndpoint.PostAsync<UrlAuthToken, Util.Models.Attachment>(attachment, false, query: query);
                    if (response?.Success != true || response.Result == null)
                    {
                        throw new Exception("There was an unknown exception while trying to get the worksheet url.");
                    }

                    // URL-encoding keeps characters in the token such as '+', '/' or '=' intact
                    // within the query string.
                    var newUrl = ClientService.DefaultBaseUrl + "CompanyWorksheets?token=" + WebUtility.UrlEncode(response.Result.Token);
                    callback?.Invoke(newUrl);
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(GetBrowserUrl)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "open the worksheet in the browser"),
                        true));
                }
                finally
                {
                    IsLoadingData = false;
                }
            });
        }

        /// <summary>
        /// Same path as BrowserClicked, except that the uploaded HTML carries the print script, so
        /// the page opened in the browser starts printing by itself.
        /// </summary>
        private void PrintClicked()
        {
            if (!WebviewVisible) return;

            GetBrowserUrl(async result =>
            {
                await Xamarin.Essentials.Launcher.OpenAsync(new Uri(result));
            }, invokePrinting: true);

        }

        /// <summary>
        /// Needs a customer, a shown worksheet and a visible web view. Unlike the browser path,
        /// nothing is uploaded: the live HTML is encoded and passed as a Worksheet attachment to
        /// the e-mail editor. The editor's context names this page instance and the QuoteWorksheet
        /// page type as its source. Errors are logged, and no loading indicator is raised on this
        /// path.
        /// </summary>
        private void EmailClicked()
        {
            if (Customer == null || currentWorksheet == null || !WebviewVisible) return;

            GetCurrentHtml(async result =>
            {
                try
                {
                    var conversionResult = StringUtility.ToBase64(result);
                    if (!conversionResult.Success)
                    {
                        throw new Exception("There was an unknown exception while trying to convert the worksheet data.");
                    }

                    // The attachment carries the converted live HTML as Data, and the worksheet
                    // is named by FileName.
                    var attachment = new RalvaRio.Util.Models.Attachment()
                    {
                        DisplayName = $"Worksheet: {currentWorksheet.Name}",
                        FileName = currentWorksheet.FileName,
                        Type = AttachmentType.Worksheet,
                        Data = conversionResult.Data,
                        Created = DateTime.Now
                    };

                    // navigate to email page passing in attachment
                    var context = new EmailEditorPageModel.Context
                    {
                        SourceId = InstanceID,
                        SourcePage = Constants.PageTypes.QuoteWorksheet,
                        Customer = Customer
                    };

                    var initArgs = new EmailEditorPageModel.InitArgs
                    {
                        Context = context,
                        Title = "Email Message",
                        PlaceholderText = "Compose email message...",
                        Html = "<p><br></p>",
                        Attachments = new List<Util.Models.Attachment>() { attachment }
                    };

                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailEditorPageModel, EmailEditorPageModel.InitArgs>(initArgs, true));
                }
                catch (Exception e)
                {
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(EmailClicked)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "attach the worksheet to an email"),
                        true));
                }
            });
        }
        #endregion
    }
}
