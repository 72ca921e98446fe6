/*
 * Models one add-on protection plan as a bindable, change-tracked item: it carries the plan's
 * pricing, term and coverage data and derives display strings, colors and visibility from them.
 * The constructor wires four commands that the view binds to buttons: Add toggles IsSelected,
 * which raises the AddButtonText change and, on an actual change, flips NeedsRecalculation and
 * broadcasts a ProductSelected message through MessagingCenter. MoreOptions broadcasts a
 * MoreOptions message, while MoreInfo and ShowMedia open a web-view popup. Dispose releases the
 * endpoint and clears the commands, and Reset clears NeedsRecalculation after the base tracker
 * resets.
 */
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models.Logging;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using RalvaRio.Util.Helpers;
using System.Linq.Expressions;
using RalvaRio.Core.Queries;
using Plugin.DeviceInfo;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Models;
using System.Net.Http.Headers;
using static RalvaRio.Util.Helpers.UtilsHelper;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class BaseAddOn : ChangeTracker, IAddOnPlan
    {
        public struct PlanOptionsText
        {
            public const string ShowOptions = "Show Options";
            public const string HideOptions = "Hide Options";
            public const string NotApplicable = "Options: N/A";
        }

        /// <summary>
        /// Obtained for the "Darwin" app endpoint in the constructor and disposed and cleared in
        /// Dispose.
        /// </summary>
        private IEndpointService<object> darwinEndpoint;
        private Color priceColor = ServiceHelper.AppService.Theme.DarkTextColor;
        private bool isSelected = false;
        /// <summary>
        /// Starts as ShowOptions; the setter raises a change notification so a bound label follows
        /// toggles made from outside.
        /// </summary>
        private string moreOptionsText = PlanOptionsText.ShowOptions;//show options text
        private bool isMoreOptionsEnabled = true;
        private bool isVisible = true;

        private ICommand addCommand;
        private ICommand moreOptionsCommand;
        private ICommand moreInfoCommand;
        private ICommand showMediaCommand;

        #region Properties

        // Object Properties
        public int? Id { get; set; }
        public int DealerProductId { get; set; }
        public int CompanyId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public int? Term { get; set; }
        public int? Months { get; set; }
        public int? Miles { get; set; }
        public string Converage { get; set; }
        public string Interval { get; set; }
        public string PostValue { get; set; }
        public int Rating { get; set; }
        public int SortOrder { get; set; }
        public int Rank { get; set; }
        public bool IsTaxed { get; set; }
        public bool IsCityIndependentlyCapped { get; set; }
        public bool IsStateIndependentlyCapped { get; set; }
        public bool IsCountyIndependentlyCapped { get; set; }
        public decimal TaxedNotCapped { get; set; }

        /// <summary>
        /// Source of the information page and media URLs; when it is null, SalesToolUrl,
        /// SalesToolFileId and MediaUrl are all null.
        /// </summary>
        public AddOnProduct Product { get; set; }
        
        /// <summary>
        /// Divisor for the displayed per-interval price; while it has no value, PriceDisplay and
        /// PlusTaxes both return null.
        /// </summary>
        public int? SelectedTerm { get; set; }

        // Editable Properties
        public string PriceDisplay
        {
            get
            {
                // An unavailable plan (Price of zero or less) shows a text prompt instead of a
                // figure, whatever the term.
                if (!this.IsAvailable)
                {
                    return "Contact for Pricing";
                }
                else if (!this.SelectedTerm.HasValue)
                {
                    return null;
                }
                else
                {
                    // Spreads the price over the selected term and formats it as currency, e.g.
                    // Price 1200 with SelectedTerm 12 gives 100 as "$100.00 / mo" under a US
                    // culture; with a term of 1, IntervalDisplay is null and the price appears
                    // alone.
                    return ((Price / this.SelectedTerm.Value).ToString("c") + this.IntervalDisplay);
                }
            }
        }

        public string EditOptionsPrice { get; set; }
        public string EditOptionsIntervalDisplay { get; set; }

        public string PlusTaxes
        {
            get
            {
                if (!this.IsAvailable)
                {
                    // Null hides the label when no price is shown, whereas an untaxed plan with a
                    // price gets an empty string.
                    return null;
                }
                else if (!this.SelectedTerm.HasValue)
                {
                    return null;
                }
                else if (this.IsTaxed)
                {
                    return "+ taxes";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public Color PriceColor
        {
            get { return this.priceColor; }
            set
            {
                this.priceColor = value;

                this.RaisePropertyChanged("PriceColor");
            }
        }
        public bool HasPriceMismatch { get; set; }
        public decimal PriceToMatch { get; set; }

        public string IntervalDisplay
        {
            get
            {
                string display = null;

                // A null SelectedTerm compares as false here, so a missing term behaves like a
                // single-payment term and adds no suffix.
                if (this.SelectedTerm > 1)
                {
                    display = " / mo";
                }

                return display;
            }
        }

        public string Coverage
        {
            get
            {
                string coverage = null;

                // Term 36 and Miles 36000 give "36 Month  36,000 Miles"; a Term of 1 or less drops
                // the month part, and Miles of zero or 999999 and up drops the mileage part.
                if (this.Term > 1)
                {
                    coverage = $"{this.Term} Month  ";
                }

                if (this.Miles > 0 && this.Miles < 999999)
                {
                    // Appending to a null string yields just the mileage text, so a plan with no
                    // qualifying term still shows its miles, and with neither part the result
                    // stays null.
                    coverage += $"{this.Miles:N0} Miles";
                }

                return coverage;
            }
        }

        public string SalesToolUrl
        {
            get
            {
                return this.Product?.InformationPage;
            }
        }

        public string SalesToolFileId
        {
            get
            {
                if (string.IsNullOrEmpty(this.Product?.InformationPage))
                {
                    return null;
                }

                // Requires InformationPage to be an absolute URI, since the Uri constructor throws
                // on a relative or malformed string.
                var parsedUri = HttpUtility.ParseQueryString(new Uri(this.Product.InformationPage));

                if (!parsedUri.ContainsKey("ID"))
                {
                    return null;
                }

                // Returns the value of the "ID" query parameter, or null above when the page has
                // no such key.
                return parsedUri["ID"];
            }
        }
        public string MediaUrl
        {
            get
            {
                return this.Product?.MediaUrl;
            }
        }
        public bool IsMediaButtonVisible
        {
            get
            {
                return !string.IsNullOrEmpty(this.MediaUrl);
            }
        }
        public string AddButtonText
        {
            get
            {
                if (this.IsSelected)
                {
                    return "REMOVE PLAN";
                }

                return "ADD PLAN";
            }
        }
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                // TrackChanges records the change for the base dirty state and reports whether the
                // value really changed.
                var didChange = TrackChanges(() => IsSelected, ref this.isSelected, value);

                // Raised on every set, even a repeated value, so the button text always matches
                // the selection.
                RaisePropertyChanged(() => AddButtonText);

                if (didChange)
                {
                    // Toggles rather than sets, so selecting and then deselecting a plan returns
                    // the flag to its earlier value.
                    NeedsRecalculation = !NeedsRecalculation;

                    // Listeners for AddOnMessage.StaticMessageName are told only about real
                    // changes, not about repeated assignments.
                    MessagingCenter.Send(new AddOnMessage(this, AddOnMessage.MessageTypes.ProductSelected), AddOnMessage.StaticMessageName);
                }
            }
        }
        public bool IsAvailable
        {
            get
            {
                // Price alone decides availability; Cost plays no part here.
                if (this.Price > 0)
                {
                    return true;
                }

                return false;
            }
        }
        public string MoreOptionsText
        {
            get { return this.moreOptionsText; }
            set
            {
                this.moreOptionsText = value;

                this.RaisePropertyChanged("MoreOptionsText");
            }
        }
        public bool IsMoreOptionsEnabled
        {
            get { return this.isMoreOptionsEnabled; }
            set
            {
                this.isMoreOptionsEnabled = value;

                this.RaisePropertyChanged("IsMoreOptionsEnabled");
            }
        }
        public bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                this.isVisible = value;

                this.RaisePropertyChanged("IsVisible");
            }
        }
        public Color BorderColor
        {
            get
            {
                Color borderColor = Color.FromHex("#e0e0e0");

                // Options get the theme's dark accent color; every other plan keeps the fixed
                // light border.
                if (IsOption)
                {
                    borderColor = ServiceHelper.AppService.Theme.DarkAccentColor;
                }

                return borderColor;
            }
        }

        // Non-Serialized
        [JsonIgnore]
        public ICommand AddCommand
        {
            get { return this.addCommand; }
            set
            {
                this.addCommand = value;

                this.RaisePropertyChanged(() => this.AddCommand);
            }
        }
        public ICommand MoreOptionsCommand
        {
            get { return this.moreOptionsCommand; }
            set
            {
                this.moreOptionsCommand = value;

                this.RaisePropertyChanged(() => this.MoreOptionsCommand);
            }
        }
        [JsonIgnore]
        public ICommand MoreInfoCommand
        {
            get { return this.moreInfoCommand; }
            set
            {
                this.moreInfoCommand = value;

                this.RaisePropertyChanged(() => this.MoreInfoCommand);
            }
        }
        [JsonIgnore]
        public ICommand ShowMediaCommand
        {
            get { return this.showMediaCommand; }
            set
            {
                this.showMediaCommand = value;

                this.RaisePropertyChanged(() => this.ShowMediaCommand);
            }
        }

        // Non-Serialized Utilities
        public bool IsOption { get; set; }

        /// <summary>
        /// Set by IsSelected toggling and cleared by Reset; nothing else in this class sets it.
        /// </summary>
        public bool NeedsRecalculation { get; set; }
        
        #endregion

        #region Constructor
        /// <summary>
        /// Needed To Make Newtonsoft JSON Serializer/Deserializer Happy
        /// </summary>
        public BaseAddOn()
        {
            // Every instance, including those built by the JSON deserializer through this
            // parameterless constructor, gets its own endpoint and commands.
            this.darwinEndpoint = ServiceHelper.ClientService.AppEndpoint<object>("Darwin");
            this.AddCommand = new ExtendedCommand(Add);
            this.MoreOptionsCommand = new ExtendedCommand(MoreOptions);
            this.MoreInfoCommand = new ExtendedCommand(MoreInfo);
            this.ShowMediaCommand = new ExtendedCommand(ShowMedia);
        }

        public override void Dispose()
        {
            // Nulling each command after releasing the endpoint also raises change notifications,
            // so bound buttons let go of them.
            this.darwinEndpoint?.Dispose();
            this.darwinEndpoint = null;
            this.AddCommand = null;
            this.MoreOptionsCommand = null;
            this.MoreInfoCommand = null;
            this.ShowMediaCommand = null;

            // The base disposal runs last, after this class's own resources are released.
            base.Dispose();
        }

        #endregion

        #region Functions

        private void Add()
        {
            // Routing through the property keeps the change tracking, notifications and message of
            // the setter.
            this.IsSelected = !this.IsSelected;
        }

        private void MoreOptions()
        {
            // The plan sends itself in the message so the subscriber knows which plan asked for
            // more options.
            MessagingCenter.Send(new AddOnMessage(this, AddOnMessage.MessageTypes.MoreOptions), AddOnMessage.StaticMessageName);
        }

        private async void MoreInfo()
        {
            var informationPageUrl = this.SalesToolUrl;

            var notificationTitle = "Product Information";
            var notificationMessage = "The url for more information about this product could not be retrieved.";

            // With no URL the user gets an alert through the "AlertMessage" channel and no popup
            // opens.
            if (String.IsNullOrEmpty(informationPageUrl))
            {
                var alertMessage = new AlertMessage(notificationTitle, notificationMessage);

                MessagingCenter.Send(alertMessage, "AlertMessage");

                return;
            }

            // On Android the information page is not opened directly but through the app's Darwin
            // proxy, with the original URL Base64Url-encoded into the query.
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                // Base64Url Encode
                var base64UrlEncodedUrl = informationPageUrl.ToBase64().Data.Base64UrlEncode();

                // Build our proxy uri 
                var proxyQuery = new DarwinQuery()
                {
                    Method = DarwinQuery.Methods.GetSalesTool,
                    Base64Url = base64UrlEncodedUrl
                };

                // The result is DefaultBaseUrl followed by "Darwin" and the query built from the
                // GetSalesTool method and the encoded URL.
                informationPageUrl = $"{ServiceHelper.ClientService.DefaultBaseUrl}Darwin" + proxyQuery.BuildUrl();
            }
                                    
            // Show the Window
            var page = new WebViewPopupPage()
            {
                Title = "AddOn - More Info"
            };

            var model = new WebViewPopupPageModel();

            page.BindingContext = model;

            // The page is opened in PDF-viewer mode with zoom, since it is shown as a document.
            var initArgs = new WebViewPopupPageModel.InitArgs
            {
                Url = informationPageUrl,
                IsPdfViewer = true,
                ZoomEnabled = true,
                ShowLoadingIndicator = true,
            };

            model.Init(initArgs);

            // The method is async void, so an exception from the push is not seen by the command
            // that invoked it.
            await ServiceHelper.NavigationService.PushPopUpPage(page);
        }

        private async void ShowMedia()
        {
            // Show the Window
            var page = new WebViewPopupPage()
            {
                Title = "AddOn - Video"
            };

            var model = new WebViewPopupPageModel();

            page.BindingContext = model;
                        
            // The stored rotation setting decides the layout: when it is enabled, the video plays
            // in landscape and keeps that orientation on close; otherwise it plays in portrait and
            // the orientation is reset when the popup disappears.
            var orientationEnabled = ServiceHelper.PersistenceService.RetrieveRotationEnabled();
            
            var initArgs = new WebViewPopupPageModel.InitArgs
            {
                Url = this.MediaUrl,
                ShowLoadingIndicator = true,
                CustomViewOrientation = orientationEnabled ? DeviceOrientations.Landscape : DeviceOrientations.Portrait,
                ResetOrientationOnDisappear = !orientationEnabled,
                CloseButtonHexColor = "#CCFFFFFF"
            };

            model.Init(initArgs);

            await ServiceHelper.NavigationService.PushPopUpPage(page);
        }
               
        public override void Reset()
        {
            base.Reset();

            // Cleared after the base reset so a reset plan does not still ask for recalculation.
            this.NeedsRecalculation = false;
        }

        #endregion

        /// <summary>
        /// Exposes the change tracker's dirty state through the interface.
        /// </summary>
        bool IAddOnPlan.IsDirty => base.IsDirty;
    }
}
