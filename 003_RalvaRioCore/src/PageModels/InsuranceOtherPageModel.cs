/*
 * Drives a three-tab customer screen (insurance, personal, other) backed by five app endpoints.
 * InitializeData loads the states and the insurance data first, then loads the personal data,
 * documents and photos in the background. Each tab has its own loading flag and can hold a
 * validation alert until it is shown, and the selectedTab setter keeps one tab marked selected.
 * MapInsurance and MapPersonal turn loaded models into picker selections, and SaveInsurance and
 * SavePersonal reverse that mapping before posting. Assigning a picked-file property starts a
 * background upload whose callback updates the bound photo or document list, while document view
 * and delete requests arrive through a MessagingCenter subscription that Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Permissions = RalvaRio.Util.ServiceInterfaces.Permissions;
using Xamarin.Forms;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Core.Queries;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Controls.FilePickerButton;
using static RalvaRio.Util.Helpers.UtilsHelper;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// InitializeData is the entry point once the page hands over its ALNOVIACustomer; until then
    /// Customer is null and the load, save and upload methods must not run.
    /// </summary>
    public class InsuranceOtherPageModel : DataAwarePageModel
    {
        #region Properties, Indexers

        /// <summary>
        /// Holds one Tab per TabTypes value, all created in the constructor. The InsuranceTab,
        /// PersonalTab and OtherTab getters index it directly, so all three keys must stay present
        /// or those getters throw KeyNotFoundException.
        /// </summary>
        Dictionary<TabTypes, Tab> tabs;
        /// <summary>
        /// Per-tab UI state. IsLoading starts true, so each tab shows its loader until its first
        /// fetch ends with IsLoading(tab, false). ValidationAlert holds a load-time alert produced
        /// while the tab was not selected, which TabClicked sends once and then clears.
        /// </summary>
        public class Tab
        {
            public TabTypes TabType { get; set; }
            public bool IsSelected { get; set; }
            public bool IsLoading { get; set; } = true;
            public AlertMessage ValidationAlert { get; set; }
        }
        /// <summary>
        /// Result of one photo download handed to the GetPhotos callbacks. On failure Base64 stays
        /// null and Success stays false, which GetPhotos turns into a placeholder image with
        /// HasErrors set.
        /// </summary>
        public class GetPhotoResult
        {
            public string Base64 { get; set; }
            public bool Success { get; set; }
        }
        Tab _selectedTab;
        /// <summary>
        /// The getter falls back to InsuranceTab while nothing has been assigned, which matches the
        /// constructor marking Insurance as selected. The setter clears IsSelected on every tab
        /// before marking the new one, so only one tab is flagged. It then raises the three
        /// selection flags and IsLoadingCurrentTab, because all four are get-only values computed
        /// from tab state.
        /// </summary>
        Tab selectedTab
        {
            get
            {
                if (_selectedTab == null)
                {
                    _selectedTab = InsuranceTab;
                }
                return _selectedTab;
            }
            set
            {
                foreach (var t in tabs.Values)
                {
                    t.IsSelected = false;
                }
                _selectedTab = value;
                _selectedTab.IsSelected = true;
                RaisePropertyChanged(() => InsuranceSelected);
                RaisePropertyChanged(() => PersonalSelected);
                RaisePropertyChanged(() => OtherSelected);
                RaisePropertyChanged(() => IsLoadingCurrentTab);
            }
        }

        bool canUploadDocuments = false;
        /// <summary>
        /// Permission flags are set once in the constructor from the impersonated user.
        /// ViewDocument returns early when CanViewDocuments is false.
        /// </summary>
        public bool CanUploadDocuments
        {
            get
            {
                return canUploadDocuments;
            }
            set
            {
                canUploadDocuments = value;
                RaisePropertyChanged(nameof(CanUploadDocuments));
            }
        }

        bool canViewDocuments = false;
        public bool CanViewDocuments
        {
            get
            {
                return canViewDocuments;
            }
            set
            {
                canViewDocuments = value;
                RaisePropertyChanged(nameof(CanViewDocuments));
            }
        }

        bool canDeleteDocuments = false;
        public bool CanDeleteDocuments
        {
            get
            {
                return canDeleteDocuments;
            }
            set
            {
                canDeleteDocuments = value;
                RaisePropertyChanged(nameof(CanDeleteDocuments));
            }
        }

        Color textColor;
        /// <summary>
        /// Computed from CanViewDocuments on each read. The CanViewDocuments setter does not raise
        /// this property, so the constructor raises it explicitly after the permission flags are
        /// set.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return CanViewDocuments ? ServiceHelper.AppService.Theme.HighlightedTextColor : Color.Black;
            }
        }

        /// <summary>
        /// Reflects only the selected tab. A tab that is still loading in the background shows no
        /// loader until it is selected, which is why the selectedTab setter and IsLoading raise
        /// this property.
        /// </summary>
        public bool IsLoadingCurrentTab
        {
            get
            {
                return selectedTab.IsLoading;
            }
        }

        /// <summary>
        /// Direct dictionary lookup; safe to read once the constructor has built tabs.
        /// </summary>
        public Tab InsuranceTab
        {
            get
            {
                return tabs[TabTypes.Insurance];
            }
        }

        public Tab PersonalTab
        {
            get
            {
                return tabs[TabTypes.Personal];
            }
        }

        public Tab OtherTab
        {
            get
            {
                return tabs[TabTypes.Other];
            }
        }

        public bool InsuranceSelected
        {
            get
            {
                return InsuranceTab.IsSelected;
            }
        }

        public bool PersonalSelected
        {
            get
            {
                return PersonalTab.IsSelected;
            }
        }

        public bool OtherSelected
        {
            get
            {
                return OtherTab.IsSelected;
            }
        }

        /// <summary>
        /// Returns true in every case, so editing is not gated by a permission here.
        /// </summary>
        public bool CanEdit { get { return true; } }

        /// <summary>
        /// Returns false only on Android and true on every other platform.
        /// </summary>
        public override bool UnregisterUnsubscribeOnDisappearing { get { return Device.RuntimePlatform != Device.Android; } }

        /// <summary>
        /// Set by InitializeData. MapInsurance and MapPersonal replace its Insurance and Personal
        /// parts, the photo code may fill in OpportunityId, and Dispose disposes it.
        /// </summary>
        ALNOVIACustomer customer;
        public ALNOVIACustomer Customer
        {
            get
            {
                return customer;
            }
            set
            {
                customer = value;
                RaisePropertyChanged(nameof(Customer));
            }
        }

        /// <summary>
        /// Loaded in InitializeData before GetInsurance runs, because MapInsurance and MapPersonal
        /// resolve selected states from this list with FirstOrDefault.
        /// </summary>
        List<BindableState> states;
        public List<BindableState> States
        {
            get
            {
                return states;
            }
            set
            {
                states = value;
                RaisePropertyChanged(nameof(States));
            }
        }

        /// <summary>
        /// Filled by LoadPersonalSupportingData. Like Regions, MaritalStatusList, HobbyList and
        /// Languages, it comes from GetListItemList with a blank Id 0 item at index 0.
        /// </summary>
        ListItemList educationLevels;
        public ListItemList EducationLevels
        {
            get
            {
                return educationLevels;
            }
            set
            {
                educationLevels = value;
                RaisePropertyChanged(nameof(EducationLevels));
            }
        }

        ListItemList regions;
        public ListItemList Regions
        {
            get
            {
                return regions;
            }
            set
            {
                regions = value;
                RaisePropertyChanged(nameof(Regions));
            }
        }

        ListItemList maritalStatusList;
        public ListItemList MaritalStatusList
        {
            get
            {
                return maritalStatusList;
            }
            set
            {
                maritalStatusList = value;
                RaisePropertyChanged(nameof(MaritalStatusList));
            }
        }

        /// <summary>
        /// Built locally in LoadPersonalSupportingData. Its blank entry uses Id -1 because Id 0
        /// stands for zero children, and SavePersonal passes -1 as the null value to match.
        /// </summary>
        ListItemList childrenCountList;
        public ListItemList ChildrenCountList
        {
            get
            {
                return childrenCountList;
            }
            set
            {
                childrenCountList = value;
                RaisePropertyChanged(nameof(ChildrenCountList));
            }
        }

        /// <summary>
        /// Its ids -1, 1 and 0 line up with MapBoolToSelectedValue and GetBoolSelectedValue, which
        /// convert between these ids and the model's bool? Homeowner.
        /// </summary>
        ListItemList homeownerList;
        public ListItemList HomeownerList
        {
            get
            {
                return homeownerList;
            }
            set
            {
                homeownerList = value;
                RaisePropertyChanged(nameof(HomeownerList));
            }
        }

        ListItemList hobbyList;
        public ListItemList HobbyList
        {
            get
            {
                return hobbyList;
            }
            set
            {
                hobbyList = value;
                RaisePropertyChanged(nameof(HobbyList));
            }
        }

        ListItemList languages;
        public ListItemList Languages
        {
            get
            {
                return languages;
            }
            set
            {
                languages = value;
                RaisePropertyChanged(nameof(Languages));
            }
        }

        /// <summary>
        /// A new list is built on each read; the photo picker offers file and gallery only, with no
        /// camera scan.
        /// </summary>
        public List<FilePickerOptions> PhotoPickerOptions
        {
            get
            {
                return new List<FilePickerOptions>() { FilePickerOptions.File, FilePickerOptions.Gallery };
            }
        }

        /// <summary>
        /// Returned to the view as the photo picker's size limit.
        /// </summary>
        public double PhotoMaxFileSize
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// One comma-separated string of the extensions the photo picker accepts.
        /// </summary>
        public string PhotoAcceptsFileTypes
        {
            get
            {
                return ".jpg, .jpeg, .png, .gif, .tif, .tiff, .bmp";
            }
        }

        /// <summary>
        /// GetPhotos raises it and lowers it only after both photo callbacks have run.
        /// </summary>
        bool isLoadingPhotos = false;
        public bool IsLoadingPhotos
        {
            get
            {
                return isLoadingPhotos;
            }
            set
            {
                isLoadingPhotos = value;
                RaisePropertyChanged(nameof(IsLoadingPhotos));
            }
        }

        /// <summary>
        /// 20 on Android and null on other platforms.
        /// </summary>
        public double? PhotosLoadingIndicatorHeight
        {
            get
            {
                return Device.RuntimePlatform == Device.Android ? 20 : (double?)null;
            }
        }

        /// <summary>
        /// Starts as an empty Customer-typed photo, so bindings and the IsLoaded check in the Oppty
        /// callback of GetPhotos have an object before the download completes.
        /// </summary>
        CustomerPhoto photoOne = new CustomerPhoto() { PhotoType = CustomerPhoto.PhotoTypes.Customer };
        public CustomerPhoto PhotoOne
        {
            get
            {
                return photoOne;
            }
            set
            {
                photoOne = value;
                RaisePropertyChanged(nameof(PhotoOne));
            }
        }

        PickedFile photoOnePickedFile = null;
        /// <summary>
        /// Assigning a non-null file starts UploadPhoto on a thread-pool task, and the setter
        /// returns at once. Assigning null only raises the change notification.
        /// </summary>
        public PickedFile PhotoOnePickedFile
        {
            get
            {
                return photoOnePickedFile;
            }
            set
            {
                photoOnePickedFile = value;
                RaisePropertyChanged(nameof(PhotoOnePickedFile));

                if (photoOnePickedFile != null)
                {
                    Task.Run(async () => await UploadPhoto(photoOnePickedFile, CustomerPhoto.PhotoTypes.Customer, async (result) =>
                    {
                        if (result != null)
                        {
                            PhotoOne = result;
                            // Runs only after a successful upload. The new photo has replaced the
                            // customer photo, so the file at Customer.CustomerPhotoLocalPath is
                            // deleted through fileService.
                            await fileService.DeleteFile(Customer.CustomerPhotoLocalPath);
                        }
                        // Runs on success and failure alike. The backing field is cleared
                        // directly, so no change notification is raised for the reset.
                        photoOnePickedFile?.Dispose();
                        photoOnePickedFile = null;
                    }));
                }
            }
        }

        CustomerPhoto photoTwo = new CustomerPhoto() { PhotoType = CustomerPhoto.PhotoTypes.Oppty };
        /// <summary>
        /// The Oppty photo is keyed by Customer.OpportunityId, which UploadPhoto or GetPhotoBase64
        /// may have to look up first.
        /// </summary>
        public CustomerPhoto PhotoTwo
        {
            get
            {
                return photoTwo;
            }
            set
            {
                photoTwo = value;
                RaisePropertyChanged(nameof(PhotoTwo));
            }
        }

        PickedFile photoTwoPickedFile = null;
        /// <summary>
        /// Same flow as PhotoOnePickedFile but for the Oppty photo type, and no local file is
        /// deleted after success.
        /// </summary>
        public PickedFile PhotoTwoPickedFile
        {
            get
            {
                return photoTwoPickedFile;
            }
            set
            {
                photoTwoPickedFile = value;
                RaisePropertyChanged(nameof(PhotoTwoPickedFile));

                if (photoTwoPickedFile != null)
                {
                    Task.Run(async () => await UploadPhoto(photoTwoPickedFile, CustomerPhoto.PhotoTypes.Oppty, (result) =>
                    {
                        if (result != null)
                        {
                            PhotoTwo = result;
                        }
                        // The picked file is released whatever the upload result, and the field is
                        // reset without notification.
                        photoTwoPickedFile?.Dispose();
                        photoTwoPickedFile = null;
                    }));
                }
            }
        }

        ObservableCollection<CustomerDocument> documents = new ObservableCollection<CustomerDocument>();
        /// <summary>
        /// GetDocuments replaces the whole collection, while uploads and deletes add or remove one
        /// item. Every path that changes it then calls ResizeDocumentsListView so the list height
        /// follows the count.
        /// </summary>
        public ObservableCollection<CustomerDocument> Documents
        {
            get
            {
                return documents;
            }
            set
            {
                documents = value;
                RaisePropertyChanged(nameof(Documents));
            }
        }

        /// <summary>
        /// Fixed row height that ResizeDocumentsListView multiplies by the document count.
        /// </summary>
        public double DocumentsListViewRowHeight
        {
            get
            {
                return 40;
            }
        }

        double documentsListViewHeightRequest;
        /// <summary>
        /// Written only by ResizeDocumentsListView, capped at 360 on phones and 500 on other
        /// devices.
        /// </summary>
        public double DocumentsListViewHeightRequest
        {
            get
            {
                return documentsListViewHeightRequest;
            }
            set
            {
                documentsListViewHeightRequest = value;
                RaisePropertyChanged(nameof(DocumentsListViewHeightRequest));
            }
        }

        bool documentsListViewScrollingEnabled = false;
        /// <summary>
        /// ResizeDocumentsListView turns this on, together with bounces, only once the list reaches
        /// its height cap; below the cap every row already fits.
        /// </summary>
        public bool DocumentsListViewScrollingEnabled
        {
            get
            {
                return documentsListViewScrollingEnabled;
            }
            set
            {
                documentsListViewScrollingEnabled = value;
                RaisePropertyChanged(nameof(DocumentsListViewScrollingEnabled));
            }
        }

        bool documentsListViewBouncesEnabled = false;
        public bool DocumentsListViewBouncesEnabled
        {
            get
            {
                return documentsListViewBouncesEnabled;
            }
            set
            {
                documentsListViewBouncesEnabled = value;
                RaisePropertyChanged(nameof(DocumentsListViewBouncesEnabled));
            }
        }

        /// <summary>
        /// Unlike the photo picker, the document picker also offers CameraScan.
        /// </summary>
        public List<FilePickerOptions> DocumentPickerOptions
        {
            get
            {
                return new List<FilePickerOptions>() { FilePickerOptions.File, FilePickerOptions.Gallery, FilePickerOptions.CameraScan };
            }
        }

        public double DocumentMaxFileSize
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Extends the photo extensions with document, spreadsheet, text and archive types.
        /// </summary>
        public string DocumentAcceptsFileTypes
        {
            get
            {
                return ".jpg, .jpeg, .png, .gif, .tif, .tiff, .bmp, .pdf, .doc, .docx, .txt, .rtf, .xls, .xlsx, .csv, .zip";
            }
        }

        PickedFile addDocumentPickedFile = null;
        public PickedFile AddDocumentPickedFile
        {
            get
            {
                return addDocumentPickedFile;
            }
            set
            {
                addDocumentPickedFile = value;
                RaisePropertyChanged(nameof(AddDocumentPickedFile));

                if (addDocumentPickedFile != null)
                {
                    // A new document is added only on success, followed by a resize. The callback
                    // runs off the main thread, so the bound ObservableCollection is changed on
                    // the main thread.
                    Task.Run(async () => await UploadDocument(addDocumentPickedFile, (result) =>
                    {
                        // A null result means UploadDocument failed and has already logged it, so
                        // the list is left unchanged.
                        if (result != null)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                Documents.Add(result);
                                ResizeDocumentsListView();
                            });
                        }
                        // The picked file is disposed on success and failure, and the field is
                        // reset without raising a change notification.
                        addDocumentPickedFile?.Dispose();
                        addDocumentPickedFile = null;
                    }));
                }
            }
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public bool CanAddDocument
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The string parameter must be a TabTypes name, because TabClicked passes it to
        /// Enum.Parse.
        /// </summary>
        ExtendedCommand<string> tabClickedCommand;
        public ExtendedCommand<string> TabClickedCommand
        {
            get
            {
                return tabClickedCommand;
            }
            set
            {
                tabClickedCommand = value;
                RaisePropertyChanged(nameof(TabClickedCommand));
            }
        }

        /// <summary>
        /// Fires PhotoClicked with the tapped photo; placeholders are ignored there.
        /// </summary>
        ExtendedCommand<CustomerPhoto> photoClickedCommand;
        public ExtendedCommand<CustomerPhoto> PhotoClickedCommand
        {
            get
            {
                return photoClickedCommand;
            }
            set
            {
                photoClickedCommand = value;
                RaisePropertyChanged(nameof(PhotoClickedCommand));
            }
        }

        /// <summary>
        /// Fires Save, which saves only the tab that is currently selected.
        /// </summary>
        ExtendedCommand saveCommand;
        public ExtendedCommand SaveCommand
        {
            get
            {
                return saveCommand;
            }
            set
            {
                saveCommand = value;
                RaisePropertyChanged(nameof(SaveCommand));
            }
        }

        #endregion Properties, Indexers

        #region Fields

        /// <summary>
        /// Created in the constructor from route names, and disposed and nulled in Dispose.
        /// </summary>
        IEndpointService<CustomerInsurance> insuranceEndpoint;
        IEndpointService<CustomerPersonal> personalEndpoint;
        IEndpointService<ListItemList> listsEndpoint;
        IEndpointService<CustomerPhoto> photosEndpoint;
        IEndpointService<CustomerDocument> documentsEndpoint;
        readonly IAppService appService;
        readonly IFileService fileService;

        /// <summary>
        /// The member names double as the TabClickedCommand parameters parsed in TabClicked, so
        /// renaming one changes the string the view must send.
        /// </summary>
        public enum TabTypes
        {
            Insurance,
            Personal,
            Other
        }

        /// <summary>
        /// Guard for LoadPersonalSupportingData. It is set only after every list has loaded, so a
        /// failed load is retried in full on the next GetPersonal.
        /// </summary>
        bool isPersonalSupportingDataLoaded = false;

        #endregion Fields

        #region Constructors

        public InsuranceOtherPageModel(IAppService appService, IFileService fileService) : base()
        {
            this.appService = appService;
            this.fileService = fileService;

            PageTitle = "Insurance/Other";
            UseDefaultLoadingIndicator = false;

            // Each typed endpoint is bound to a route name. The photo endpoint serves both
            // customer and Oppty photos, told apart by which id the query carries.
            insuranceEndpoint = ClientService.AppEndpoint<CustomerInsurance>("CustomerProfileInsurance");
            personalEndpoint = ClientService.AppEndpoint<CustomerPersonal>("CustomerDetail");
            listsEndpoint = ClientService.AppEndpoint<ListItemList>("Lists");
            photosEndpoint = ClientService.AppEndpoint<CustomerPhoto>("PersonPhotos");
            documentsEndpoint = ClientService.AppEndpoint<CustomerDocument>("CustomerDocuments");
            // Insurance starts selected, which agrees with the selectedTab getter's fallback
            // before any tab is clicked.
            tabs = new Dictionary<TabTypes, Tab>()
            {
                { TabTypes.Insurance, new Tab() { TabType = TabTypes.Insurance, IsSelected = true } },
                { TabTypes.Personal, new Tab() { TabType = TabTypes.Personal } },
                { TabTypes.Other, new Tab() { TabType = TabTypes.Other } }
            };

            TabClickedCommand = new ExtendedCommand<string>((tab) => TabClicked(tab));
            PhotoClickedCommand = new ExtendedCommand<CustomerPhoto>((photo) => PhotoClicked(photo));
            SaveCommand = new ExtendedCommand(() => Save());

            // Permissions are read once here, so this instance does not pick up later changes to
            // the impersonated user's permissions.
            CanUploadDocuments = PermissionService.HavePermissionImpersonatedUser(Permissions.CAN_UPLOAD_CUSTOMER_DOCUMENTS);
            CanViewDocuments = PermissionService.HavePermissionImpersonatedUser(Permissions.CAN_VIEW_CUSTOMER_DOCUMENTS);
            CanDeleteDocuments = PermissionService.HavePermissionImpersonatedUser(Permissions.CAN_DELETE_CUSTOMER_DOCUMENTS);

            // TextColor depends on CanViewDocuments but is not raised by its setter, so it is
            // raised here after the flag is set.
            RaisePropertyChanged(nameof(TextColor));

            // Document rows send CustomerDocumentMessage. A View message awaits ViewDocument,
            // while a Delete message only opens the confirmation in DeleteDocument. The
            // registration is tied to this instance and removed in Dispose.
            MessagingCenter.Subscribe<CustomerDocumentMessage>(this, "CustomerDocumentMessage", async (result) =>
            {
                if (result.MessageType == CustomerDocumentMessage.MessageTypes.View)
                {
                    await ViewDocument(result.Document);
                }

                if (result.MessageType == CustomerDocumentMessage.MessageTypes.Delete)
                {
                    DeleteDocument(result.Document);
                }
            });
        }

        #endregion Constructors

        #region Overrides

        /// <summary>
        /// IsDisposed makes a repeated call skip the cleanup, but base.Dispose runs every time.
        /// Assigning null through the property setters raises change notifications for the cleared
        /// values.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Unsubscribing first stops document messages from reaching this instance
                    // after its endpoints and collections are gone.
                    MessagingCenter.Unsubscribe<CustomerDocumentMessage>(this, "CustomerDocumentMessage");

                    PhotoOne?.Dispose();
                    PhotoOne = null;
                    PhotoTwo?.Dispose();
                    PhotoTwo = null;
                    Documents?.Dispose();
                    Documents = null;
                    Customer?.Dispose();
                    Customer = null;
                    insuranceEndpoint?.Dispose();
                    insuranceEndpoint = null;
                    personalEndpoint?.Dispose();
                    personalEndpoint = null;
                    listsEndpoint?.Dispose();
                    listsEndpoint = null;
                    photosEndpoint?.Dispose();
                    photosEndpoint = null;
                    documentsEndpoint?.Dispose();
                    documentsEndpoint = null;
                    TabClickedCommand = null;
                    PhotoClickedCommand = null;
                    SaveCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false when initData is not a ALNOVIACustomer. States and insurance are awaited so
        /// the first tab can show; personal data, documents and photos load afterwards, and the
        /// call returns without waiting for them.
        /// </summary>
        public async override Task<bool> InitializeData(object initData)
        {
            Customer = initData as ALNOVIACustomer;
            if (Customer == null)
            {
                return false;
            }

            // States must be loaded before GetInsurance, because MapInsurance looks up the agent
            // state in it.
            States = await BindableStateList.GetStates();
            await GetInsurance();

            LoadSecondaryData(); //deliberately not awaiting

            return true;
        }

        #endregion Overrides

        #region Privates

        /// <summary>
        /// Raising the flag is applied at once on the calling thread. Lowering goes through
        /// ThreadHelper.InvokeOnMainThread with 250 as its second argument, so that change runs on
        /// the main thread. Only IsLoadingCurrentTab is raised, so a change on a tab that is not
        /// selected shows once the selection changes.
        /// </summary>
        void IsLoading(Tab tab, bool isLoading)
        {
            if (isLoading)
            {
                tab.IsLoading = isLoading;
                RaisePropertyChanged(() => IsLoadingCurrentTab); //don't overlay
            }
            else
            {
                ThreadHelper.InvokeOnMainThread(() =>
                {
                    tab.IsLoading = isLoading;
                    RaisePropertyChanged(() => IsLoadingCurrentTab); //don't overlay
                }, 250);
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name. For
        /// example, "Personal" selects tabs[TabTypes.Personal], while "personal" throws before any
        /// tab changes.
        /// </summary>
        void TabClicked(string tab)
        {
            var tt = (TabTypes)Enum.Parse(typeof(TabTypes), tab);
            selectedTab = tabs[tt];

            //resend validation alert from previous selected tab
            if (selectedTab.ValidationAlert != null)
            {
                MessagingCenter.Send(selectedTab.ValidationAlert, "AlertMessage");
                selectedTab.ValidationAlert = null;
            }
        }

        /// <summary>
        /// Any failure is logged rather than thrown: a null response, Success false, a null Result
        /// or a null Customer.Id. Customer.Insurance then keeps its previous value, and finally
        /// lowers the tab loader. The load-time alert is sent at once without checking the
        /// selection, because Insurance is the tab shown first.
        /// </summary>
        async Task GetInsurance()
        {
            try
            {
                IsLoading(InsuranceTab, true);

                // Customer.Id.Value throws InvalidOperationException when Id is null; the catch
                // below logs it.
                var query = new CustomerInsuranceQuery()
                {
                    Method = CustomerInsuranceQuery.Methods.Get,
                    CustomerId = Customer.Id.Value
                };

                var response = await insuranceEndpoint.GetAsync(query);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to retrieve the insurance data.");
                }

                MapInsurance(response.Result);

                //fire any validation alerts on load, before user tries to save
                var alertMsg = ValidateData(ValidationContexts.Load, TabTypes.Insurance, "Invalid Information", "Please fix the following fields:");
                if (alertMsg != null)
                {
                    MessagingCenter.Send(alertMsg, "AlertMessage");
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetInsurance)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the insurance data")));
            }
            finally
            {
                IsLoading(InsuranceTab, false);
            }
        }

        /// <summary>
        /// The supporting lists are loaded before the fetch because MapPersonal resolves every
        /// picker selection from them. A failure in any list aborts the fetch, and it is logged
        /// here.
        /// </summary>
        async Task GetPersonal()
        {
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the personal data");
            try
            {
                IsLoading(PersonalTab, true);
                await LoadPersonalSupportingData();

                var query = new CustomerPersonalQuery()
                {
                    Method = CustomerPersonalQuery.Methods.Get,
                    CustomerId = Customer.Id.Value
                };

                var response = await personalEndpoint.GetAsync(query);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to retrieve the personal data.");
                }

                // A successful response whose Result carries a non-empty Message is still treated
                // as a failure. The text is appended to the logged message and becomes the
                // exception text.
                if (!string.IsNullOrEmpty(response.Result.Message))
                {
                    errMessage += " " + response.Result.Message;
                    throw new Exception(response.Result.Message);
                }

                MapPersonal(response.Result);

                //fire any validation alerts on load, before user tries to save
                var alertMsg = ValidateData(ValidationContexts.Load, TabTypes.Personal, "Invalid Information", "Please fix the following fields:");
                // If Personal is on screen the alert is shown now. Otherwise it is parked on
                // PersonalTab, and TabClicked sends it when the user switches there.
                if (alertMsg != null)
                {
                    if (PersonalTab.IsSelected)
                    {
                        MessagingCenter.Send(alertMsg, "AlertMessage");
                    }
                    else
                    {
                        PersonalTab.ValidationAlert = alertMsg;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetPersonal)), errMessage));
            }
            finally
            {
                IsLoading(PersonalTab, false);
            }
        }

        /// <summary>
        /// Errors are thrown to the caller, not caught, so LoadPersonalSupportingData stops at the
        /// first failing list. The default nullItemId of 0 prepends a blank entry; passing null
        /// skips it.
        /// </summary>
        async Task<ListItemList> GetListItemList(int listTypeId, int? nullItemId = 0)
        {
            ListItemList result = null;

            var query = new ListItemQuery()
            {
                Method = ListItemQuery.Methods.Get,
                ListTypeId = listTypeId
            };

            var response = await listsEndpoint.GetAsync(query);
            if (response?.Success != true || response.Result == null)
            {
                throw new Exception("There was an unknown exception while trying to retrieve supporting data.");
            }

            result = response.Result;

            //Inser null item into list if required
            if (nullItemId != null)
            {
                // For example, fetched items with Id 3 and Id 7 become [blank Id 0, 3, 7]. Saving
                // with the blank entry selected gives 0, which GetIntSelectedValue turns into
                // null.
                result.Items.Insert(0, new ListItem() { Id = nullItemId.Value, Name = string.Empty, SortOrder = nullItemId.Value });
            }

            return result;
        }

        /// <summary>
        /// Starts two independent downloads and returns without waiting. Each callback builds a
        /// fresh CustomerPhoto from its result on the thread-pool task that GetPhotoBase64 started.
        /// </summary>
        void GetPhotos()
        {
            IsLoadingPhotos = true;

            //Get customer photo
            GetPhotoBase64(CustomerPhoto.PhotoTypes.Customer, new Action<GetPhotoResult>((result) =>
            {
                // Only CustomerId is set for the customer photo, while the Oppty photo below
                // carries OpportunityId. HasErrors marks a failed download, which also lands here
                // as a placeholder.
                PhotoOne = new CustomerPhoto()
                {
                    CompanyId = Customer.CompanyId,
                    CustomerId = Customer.Id,
                    PhotoType = CustomerPhoto.PhotoTypes.Customer,
                    ImageAsBase64 = result.Base64,
                    ImageSource = ImageUtility.GetFromBase64(result.Base64, true),
                    IsPlaceholder = string.IsNullOrEmpty(result.Base64),
                    IsLoaded = true,
                    HasErrors = !result.Success
                };

                // An empty or null Base64 swaps in the bundled placeholder image. PhotoClicked
                // ignores placeholders, so it cannot be opened.
                if (PhotoOne.IsPlaceholder)
                {
                    PhotoOne.ImageSource = ImageSource.FromFile("customer_oppty_photo_placeholder.png");
                }

                //finshed - lower spinner
                if (PhotoTwo.IsLoaded)
                {
                    // Only the callback that finds the other photo already marked IsLoaded clears
                    // the spinner, normally whichever finishes second.
                    IsLoadingPhotos = false;
                }
            }));

            //Get opportunity photo
            GetPhotoBase64(CustomerPhoto.PhotoTypes.Oppty, new Action<GetPhotoResult>((result) =>
            {
                PhotoTwo = new CustomerPhoto()
                {
                    CompanyId = Customer.CompanyId,
                    OpportunityId = Customer.OpportunityId,
                    PhotoType = CustomerPhoto.PhotoTypes.Oppty,
                    ImageAsBase64 = result.Base64,
                    ImageSource = ImageUtility.GetFromBase64(result.Base64, true),
                    IsPlaceholder = string.IsNullOrEmpty(result.Base64),
                    IsLoaded = true,
                    HasErrors = !result.Success
                };

                if (PhotoTwo.IsPlaceholder)
                {
                    PhotoTwo.ImageSource = ImageSource.FromFile("customer_oppty_photo_placeholder.png");
                }

                //finished - lower spinner
                if (PhotoOne.IsLoaded)
                {
                    // Mirror of the check in the customer-photo callback: the Oppty callback
                    // lowers the spinner only if the customer photo is already loaded.
                    IsLoadingPhotos = false;
                }
            }));
        }

        /// <summary>
        /// Runs on a thread-pool task and is not awaited. The callback is always invoked, after a
        /// failure too, with Success false and Base64 null, and it runs on that task's thread.
        /// </summary>
        void GetPhotoBase64(CustomerPhoto.PhotoTypes photoType, Action<GetPhotoResult> callback)
        {
            Task.Run(async () =>
            {
                var retVal = new GetPhotoResult();
                try
                {
                    // Exactly one id is set: a Customer-type request sends only the customer id,
                    // and an Oppty-type request sends only the Oppty id.
                    var customerId = photoType == CustomerPhoto.PhotoTypes.Customer ? Customer.Id : null;
                    long? opptyId = photoType == CustomerPhoto.PhotoTypes.Oppty ? Customer.OpportunityId : null;

                    //Get new oppty if needed
                    if (photoType == CustomerPhoto.PhotoTypes.Oppty && opptyId == null)
                    {
                        // A looked-up id is stored on Customer.OpportunityId, so later uploads,
                        // photo reloads and ViewDocument queries skip this lookup.
                        opptyId = await GetOppty(Customer.Id);
                        if (opptyId == null)
                        {
                            throw new Exception("The opportunity photo could not be retrieved since the previous opportunity was not found.");
                        }
                        Customer.OpportunityId = opptyId;
                    }

                    //Get photo
                    var query = new CustomerPhotoQuery()
                    {
                        Method = CustomerPhotoQuery.Methods.GetPhoto,
                        CustomerId = customerId,
                        OpptyId = opptyId
                    };

                    var response = await photosEndpoint.GetStreamAsync(query);
                    if (response?.Success != true || response.Result == null)
                    {
                        throw new Exception($"There was an unknown exception while trying to get the {photoType} photo stream.");
                    }

                    // The response stream is disposed after it is copied. The bytes become base64,
                    // which ImageUtility decodes and ViewPhoto writes to a temp file.
                    using (response.Result)
                    {
                        using (var ms = new System.IO.MemoryStream())
                        {
                            response.Result.CopyTo(ms);
                            var bytes = ms.ToArray();
                            retVal.Base64 = Convert.ToBase64String(bytes);
                            retVal.Success = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetPhotoBase64))));
                }

                callback?.Invoke(retVal);
            });
        }

        /// <summary>
        /// Returns null on any failure instead of throwing, and the exception is logged here. Each
        /// caller turns a null into its own, more specific exception.
        /// </summary>
        async Task<long?> GetOppty(long? customerId)
        {
            long? retVal = null;
            try
            {
                if (customerId == null)
                {
                    throw new Exception("Invalid customer id, cannot get opportunity data.");
                }

                // ClearStore is called before every lookup, ahead of the query.
                OpportunityQuery.ClearStore();
                var oppty = await OpportunityQuery.GetOpportunityAsync(customerId);
                // The negated comparison covers a null result, a null id and ids of zero or less.
                // For example, id 0 gives 0 > 0 = false, which throws; a null oppty gives null > 0
                // = false, which throws too.
                if (!(oppty?.id > 0))
                {
                    throw new Exception("The customer opportunity data could not be retrieved.");
                }

                retVal = oppty.id;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetOppty))));
            }
            return retVal;
        }

        async Task GetDocuments()
        {
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the documents");
            try
            {
                var query = new CustomerDocumentQuery()
                {
                    Method = CustomerDocumentQuery.Methods.GetList,
                    CustomerId = Customer.Id
                };

                // A null CustomerDocuments list counts as a failure, so an empty list must arrive
                // as an empty collection to be shown.
                var response = await documentsEndpoint.GetAsync<CustomerDocumentListResponse>(query);
                if (response?.Success != true || response.Result?.CustomerDocuments == null)
                {
                    throw new Exception("There was an unknown exception while trying to get the documents.");
                }

                // A friendly server message on an otherwise valid response is appended to the
                // logged text and aborts the load, leaving the previous Documents in place.
                if (!string.IsNullOrEmpty(response.Result.FriendlyExceptionMessage))
                {
                    errMessage += " " + response.Result.FriendlyExceptionMessage;
                    throw new Exception(response.Result.FriendlyExceptionMessage);
                }

                // Replacing the collection, rather than adding to it, means a reload cannot
                // duplicate entries that are already shown.
                Documents = new ObservableCollection<CustomerDocument>(response.Result.CustomerDocuments);
                ResizeDocumentsListView();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetDocuments)), errMessage));
            }
        }

        void ResizeDocumentsListView()
        {
            // On Android an extra 8 per row is counted for spacing between rows.
            var spacing = Device.RuntimePlatform == Device.Android ? 8 : 0;
            // Example on an Android phone: 3 documents give 3 × (40 + 8) = 144, under the 360 cap,
            // so the list does not scroll. With 10 documents the result is 480, which is capped at
            // 360, and scrolling and bouncing turn on.
            var fullHeight = Documents.Count * (DocumentsListViewRowHeight + spacing);
            var maxHeight = Device.Idiom == TargetIdiom.Phone ? 360 : 500;
            DocumentsListViewHeightRequest = Math.Min(fullHeight, maxHeight);
            DocumentsListViewScrollingEnabled = DocumentsListViewHeightRequest >= maxHeight;
            DocumentsListViewBouncesEnabled = DocumentsListViewHeightRequest >= maxHeight;
        }

        /// <summary>
        /// Only the document load is awaited. GetPhotos returns at once, so the Other tab loader
        /// drops while photos are still downloading under their own IsLoadingPhotos spinner.
        /// </summary>
        async Task GetOther()
        {
            IsLoading(OtherTab, true);
            
            await GetDocuments();
            GetPhotos();

            IsLoading(OtherTab, false);
        }

        /// <summary>
        /// Runs in sequence so the Other tab loads after Personal. GetPersonal catches its own
        /// exceptions, so GetOther still runs when the personal load fails.
        /// </summary>
        async Task LoadSecondaryData()
        {
            await GetPersonal();
            await GetOther();
        }

        void MapInsurance(CustomerInsurance insurance)
        {
            // SelectedState is null when AgentStateId has no match or States has no such entry.
            // SaveInsurance then writes null back through GetIntSelectedValue.
            insurance.SelectedState = States.FirstOrDefault(s => s.Id == insurance.AgentStateId);
            // The entry fields edit these display texts rather than the raw values. SaveInsurance
            // parses them back into AgentZip, AgentAreaCode and AgentPhone.
            insurance.ZipDisplayText = ZipUtility.DisplayText(insurance.AgentZip);
            insurance.PhoneDisplayText = PhoneUtility.DisplayText(insurance.AgentFullPhone);
            Customer.Insurance = insurance;
        }

        /// <summary>
        /// Requires States and all the supporting lists to be loaded, or the lookups dereference
        /// null. GetPersonal ensures this by calling LoadPersonalSupportingData first.
        /// </summary>
        void MapPersonal(CustomerPersonal personal)
        {
            personal.SSNDisplayText = SSNUtility.DisplayText(personal.SSN, true);

            personal.DriversLicenseSelectedState = States.FirstOrDefault(s => s.Id == personal.DriversLicenseState);
            personal.EducationSelectedItem = EducationLevels.SortedItems.FirstOrDefault(i => i.Id == personal.EducationId);
            personal.RegionSelectedItem = Regions.SortedItems.FirstOrDefault(i => i.Id == personal.RegionId);
            personal.MaritalStatusSelectedItem = MaritalStatusList.SortedItems.FirstOrDefault(i => i.Id == personal.MaritalStatus);
            personal.ChildrenCountSelectedItem = ChildrenCountList.SortedItems.FirstOrDefault(i => i.Id == personal.NumberOfChildren);
            // The bool? becomes -1, 1 or 0 to match HomeownerList ids. For example, Homeowner null
            // gives -1, which selects the blank entry, and false gives 0, which selects "No".
            personal.HomeownerSelectedItem = HomeownerList.SortedItems.FirstOrDefault(i => i.Id == MapBoolToSelectedValue(personal.Homeowner, -1));
            personal.HobbySelectedItem = HobbyList.SortedItems.FirstOrDefault(i => i.Id == personal.Hobby);
            // Language is stored as a string and matched against each item's numeric id in text
            // form, ignoring case, so "12" selects the item with Id 12.
            personal.LanguageSelectedItem = Languages.SortedItems.FirstOrDefault(i => i.Id.ToString().Equals(personal.Language, StringComparison.OrdinalIgnoreCase));

            personal.CreditBeacon = personal.CreditBeacon == -1 ? (int?)null : personal.CreditBeacon; //Behavior currently transforms null Beacon to -1 in API ???

            Customer.Personal = personal;
        }

        /// <summary>
        /// Inverse of GetBoolSelectedValue for the homeowner picker: true gives 1, false gives 0
        /// and null gives nullValue.
        /// </summary>
        int MapBoolToSelectedValue(bool? boolValue, int nullValue = -1)
        {
            if (boolValue == null)
            {
                return nullValue;
            }
            return boolValue.Value ? 1 : 0;
        }

        /// <summary>
        /// The callback is always invoked from finally: with null on any failure, including a null
        /// pickedFile. A null file returns before the loader is raised, yet finally still lowers
        /// it.
        /// </summary>
        async Task UploadPhoto(PickedFile pickedFile, CustomerPhoto.PhotoTypes photoType, Action<CustomerPhoto> callback)
        {
            CustomerPhoto retVal = null;
            try
            {
                if (pickedFile == null)
                {
                    return;
                }

                IsLoading(OtherTab, true);

                // Only one id is set per photo type, as in GetPhotoBase64, so the post targets
                // either the customer photo or the Oppty photo.
                var customerId = photoType == CustomerPhoto.PhotoTypes.Customer ? Customer.Id : null;
                long? opptyId = photoType == CustomerPhoto.PhotoTypes.Oppty ? Customer.OpportunityId : null;

                //Get oppty first if needed
                if (photoType == CustomerPhoto.PhotoTypes.Oppty && opptyId == null)
                {
                    // The Oppty id is needed before posting; GetOppty returns null on failure,
                    // which becomes the error below.
                    opptyId = await GetOppty(Customer.Id);
                    if (opptyId == null)
                    {
                        throw new Exception("The opportunity photo could not be uploaded since the previous opportunity was not found.");
                    }
                    Customer.OpportunityId = opptyId;
                }

                //Upload photo
                var request = new CustomerPhoto()
                {
                    CompanyId = Customer.CompanyId,
                    CustomerId = customerId,
                    OpportunityId = opptyId,
                    ImageAsBase64 = pickedFile.Base64Data
                };

                // The picked file's base64 is posted as is. The server's returned ImageAsBase64 is
                // what gets displayed, not the local copy.
                var response = await photosEndpoint.PostAsync(request);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to upload the photo.");
                }

                //generate result with image source
                var imgSource = ImageUtility.GetFromBase64(response.Result.ImageAsBase64, true);
                // A null ImageSource means the returned base64 could not be turned into an image.
                // The upload then counts as failed, and the callback gets null even though the
                // post succeeded.
                if (imgSource == null)
                {
                    throw new Exception("There was an unknown exception while trying to generate the photo. Please upload again.");
                }

                // The returned model is marked loaded and not a placeholder, so PhotoClicked will
                // open it. PhotoType is set here because it is not taken from the response.
                retVal = response.Result;
                retVal.PhotoType = photoType;
                retVal.ImageSource = imgSource;
                retVal.IsPlaceholder = false;
                retVal.IsLoaded = true;
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(UploadPhoto)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "upload the photo")));
            }
            finally
            {
                IsLoading(OtherTab, false);
                callback?.Invoke(retVal);
            }
        }

        /// <summary>
        /// Mirrors UploadPhoto: the callback always runs from finally, with the new
        /// CustomerDocument on success and null otherwise, and the Other tab loader is lowered in
        /// both cases.
        /// </summary>
        async Task UploadDocument(PickedFile pickedFile, Action<CustomerDocument> callback)
        {
            CustomerDocument retVal = null;
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "upload the document");
            try
            {
                if (pickedFile == null)
                {
                    return;
                }

                IsLoading(OtherTab, true);

                var doc = new Attachment()
                {
                    FileName = pickedFile.FileName,
                    Type = AttachmentType.Document,
                    Data = pickedFile.Base64Data
                };
                var query = new CustomerDocumentQuery()
                {
                    Method = CustomerDocumentQuery.Methods.Post,
                    CustomerId = Customer.Id
                };

                // The customer id travels in the query, while the file name and base64 content go
                // in the Attachment body.
                var response = await documentsEndpoint.PostAsync<CustomerDocumentResponse, Attachment>(doc, false, null, false, query);
                if (response?.Success != true || response.Result?.CustomerDocument == null)
                {
                    throw new Exception("There was an unknown exception while trying to upload the document.");
                }

                // Checked only after CustomerDocument is known to be non-null. A friendly message
                // still turns the upload into a failure, and its text is added to the logged
                // message.
                if (!string.IsNullOrEmpty(response.Result.FriendlyExceptionMessage))
                {
                    errMessage += " " + response.Result.FriendlyExceptionMessage;
                    throw new Exception(response.Result.FriendlyExceptionMessage);
                }

                retVal = response.Result.CustomerDocument;
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(UploadDocument)), errMessage));
            }
            finally
            {
                IsLoading(OtherTab, false);
                callback?.Invoke(retVal);
            }
        }

        /// <summary>
        /// Placeholder photos have nothing to show, so taps on them are ignored.
        /// </summary>
        void PhotoClicked(CustomerPhoto photo)
        {
            if (photo.IsPlaceholder)
            {
                return;
            }

            ViewPhoto(photo);
        }

        void ViewPhoto(CustomerPhoto photo)
        {
            try
            {
                // A photo known only as base64 is written once to a temp file with a GUID name,
                // for example TempStoragePath/<guid>.jpg. The path is kept in PhotoUrl, so later
                // taps reuse the file without writing it again.
                if (string.IsNullOrEmpty(photo.PhotoUrl) && !string.IsNullOrEmpty(photo.ImageAsBase64))
                {
                    var url = System.IO.Path.Combine(appService.TempStoragePath, $"{Guid.NewGuid()}.jpg");
                    fileService.WriteAllBytes(url, Convert.FromBase64String(photo.ImageAsBase64));
                    photo.PhotoUrl = url;
                }

                // PhotoUrl is still empty only when the photo had no base64 either; that is logged
                // as a failure.
                if (string.IsNullOrEmpty(photo.PhotoUrl))
                {
                    throw new Exception("An unknown exception occured while trying to view the image.");
                }

                ViewImage("Insurance/Other - Photo Viewer", photo.PhotoUrl);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(ViewPhoto)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "view the photo")));
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; every exception is caught and logged here
        /// instead of reaching them.
        /// </summary>
        async void ViewImage(string title, string imageUrl)
        {
            try
            {
                // The viewer is HTML built around the image URL, so local temp files and remote
                // document URLs both go through the same web view.
                var html = WebViewUtility.GetImageViewerHtml(imageUrl);
                if (string.IsNullOrEmpty(html))
                {
                    throw new Exception("An unknown exception occurred while trying to load the image viewer.");
                }

                // The page and its model are wired by hand: first the BindingContext, then Init
                // with the arguments, and only then is the popup pushed.
                var webViewPopupPage = new WebViewPopupPage() { Title = title };
                var webViewPageModel = new WebViewPopupPageModel();
                webViewPopupPage.BindingContext = webViewPageModel;

                var initData = new WebViewPopupPageModel.InitArgs()
                {
                    TitleBarText = title,

                    Html = html,
                    IsPdfViewer = false,
                    ZoomEnabled = true,
                    BouncesEnabled = false,
                    ShowLoadingIndicator = false
                };

                webViewPageModel.Init(initData);
                await ServiceHelper.NavigationService.PushPopUpPage(webViewPopupPage);
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(ViewImage)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "open the image viewer")));
            }
        }

        async Task ViewDocument(CustomerDocument document)
        {
            // Without view permission the request is dropped silently, with no message to the
            // user.
            if (!CanViewDocuments)
            {
                return;
            }

            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "view the document");
            try
            {
                var query = new CustomerDocumentQuery()
                {
                    Method = CustomerDocumentQuery.Methods.GetUrl,
                    DocumentId = document.Id,
                    OpptyId = Customer.OpportunityId
                };

                // This query carries the document id plus Customer.OpportunityId, which may still
                // be null if no photo code has looked it up.
                var response = await documentsEndpoint.GetAsync<CustomerDocumentUrl>(query);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to get the document url.");
                }

                // A friendly message turns the response into a failure; its text is appended to
                // the logged message.
                if (!string.IsNullOrEmpty(response.Result.FriendlyExceptionMessage))
                {
                    errMessage += " " + response.Result.FriendlyExceptionMessage;
                    throw new Exception(response.Result.FriendlyExceptionMessage);
                }

                var cdu = response.Result;
                // The returned parts are combined with ClientService.DefaultBaseUrl and stored on
                // the document, so the row keeps the last resolved URL.
                document.FileUrl = cdu.BuildUrl(ClientService.DefaultBaseUrl);

                if (!UriUtils.IsValid(document.FileUrl))
                {
                    throw new Exception("The document could not be found.");
                }

                //Image?
                if (UriUtils.IsImage(document.FileUrl))
                {
                    //don't show .tif images in the image viewer - Xamarin Image cannot load these properly, on iOS an exception is thrown
                    if (!UriUtils.IsFileType(document.FileUrl, ".tif") && !UriUtils.IsFileType(document.FileUrl, ".tiff"))
                    {
                        ViewImage("Insurance/Other - Image Viewer", document.FileUrl);
                        return;
                    }
                }

                //Not image, need to show other type

                //iOS can show native view for some
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // On iOS, .docx and .zip files are handed to the system through Launcher.
                    // Every other file lands in the in-app web view with its loading indicator on,
                    // including .tif and .tiff images.
                    if (UriUtils.IsFileType(document.FileUrl, ".docx") || UriUtils.IsFileType(document.FileUrl, ".zip"))
                    {
                        await Launcher.OpenAsync(new Uri(document.FileUrl));
                        return;
                    }

                    var title = "Insurance/Other - Document Viewer";
                    var webViewPopupPage = new WebViewPopupPage() { Title = title };
                    var webViewPageModel = new WebViewPopupPageModel();
                    webViewPopupPage.BindingContext = webViewPageModel;

                    var initData = new WebViewPopupPageModel.InitArgs()
                    {
                        TitleBarText = title,

                        Url = document.FileUrl,
                        IsPdfViewer = false,
                        ZoomEnabled = true,
                        BouncesEnabled = false,
                        ShowLoadingIndicator = true
                    };

                    webViewPageModel.Init(initData);
                    await ServiceHelper.NavigationService.PushPopUpPage(webViewPopupPage);
                    return;
                }

                //Android uses WebView, but seem's to need more help
                if (Device.RuntimePlatform == Device.Android)
                {
                    //pdf requires 'View online' modal
                    if (UriUtils.IsFileType(document.FileUrl, ".pdf"))
                    {
                        // PDFs on Android open in the popup with IsPdfViewer set and a zero
                        // close-button margin, unlike the iOS web view.
                        var title = "Insurance/Other - Document Viewer";
                        var webViewPopupPage = new WebViewPopupPage() { Title = title };
                        var webViewPageModel = new WebViewPopupPageModel();
                        webViewPopupPage.BindingContext = webViewPageModel;

                        var initData = new WebViewPopupPageModel.InitArgs()
                        {
                            TitleBarText = title,

                            Url = document.FileUrl,
                            IsPdfViewer = true,
                            ZoomEnabled = true,
                            BouncesEnabled = false,
                            ShowLoadingIndicator = true,
                            CloseButtonMargin = new Thickness(0)
                        };

                        webViewPageModel.Init(initData);
                        await ServiceHelper.NavigationService.PushPopUpPage(webViewPopupPage);
                        return;
                    }

                    // Other non-PDF files on Android go to the system through Launcher. On a
                    // platform that is neither iOS nor Android, a non-image file reaches the end
                    // with nothing shown.
                    await Launcher.OpenAsync(new Uri(document.FileUrl));
                }
            }
            catch (Exception ex)
            {
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(ViewDocument)), errMessage));
            }

        }

        /// <summary>
        /// The local list changes only after the server reports success. The finally block lowers
        /// the Other tab loader after a cancel as well, even though it was never raised.
        /// </summary>
        void DeleteDocument(CustomerDocument document)
        {
            DisplayConfirmation("Delete Document",
                "Are you sure you wish to delete " + document.FileName + "?",
                async (confirmed) =>
                {
                    try
                    {
                        if (confirmed)
                        {
                            IsLoading(OtherTab, true);
                            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "delete the document");

                            var response = await documentsEndpoint.DeleteAsync(new CustomerDocumentQuery()
                            {
                                Method = CustomerDocumentQuery.Methods.Delete,
                                DocumentId = document.Id
                            });
                            if (response?.Success != true)
                            {
                                throw new Exception("There was an unknown exception while trying to delete the document.");
                            }
                            // Removal matches this same CustomerDocument instance, which is the
                            // one the row sent in its message.
                            Documents.Remove(document);                            
                            ResizeDocumentsListView();
                        }
                    }
                    catch (Exception ex)
                    {
                        ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(DeleteDocument)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "delete the document")));
                    }
                    finally
                    {
                        IsLoading(OtherTab, false);
                    }

                }, "OK", "CANCEL");
        }

        #region Binding Helpers

        /// <summary>
        /// Example with the default nullValue 0: a selection of 0 gives null, 5 gives 5, and no
        /// selection gives null. With nullValue -1, as used for the children count, -1 gives null
        /// and 0 stays 0.
        /// </summary>
        int? GetIntSelectedValue(int? selectedValue, int? nullValue = 0)
        {
            return selectedValue == nullValue ? null : selectedValue;
        }

        /// <summary>
        /// Example: -1 gives null, 1 gives true and 0 gives false. A null selection is unequal to
        /// both -1 and 1, so it yields false rather than null.
        /// </summary>
        bool? GetBoolSelectedValue(int? selectedValue, int? nullValue = -1)
        {
            return selectedValue == nullValue ? (bool?)null : (selectedValue == 1);
        }

        #endregion Binding Helpers

        #region Save

        /// <summary>
        /// Validation failures show the alert and return before the loader is raised, so nothing is
        /// posted. Finally still lowers the Insurance loader after that early return.
        /// </summary>
        async Task SaveInsurance()
        {
            try
            {
                var alertMsg = ValidateData(ValidationContexts.Save, TabTypes.Insurance, "Missing or Invalid Information", "Please complete or fix the following fields:");
                if (alertMsg != null)
                {
                    MessagingCenter.Send(alertMsg, "AlertMessage");
                    return;
                }

                IsLoading(InsuranceTab, true);

                //Bindable state
                Customer.Insurance.AgentStateId = GetIntSelectedValue(Customer.Insurance.SelectedState?.Id);

                //Phone & Zip
                Customer.Insurance.AgentZip = ZipUtility.Trim(Customer.Insurance.ZipDisplayText);
                // The single phone display text is split into AgentAreaCode and AgentPhone for the
                // post.
                Customer.Insurance.AgentAreaCode = PhoneUtility.AreaCode(Customer.Insurance.PhoneDisplayText);
                Customer.Insurance.AgentPhone = PhoneUtility.LocalPhone(Customer.Insurance.PhoneDisplayText);

                //Save Customer Insurance
                var response = await insuranceEndpoint.PostAsync(Customer.Insurance);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to save the insurance data.");
                }

                //map data
                MapInsurance(response.Result);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SaveInsurance)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the insurance data")));
            }
            finally
            {
                IsLoading(InsuranceTab, false);
            }
        }

        /// <summary>
        /// Same shape as SaveInsurance: validate, convert picker selections back to ids, post, then
        /// run the response through MapPersonal so the pickers reflect what the server stored.
        /// </summary>
        async Task SavePersonal()
        {
            try
            {
                var alertMsg = ValidateData(ValidationContexts.Save, TabTypes.Personal, "Missing or Invalid Information", "Please complete or fix the following fields:");
                if (alertMsg != null)
                {
                    MessagingCenter.Send(alertMsg, "AlertMessage");
                    return;
                }

                IsLoading(PersonalTab, true);

                //SSN
                if (!SSNUtility.IsMaskedDisplayText(Customer.Personal.SSNDisplayText))
                {
                    // A masked SSN display text is not written back, so the stored SSN is kept;
                    // only newly typed text is reduced to digits.
                    Customer.Personal.SSN = Customer.Personal.SSNDisplayText.DigitsOnly();
                }

                //Bindables
                Customer.Personal.DriversLicenseState = GetIntSelectedValue(Customer.Personal.DriversLicenseSelectedState?.Id);
                Customer.Personal.EducationId = GetIntSelectedValue(Customer.Personal.EducationSelectedItem?.Id);
                Customer.Personal.RegionId = GetIntSelectedValue(Customer.Personal.RegionSelectedItem?.Id);
                Customer.Personal.MaritalStatus = GetIntSelectedValue(Customer.Personal.MaritalStatusSelectedItem?.Id);
                // -1 is the null value here because the blank children entry has Id -1 and Id 0
                // means zero children.
                Customer.Personal.NumberOfChildren = GetIntSelectedValue(Customer.Personal.ChildrenCountSelectedItem?.Id, -1);
                // Uses GetBoolSelectedValue's default -1, which matches the blank HomeownerList
                // entry.
                Customer.Personal.Homeowner = GetBoolSelectedValue(Customer.Personal.HomeownerSelectedItem?.Id);
                Customer.Personal.Hobby = GetIntSelectedValue(Customer.Personal.HobbySelectedItem?.Id);
                // Only positive ids are saved, as text; the blank Id 0 entry or no selection saves
                // null.
                Customer.Personal.Language = Customer.Personal.LanguageSelectedItem?.Id > 0 ? Customer.Personal.LanguageSelectedItem.Id.ToString() : null;

                //Save customer personal
                var response = await personalEndpoint.PostAsync(Customer.Personal);
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to save the personal data.");
                }

                //map data
                MapPersonal(response.Result);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(SavePersonal)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the personal data")));
            }
            finally
            {
                IsLoading(PersonalTab, false);
            }
        }

        #endregion Save



        /// <summary>
        /// Only the selected tab is saved; with Other selected nothing happens. Neither call is
        /// awaited, and each catches and logs its own exceptions.
        /// </summary>
        void Save()
        {
            if (InsuranceTab.IsSelected)
            {
                SaveInsurance();
            }

            if (PersonalTab.IsSelected)
            {
                SavePersonal();
            }
        }

        /// <summary>
        /// Load versus Save changes only the alert delay that ValidateData passes on.
        /// </summary>
        enum ValidationContexts
        {
            Load,
            Save
        }

        /// <summary>
        /// Collects every failing field into one message and returns null when all checks pass.
        /// Empty zip, phone and SSN texts and null numeric values are skipped, so blank fields are
        /// allowed.
        /// </summary>
        AlertMessage ValidateData(ValidationContexts context, TabTypes tab, string alertTitle, string alertSubTitle)
        {
            bool isValid = true;
            string msg = alertSubTitle + "\n\n";

            if (tab == TabTypes.Insurance)
            {
                //Zip
                if (!string.IsNullOrEmpty(Customer?.Insurance?.ZipDisplayText))
                {
                    // Only non-empty zip text is checked, against ZipUtility's display format.
                    if (!ZipUtility.IsValidDisplayText(Customer?.Insurance?.ZipDisplayText))
                    {
                        msg += " -Zip Code (invalid)\n";
                        isValid = false;
                    }
                }

                //Phone
                if (!string.IsNullOrEmpty(Customer?.Insurance?.PhoneDisplayText))
                {
                    if (!PhoneUtility.IsValidDisplayText(Customer?.Insurance?.PhoneDisplayText))
                    {
                        msg += " -Phone (invalid)\n";
                        isValid = false;
                    }
                }

                //int? Values
                if (Customer?.Insurance?.CollDeductible != null)
                {
                    // Bounds are inclusive and come from the model itself. For example, if
                    // CollisionDeductibleMinValue were 100, a deductible of 50 would add "
                    // -Collision Deductible (invalid)" and a deductible of 100 would pass.
                    if (Customer.Insurance.CollDeductible < Customer.Insurance.CollisionDeductibleMinValue
                        || Customer.Insurance.CollDeductible > Customer.Insurance.CollisionDeductibleMaxValue)
                    {
                        msg += " -Collision Deductible (invalid)\n";
                        isValid = false;
                    }
                }

                //decimal? Values
                if (Customer?.Insurance?.CollLimit != null)
                {
                    if (Customer.Insurance.CollLimit < Customer.Insurance.CollisionLimitMinValue
                        || Customer.Insurance.CollLimit > Customer.Insurance.CollisionLimitMaxValue)
                    {
                        msg += " -Collision Limit (invalid)\n";
                        isValid = false;
                    }
                }

                //int? Values
                if (Customer?.Insurance?.CompDeductible != null)
                {
                    if (Customer.Insurance.CompDeductible < Customer.Insurance.ComprehensiveDeductibleMinValue
                        || Customer.Insurance.CompDeductible > Customer.Insurance.ComprehensiveDeductibleMaxValue)
                    {
                        msg += " -Comprehensive Deductible (invalid)\n";
                        isValid = false;
                    }
                }

                //decimal? Values
                if (Customer?.Insurance?.CompLimit != null)
                {
                    if (Customer.Insurance.CompLimit < Customer.Insurance.ComprehensiveLimitMinValue
                        || Customer.Insurance.CompLimit > Customer.Insurance.ComprehensiveLimitMaxValue)
                    {
                        msg += " -Comprehensive Limit (invalid)\n";
                        isValid = false;
                    }
                }
            }

            if (tab == TabTypes.Personal)
            {
                //SSN
                if (!string.IsNullOrEmpty(Customer?.Personal?.SSNDisplayText))
                {
                    // Whether the SSN text is masked is passed to the validator, so a masked SSN
                    // loaded from the server is judged by a different rule than newly typed
                    // digits.
                    bool isMasked = SSNUtility.IsMaskedDisplayText(Customer?.Personal?.SSNDisplayText);
                    if (!SSNUtility.IsValidDisplayText(Customer?.Personal?.SSNDisplayText, isMasked))
                    {
                        msg += " -SSN (invalid)\n";
                        isValid = false;
                    }
                }

                //int? Values
                if (Customer?.Personal?.CreditBeacon != null)
                {
                    // A CreditBeacon of -1 from the server has already been turned into null by
                    // MapPersonal, so it is skipped here instead of failing the range check.
                    if (Customer.Personal.CreditBeacon < Customer.Personal.CreditBeaconMinValue
                        || Customer.Personal.CreditBeacon > Customer.Personal.CreditBeaconMaxValue)
                    {
                        msg += " -Credit Beacon (invalid)\n";
                        isValid = false;
                    }
                }
            }

            if (!isValid)
            {
                // Alerts found on load carry 500 and alerts found on save carry 0, passed as the
                // third AlertMessage argument.
                var delay = context == ValidationContexts.Load ? 500 : 0;
                return new AlertMessage(alertTitle, msg, delay);
            }

            return null;
        }

        /// <summary>
        /// Loads once per page model. Lists are fetched one after another, and an exception
        /// propagates to GetPersonal, leaving the flag false so the next call starts over.
        /// </summary>
        async Task LoadPersonalSupportingData()
        {
            if (isPersonalSupportingDataLoaded)
            {
                return;
            }

            // Each of these lists gets GetListItemList's blank Id 0 entry, which the save path
            // maps back to null.
            EducationLevels = await GetListItemList(ListItem.TypeIds.Education);
            Regions = await GetListItemList(ListItem.TypeIds.Region);
            MaritalStatusList = await GetListItemList(ListItem.TypeIds.MaritalStatus);
            HobbyList = await GetListItemList(ListItem.TypeIds.Hobby);
            Languages = await GetListItemList(ListItem.TypeIds.Language);
            // Built locally, not fetched. "6+" has Id 6, so any NumberOfChildren above 6 finds no
            // match in MapPersonal and shows as no selection.
            ChildrenCountList = new ListItemList()
            {
                Items = new List<ListItem>()
                {
                    new ListItem(){ Id = -1, Name = string.Empty, SortOrder = -1 },
                    new ListItem(){ Id = 0, Name = "0", SortOrder = 0 },
                    new ListItem(){ Id = 1, Name = "1", SortOrder = 1 },
                    new ListItem(){ Id = 2, Name = "2", SortOrder = 2 },
                    new ListItem(){ Id = 3, Name = "3", SortOrder = 3 },
                    new ListItem(){ Id = 4, Name = "4", SortOrder = 4 },
                    new ListItem(){ Id = 5, Name = "5", SortOrder = 5 },
                    new ListItem(){ Id = 6, Name = "6+", SortOrder = 6 }
                }
            };
            // The blank entry sorts first with SortOrder 0, followed by "Yes" (Id 1) and "No" (Id
            // 0).
            HomeownerList = new ListItemList()
            {
                Items = new List<ListItem>()
                {
                     new ListItem(){ Id = -1, Name = string.Empty, SortOrder = 0 },
                    new ListItem(){ Id = 1, Name = "Yes", SortOrder = 1 },
                    new ListItem(){ Id = 0, Name = "No", SortOrder = 2 },
                   
                } 
            };

            // Set last, so it is true only after all five fetched lists and both local lists
            // exist.
            isPersonalSupportingDataLoaded = true;
        }

        #endregion Privates
    }
}
