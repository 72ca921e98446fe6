/*
 * Runs a credit-pull form for one customer and an optional second person. InitializeData must run
 * first. It sets Customer, which every lookup and the submit step read, and it starts background
 * loads of the opportunity, the credit partner setup and any co-buyer. On submit, PreValidateForm
 * checks required fields before the request is sent. The response then becomes one of two things:
 * field errors, mapped onto the nested FieldLabels captions with a summary in ParsedErrors, or
 * report HTML. ShowReport uploads that HTML for a file token and opens it with Launcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using System.Windows.Input;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Essentials;
using static RalvaRio.Util.Helpers.Constants.CustomerJourney;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Util.Models.Logging;
using System.IO;
using static RalvaRio.Util.Helpers.Constants;
using System.Threading.Tasks;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants.LeadInteractionLogging;
using static RalvaRio.Util.Helpers.Constants.Logging;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Each public setter raises a property-changed notification so that bound controls refresh.
    /// The commands are built once in the constructor and set to null in Dispose, and the nested
    /// FieldLabels instance supplies every caption and caption colour the form shows.
    /// </summary>
    public class CreditApplicationPageModel : CustomerJourneyStepPageModel
    {
        #region Constants

        /// <summary>
        /// The three inquiry strings serve as the picker items, as the RequestType sent with the
        /// credit request, and as the values that CoApplicantEnabled, CoApplicantExpanded,
        /// PreValidateForm and ParseErrors test. They are compared by exact string equality, so a
        /// changed spelling here changes all of those branches together.
        /// </summary>
        private const string APPLICANT_INQUIRY_TYPE = "Applicant";
        private const string COAPPLICANT_INQUIRY_TYPE = "Co-Applicant";
        private const string JOINT_INQUIRY_TYPE = "Joint";
        /// <summary>
        /// A static field with no initializer, so it holds false until something assigns it.
        /// GetCoBuyer offers a choice among several co-buyers only while this is true and the
        /// partner setup has AgenciesVisible set.
        /// </summary>
        private static bool SHOW_COBUYER_PICKER;

        #endregion

        #region Services

        /// <summary>
        /// appService supplies the theme colour that replaces the default submit background in the
        /// constructor. fileService reads the HTML template that BuildReportFromCreditUrls fills
        /// with links.
        /// </summary>
        private readonly IAppService appService;
        private readonly IFileService fileService;

        #endregion

        #region Properties

        /// <summary>
        /// Set from initData in InitializeData. GetOpportunity, GetCreditIntegrationPartners,
        /// ReloadApplicant and SaveReportClicked all read its ids and details, so it has to be
        /// non-null before any of them runs.
        /// </summary>
        public ALNOVIACustomer Customer { get; set; }

        protected override ALNOVIACustomer LoggingCustomer => Customer;

        private string mainTitle;

        private string parsedErrors;

        private Opportunity opportunity;
        public Opportunity Opportunity
        {
            get { return opportunity; }
            set
            {
                opportunity = value;
                RaisePropertyChanged(nameof(Opportunity));
            }
        }

        /// <summary>
        /// The base class's logging reads these overrides. Until GetOpportunity has finished,
        /// LoggingOpptyId and LoggingOppty are null.
        /// </summary>
        protected override long? LoggingOpptyId => Opportunity?.id;
        protected override Opportunity LoggingOppty => Opportunity;

        private Customer coBuyer;
        public Customer CoBuyer
        {
            get { return coBuyer; }
            set
            {
                coBuyer = value;
                RaisePropertyChanged(nameof(CoBuyer));
            }
        }

        /// <summary>
        /// The setter raises the notification with APPLICANT_INQUIRY_TYPE, whose value is
        /// "Applicant", the same as this property's name. Bindings to Applicant therefore still
        /// refresh. ClearApplicant and ReloadApplicant replace the whole instance, and that
        /// replacement is how the form sees every field change at once.
        /// </summary>
        private CreditRequestCustomer applicant;
        public CreditRequestCustomer Applicant
        {
            get { return applicant; }
            set
            {
                applicant = value;
                RaisePropertyChanged(APPLICANT_INQUIRY_TYPE);
            }
        }

        /// <summary>
        /// Assigned only in InitializeData. GetCoBuyer, ClearCoApplicant and ApplyApplicantAddress
        /// change the fields of the existing object in place, so none of those edits raises a
        /// CoApplicant notification from this class.
        /// </summary>
        private CreditRequestCustomer coApplicant;
        public CreditRequestCustomer CoApplicant
        {
            get { return coApplicant; }
            set
            {
                coApplicant = value;
                RaisePropertyChanged(nameof(CoApplicant));
            }
        }

        /// <summary>
        /// Holds a caption and a colour for every input. SaveReportClicked, ShowReport and
        /// PreValidateForm clear it or mark it with errors.
        /// </summary>
        public FieldLabels Labels { get; set; }

        /// <summary>
        /// The three score properties are only ever written in SaveReportClicked, which resets all
        /// three to 0 when the response carries no xml.
        /// </summary>
        private int scoreTransUnion;
        public int ScoreTransUnion
        {
            get
            {
                return scoreTransUnion;
            }
            set
            {
                scoreTransUnion = value;
                RaisePropertyChanged(nameof(ScoreTransUnion));
            }
        }

        private int scoreExperian;
        public int ScoreExperian
        {
            get
            {
                return scoreExperian;
            }
            set
            {
                scoreExperian = value;
                RaisePropertyChanged(nameof(ScoreExperian));
            }
        }

        private int scoreEquifax;
        public int ScoreEquifax
        {
            get
            {
                return scoreEquifax;
            }
            set
            {
                scoreEquifax = value;
                RaisePropertyChanged(nameof(ScoreEquifax));
            }
        }

        /// <summary>
        /// Filled by SetRequestTypes in a fixed order: applicant, co-applicant, then joint. Index 0
        /// becomes the initial selection.
        /// </summary>
        public List<string> InquiryTypes { get; set; }

        private string selectedInquiryType;
        /// <summary>
        /// The setter also raises CoApplicantEnabled because that getter reads this value. Without
        /// the second notification, the co-applicant section would keep a stale enabled state after
        /// the picker changes.
        /// </summary>
        public string SelectedInquiryType
        {
            get
            {
                return selectedInquiryType;
            }
            set
            {
                selectedInquiryType = value;
                RaisePropertyChanged("SelectedInquiryType");
                RaisePropertyChanged("CoApplicantEnabled");
            }
        }

        /// <summary>
        /// Tells the base customer-journey class which step this page represents. ShowReport marks
        /// the step complete through IsStepCompleted.
        /// </summary>
        protected override Steps Step
        {
            get { return Steps.CreditScore; }
        }

        /// <summary>
        /// True for the co-applicant and joint inquiry types. For the applicant type it is true
        /// only when the partner setup has DisplayProperties.CoBuyerAddressHeading set. For
        /// example, with "Applicant" selected and partners not loaded yet, the result is false, and
        /// once partners arrive with that flag set, the CreditIntegrationPartners setter's
        /// notification turns it true.
        /// </summary>
        public bool CoApplicantEnabled
        {
            get
            {
                return SelectedInquiryType != APPLICANT_INQUIRY_TYPE ||
                    (CreditIntegrationPartners != null && CreditIntegrationPartners.DisplayProperties != null && CreditIntegrationPartners.DisplayProperties.CoBuyerAddressHeading);
            }
        }

        /// <summary>
        /// The five agency flags start false in SetRequestTypes. SaveReportClicked passes them as
        /// RequestTransUnion, RequestExperian, RequestEquifax, RequestOfac and RequestRedFlag, and
        /// each has a caption and colour in FieldLabels.
        /// </summary>
        private bool agencyTu;
        public bool AgencyTu
        {
            get
            {
                return agencyTu;
            }
            set
            {
                agencyTu = value;
                RaisePropertyChanged(nameof(AgencyTu));
            }
        }

        private bool agencyEx;
        public bool AgencyEx
        {
            get
            {
                return agencyEx;
            }
            set
            {
                agencyEx = value;
                RaisePropertyChanged(nameof(AgencyEx));

            }
        }

        private bool agencyEq;
        public bool AgencyEq
        {
            get
            {
                return agencyEq;
            }
            set
            {
                agencyEq = value;
                RaisePropertyChanged(nameof(AgencyEq));
            }
        }
        private bool agencyOfac;
        public bool AgencyOfac
        {
            get
            {
                return agencyOfac;
            }
            set
            {
                agencyOfac = value;
                RaisePropertyChanged(nameof(AgencyOfac));
            }
        }
        private bool agencyRedFlag;
        public bool AgencyRedFlag
        {
            get
            {
                return agencyRedFlag;
            }
            set
            {
                agencyRedFlag = value;
                RaisePropertyChanged(nameof(AgencyRedFlag));
            }
        }

        /// <summary>
        /// Filled once in InitializeData from stateList.StatesList through Reset, so the binding
        /// sees a single refresh instead of one per state.
        /// </summary>
        public SmartCollection<string> States { get; set; }

        /// <summary>
        /// GetCreditIntegrationPartners writes this private backing member directly while it checks
        /// the response. Its public setter, and with it the CoApplicantEnabled notification, runs
        /// only after the checks pass.
        /// </summary>
        private CreditIntegrationPartners creditIntegrationPartners { get; set; }
        public CreditIntegrationPartners CreditIntegrationPartners
        {
            get
            {
                return creditIntegrationPartners;
            }
            set
            {
                creditIntegrationPartners = value;
                RaisePropertyChanged(nameof(CreditIntegrationPartners));
                RaisePropertyChanged(nameof(CoApplicantEnabled));
            }
        }

        /// <summary>
        /// The default background is readonly but is reassigned in the constructor from the theme's
        /// DarkAccentColor, so this literal applies only before that assignment. While waiting, the
        /// active text colour and the active background share one value.
        /// </summary>
        private readonly string defaultButtonBackgroundColor = "#039BE5";        
        private readonly string activeButtonBackgroundColor = "#D0D0D0";
        private readonly string defaultButtonTextColor = "#FFFFFF";
        private readonly string activeButtonTextColor = "#D0D0D0";


        /// <summary>
        /// Set from WaitingForServer and from InitializeData. Bindings read these two strings as
        /// hex colours.
        /// </summary>
        private string submitButtonBackgroundColor;
        public string SubmitButtonBackgroundColor
        {
            get
            {
                return submitButtonBackgroundColor;
            }
            set
            {
                submitButtonBackgroundColor = value;
                RaisePropertyChanged(nameof(SubmitButtonBackgroundColor));
            }
        }



        private string submitButtonTextColor;
        public string SubmitButtonTextColor
        {
            get
            {
                return submitButtonTextColor;
            }
            set
            {
                submitButtonTextColor = value;
                RaisePropertyChanged(nameof(SubmitButtonTextColor));
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The three endpoints are created by name for zip lookup, customer relationships and file
        /// upload. Only the zip and relationship endpoints are disposed in Dispose.
        /// </summary>
        public CreditApplicationPageModel(IAppService appService, IFileService fileService)
        {
            this.appService = appService;
            this.fileService = fileService;

            SaveReportClickedCommand = new ExtendedCommand(SaveReportClicked);
            ApplicantClickedCommand = new ExtendedCommand(ApplicantClicked);
            CoApplicantClickedCommand = new ExtendedCommand(CoApplicantClicked);
            ClearCoApplicantClicked = new ExtendedCommand(ClearCoApplicant);
            ClearApplicantClicked = new ExtendedCommand(ClearApplicant);
            ApplyApplicantAddressClicked = new ExtendedCommand(ApplyApplicantAddress);
            ApplicantZipCodeCompletedCommand = new ExtendedCommand(ApplicantZipCodeCompleted);
            CoApplicantZipCodeCompletedCommand = new ExtendedCommand(CoApplicantZipCodeCompleted);
            zipCodeEndpoint = ClientService.AppEndpoint<ZipCodeLookup>("ZipCodeLookup");
            customerRelationshipEndpoint = ClientService.AppEndpoint<CustomerRelationship>("Relationships");
            filesEndpoint = ClientService.AppEndpoint<FileUrl>("Files");

            // Runs after the field initializers, so the theme colour replaces the literal default.
            // WaitingForServer(false) and InitializeData then pick up this value.
            defaultButtonBackgroundColor = ColorUtility.ToHex(this.appService.Theme.DarkAccentColor);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command setter raises a notification, so when Dispose sets a command to null, bound
        /// buttons lose their handler.
        /// </summary>
        private ICommand saveReportClickedCommand;
        public ICommand SaveReportClickedCommand
        {
            get
            {
                return saveReportClickedCommand;
            }
            set
            {
                saveReportClickedCommand = value;
                this.RaisePropertyChanged(() => SaveReportClickedCommand);
            }
        }

        private ICommand applicantClickedCommand;
        public ICommand ApplicantClickedCommand
        {
            get
            {
                return applicantClickedCommand;
            }
            set
            {
                applicantClickedCommand = value;
                this.RaisePropertyChanged(() => ApplicantClickedCommand);
            }
        }
        private ICommand coApplicantClickedCommand;
        public ICommand CoApplicantClickedCommand
        {
            get
            {
                return coApplicantClickedCommand;
            }
            set
            {
                coApplicantClickedCommand = value;
                this.RaisePropertyChanged(() => CoApplicantClickedCommand);
            }
        }
        private ICommand clearApplicantCommand;

        public ICommand ClearApplicantClicked
        {
            get { return clearApplicantCommand; }
            set
            {
                clearApplicantCommand = value;
                this.RaisePropertyChanged(() => ClearApplicantClicked);
            }
        }

        private ICommand clearCoApplicantClicked;

        public ICommand ClearCoApplicantClicked
        {
            get { return clearCoApplicantClicked; }
            set
            {
                clearCoApplicantClicked = value;
                this.RaisePropertyChanged(() => ClearCoApplicantClicked);
            }
        }

        private ICommand applyApplicantAddressClicked;

        public ICommand ApplyApplicantAddressClicked
        {
            get { return applyApplicantAddressClicked; }
            set
            {
                applyApplicantAddressClicked = value;
                this.RaisePropertyChanged(() => ApplyApplicantAddressClicked);
            }
        }

        private ICommand applicantZipCodeCompletedCommand;
        public ICommand ApplicantZipCodeCompletedCommand
        {
            get { return applicantZipCodeCompletedCommand; }
            set
            {
                applicantZipCodeCompletedCommand = value;
                this.RaisePropertyChanged(() => ApplicantZipCodeCompletedCommand);
            }
        }

        private ICommand coApplicantZipCodeCompletedCommand;
        public ICommand CoApplicantZipCodeCompletedCommand
        {
            get { return coApplicantZipCodeCompletedCommand; }
            set
            {
                coApplicantZipCodeCompletedCommand = value;
                this.RaisePropertyChanged(() => CoApplicantZipCodeCompletedCommand);
            }
        }
        #endregion

        #region Disposable

        /// <summary>
        /// Releases the owned objects once, guarded by IsDisposed, and only when disposing is true.
        /// Each release uses the null-conditional operator, so members that were never set, such as
        /// an uninitialized page, are skipped without error.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    zipCodeEndpoint?.Dispose();
                    customerRelationshipEndpoint?.Dispose();
                    Customer?.Dispose();
                    Opportunity?.Dispose();
                    CoBuyer?.Dispose();
                    Applicant?.Dispose();
                    CoApplicant?.Dispose();
                    InquiryTypes?.Dispose();
                    Labels?.Dispose();
                    States?.Dispose();

                    // The nulls go through the public setters where they exist, so bound views
                    // receive notifications and drop their references along with the commands.
                    zipCodeEndpoint = null;
                    customerRelationshipEndpoint = null;
                    Customer = null;
                    Opportunity = null;
                    CoBuyer = null;
                    Applicant = null;
                    CoApplicant = null;
                    InquiryTypes = null;
                    Labels = null;
                    States = null;
                    SaveReportClickedCommand = null;
                    ApplicantClickedCommand = null;
                    CoApplicantClickedCommand = null;
                    ClearApplicantClicked = null;
                    ClearCoApplicantClicked = null;
                    ApplyApplicantAddressClicked = null;
                    ApplicantZipCodeCompletedCommand = null;
                    CoApplicantZipCodeCompletedCommand = null;
                }
            }

            // Called on every path, including a repeat call after the object is already disposed,
            // so the base class applies its own guard.
            base.Dispose(disposing);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Plain auto properties with no notification. InitializeData sets them before returning,
        /// so a binding sees them only if it reads them after initialization.
        /// </summary>
        public string ClearCoAppButtonText { get; set; }

        public string ClearAppButtonText { get; set; }

        private bool applicantVisible;
        /// <summary>
        /// Toggling this property also rewrites ApplicantText, with "-" when open and "+" when
        /// closed. InitializeData sets it to true, which gives "- Applicant".
        /// </summary>
        public bool ApplicantExpanded
        {
            get
            {
                return applicantVisible;
            }
            set
            {
                applicantVisible = value;
                ApplicantText = applicantVisible ? "- Applicant" : "+ Applicant";
                RaisePropertyChanged(nameof(ApplicantExpanded));
            }
        }
        private bool coApplicantVisible;
        /// <summary>
        /// The header text changes only for the co-applicant type ("Co-Applicant") and the joint
        /// type ("Co-Buyer"). With "Applicant" or no type selected, CoApplicantText keeps its
        /// previous value. InitializeData sets this before SetRequestTypes chooses a type, so the
        /// text stays unset at first.
        /// </summary>
        public bool CoApplicantExpanded
        {
            get
            {
                return coApplicantVisible;
            }
            set
            {
                coApplicantVisible = value;
                if (selectedInquiryType == COAPPLICANT_INQUIRY_TYPE)
                {
                    CoApplicantText = coApplicantVisible ? "- Co-Applicant" : "+ Co-Applicant";
                }
                else if (selectedInquiryType == JOINT_INQUIRY_TYPE)
                {
                    CoApplicantText = coApplicantVisible ? "- Co-Buyer" : "+ Co-Buyer";
                }

                RaisePropertyChanged(nameof(CoApplicantExpanded));
            }
        }

        private string applicantText;
        public string ApplicantText
        {
            get { return applicantText; }
            set
            {
                applicantText = value;
                RaisePropertyChanged(nameof(ApplicantText));
            }
        }

        private string coApplicantText;
        public string CoApplicantText
        {
            get { return coApplicantText; }
            set
            {
                coApplicantText = value;
                RaisePropertyChanged(nameof(CoApplicantText));
            }
        }


        private bool waitingForServer;

        /// <summary>
        /// Switches the submit button between the active and default colours on each change.
        /// SaveReportClicked sets it to true before the request, and its finally block sets it back
        /// to false.
        /// </summary>
        public bool WaitingForServer
        {
            get { return waitingForServer; }
            set
            {
                waitingForServer = value;
                SubmitButtonBackgroundColor = waitingForServer ? activeButtonBackgroundColor : defaultButtonBackgroundColor;
                SubmitButtonTextColor = waitingForServer ? activeButtonTextColor : defaultButtonTextColor;

                RaisePropertyChanged(nameof(WaitingForServer));
            }
        }

        public string MainTitle {
            get
            {
                return mainTitle;
            }
            set
            {
                mainTitle = value;
                RaisePropertyChanged(nameof(MainTitle));
            }
        }

        /// <summary>
        /// Null or empty clears the summary. ParseErrors builds the text from errors that
        /// FieldLabels could not place on a field.
        /// </summary>
        public string ParsedErrors
        {
            get
            {
                return parsedErrors;
            }
            set
            {
                parsedErrors = value;
                RaisePropertyChanged(nameof(ParsedErrors));
            }
        }

        #endregion
        #region IInitialize

        /// <summary>
        /// Returns a completed true task right away. HitEndponts is started without being awaited,
        /// so the opportunity, partner and co-buyer loads finish later and fill properties as they
        /// arrive.
        /// </summary>
        public override Task<bool> InitializeData(object initData)
        {
            MainTitle = "Credit Score";
            // initData must be a ALNOVIACustomer. Otherwise Customer is null, and the
            // Customer.DriversLicenseStateId read below throws.
            Customer = initData as ALNOVIACustomer;
            // Set here and again through WaitingForServer below. Both assignments use the theme
            // colour chosen in the constructor.
            SubmitButtonBackgroundColor = defaultButtonBackgroundColor;
            // HitEndponts runs synchronously up to its first await, and GetOpportunity and
            // GetCreditIntegrationPartners read Customer during that part. That is why Customer is
            // assigned before this call.
            HitEndponts();

            WaitingForServer = false;
            // Applicant is seeded from Customer, while CoApplicant starts empty. GetCoBuyer may
            // fill CoApplicant later, and those fields appear only if it finds a co-buyer.
            Applicant = new CreditRequestCustomer(Customer);
            CoApplicant = new CreditRequestCustomer();
            Labels = new FieldLabels();
            // Setting ApplicantExpanded to true makes ApplicantText read "- Applicant". The
            // co-applicant section starts collapsed, and the backing field is also written
            // directly.
            ApplicantExpanded = true;
            CoApplicantExpanded = false;
            coApplicantVisible = false;

            InquiryTypes =  new List<string>();

            States = new SmartCollection<string>();

            // Must come after InquiryTypes is created, because SetRequestTypes adds to it and
            // selects index 0.
            SetRequestTypes();

            // A fresh StateList provides both the picker's list and the id-to-name lookup that
            // this method and GetCoBuyer use.
            stateList = new StateList();
            States.Reset(stateList.StatesList);

            // The customer's driver-licence state id is converted to an int and mapped to a state
            // name. A null id leaves DlState as CreditRequestCustomer set it.
            if (Customer.DriversLicenseStateId != null)
            {
                Applicant.DlState = stateList.GetStateFromId(Convert.ToInt32(Customer.DriversLicenseStateId));
            }

            ClearAppButtonText = "Clear Applicant";
            ClearCoAppButtonText = "Clear Co-Applicant";
            return Task.FromResult(true);
        }

        /// <summary>
        /// Rebuilds the applicant from Customer, which discards any edits made on the form. The
        /// replacement goes through the setter, so bindings refresh.
        /// </summary>
        public void ReloadApplicant()
        {
            Applicant = new CreditRequestCustomer(Customer);
        }
        #endregion

        #region Private properties

        /// <summary>
        /// stateList is created in InitializeData, and GetCoBuyer uses it to name the co-buyer's
        /// licence state. The endpoints are created in the constructor.
        /// </summary>
        private StateList stateList;
        private IEndpointService<ZipCodeLookup> zipCodeEndpoint;
        private IEndpointService<CustomerRelationship> customerRelationshipEndpoint;
        private IEndpointService<FileUrl> filesEndpoint;

        #endregion

        /// <summary>
        /// Replaces Applicant with a new instance, then blanks every field and sets DOB to null.
        /// The form therefore sees both the instance change and empty values, whatever the
        /// constructor defaults are.
        /// </summary>
        public void ClearApplicant()
        {
            Applicant = new CreditRequestCustomer();
            Applicant.FirstName = "";
            Applicant.LastName = "";
            Applicant.MiddleName = "";
            Applicant.DOB = null;
            Applicant.SSN1 = "";
            Applicant.SSN2 = "";
            Applicant.SSN3 = "";
            Applicant.SSN = "";
            Applicant.Street1 = "";
            Applicant.Street2 = "";
            Applicant.City = "";
            Applicant.State = "";
            Applicant.Zip = "";
            Applicant.DLN = "";
            Applicant.DlState = "";
            Applicant.Email = "";
            Applicant.Phone = "";
        }

        /// <summary>
        /// Unlike ClearApplicant, this blanks the fields of the existing CoApplicant instead of
        /// replacing it. No CoApplicant notification is raised. After this, IsThereCoApplicant
        /// returns false, so the next submit sends no co-applicant.
        /// </summary>
        public void ClearCoApplicant()
        {
            CoApplicant.FirstName = "";
            CoApplicant.LastName = "";
            CoApplicant.MiddleName = "";
            CoApplicant.DOB = null;
            CoApplicant.SSN1 = "";
            CoApplicant.SSN2 = "";
            CoApplicant.SSN3 = "";
            CoApplicant.SSN = "";
            CoApplicant.Street1 = "";
            CoApplicant.Street2 = "";
            CoApplicant.City = "";
            CoApplicant.State = "";
            CoApplicant.Zip = "";
            CoApplicant.DLN = "";
            CoApplicant.DlState = "";
            CoApplicant.Email = "";
            CoApplicant.Phone = "";
        }


        /// <summary>
        /// Sets IsLoadingData around the startup loads. Every exception from the three loads lands
        /// in the single catch and is logged as a page-initialization failure, and the loading flag
        /// is still cleared afterwards.
        /// </summary>
        private async Task HitEndponts()
        {           

            IsLoadingData = true;

            try
            {
                // The two tasks start together and run at once, because neither needs the other's
                // result.
                var opportunityTask = GetOpportunity();
                var ciPartnersTask = GetCreditIntegrationPartners();
                
                // The awaits use ConfigureAwait(true), so they resume on the captured context, and
                // the property setters that follow run where the bindings expect them.
                await Task.WhenAll(new List<Task> { opportunityTask, ciPartnersTask  }).ConfigureAwait(true);

                // Runs only after both tasks complete, because GetCoBuyer reads the opportunity
                // field that GetOpportunity fills. If either earlier task faults, WhenAll throws
                // and this call is skipped.
                await GetCoBuyer().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(HitEndponts)),
                    ExceptionMessages.PageInitException));
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Queries by Customer.id and stores the result through the setter, so a null result still
        /// raises the Opportunity notification.
        /// </summary>
        public async Task GetOpportunity()
        {
            var opportunity =
                await OpportunityQuery.GetOpportunityAsync(Customer.id);

            Opportunity = opportunity;
        }

        /// <summary>
        /// Fetches the opportunity's co-buyers and copies the chosen one into the existing
        /// CoApplicant object. A failed or empty-result response throws to HitEndponts, while an
        /// empty list or no choice leaves CoApplicant untouched.
        /// </summary>
        public async Task GetCoBuyer()
        {
            var queryParams = new CustomerRelationshipsQuery
            {
                Method = CustomerRelationshipsQuery.Methods.GetCoBuyers,
                OpptyId = opportunity.id
            };

            var response = await customerRelationshipEndpoint.GetAsync(queryParams).ConfigureAwait(true);

            // A null response, Success not true, or null Results all count as failure here. An
            // empty Results list passes this check.
            if (response?.Success != true || response.Results == null)
            {
                throw new Exception("There was an unknown exception while trying to retrieve the co-buyer data.");
            }

            // The first result is the default choice. With an empty list it is null, and the
            // method returns below without changing anything.
            ALNOVIACustomer customer = response.Results.FirstOrDefault()?.Customer;

            // CreditIntegrationPartners is read only when the flag is true. By then it has been
            // assigned, because HitEndponts awaits the partner load before calling GetCoBuyer.
            if (SHOW_COBUYER_PICKER && CreditIntegrationPartners.DisplayProperties.AgenciesVisible)
            {
                var coBuyers = response.Results.Select(r => r.Customer?.FullName).ToList();
                if (coBuyers.Count > 1)
                {
                    // Names are matched back to results without regard to case. For example, with
                    // co-buyers "Ann Lee" and "Bo Ray", choosing "bo ray" selects the second.
                    // Cancel, or a name that matches nothing, leaves customer null.
                    string selected = await UtilsHelper.PageUtility.DisplayActionSheet("Select Co-Applicant/Co-Buyer", coBuyers, "Cancel", null);
                    customer = response.Results.FirstOrDefault(r => r.Customer?.FullName?.Equals(selected, StringComparison.CurrentCultureIgnoreCase) == true)?.Customer;
                }
            }

            // Returning here keeps whatever the co-applicant fields already hold, which is empty
            // after InitializeData.
            if (customer == null)
            {
                return;
            }

            CoApplicant.FirstName = customer.FirstName;
            CoApplicant.MiddleName = customer.MiddleName;
            CoApplicant.LastName = customer.LastName;
            CoApplicant.DOB = customer.Birthday;
            CoApplicant.Email = customer.PrimaryEmail?.Email;
            CoApplicant.Phone = customer.PreferredPhone?.FullNumber;
            CoApplicant.SSN = customer.SSN;
            CoApplicant.DLN = customer.DriversLicenseNumber;

          
            // TryParse handles a null or non-numeric id. Zero and negative ids are skipped, so for
            // example "0" leaves DlState unchanged while "5" looks up state id 5.
            int dlStateId = 0;
            if (int.TryParse(customer.DriversLicenseStateId, out dlStateId) && dlStateId > 0)
            {
                CoApplicant.DlState = stateList.GetStateFromId(dlStateId);
            }

            // The address is copied only when one exists. The other fields above are copied even
            // when they are null.
            if (customer.PostalAddress != null)
            {
                CoApplicant.Street1 = customer.PostalAddress.Street1;
                CoApplicant.Street2 = customer.PostalAddress.Street2;
                CoApplicant.City = customer.PostalAddress.City;
                CoApplicant.State = customer.PostalAddress.State;
                CoApplicant.Zip = customer.PostalAddress.Zip;
            }
        }

        /// <summary>
        /// Loads the partner setup for the customer's opportunity. A missing or unusable setup
        /// shows an alert and pops the page, and the public property is assigned only when the
        /// setup passes both checks. Casting OpportunityId and Id to int throws when either is
        /// null, and that exception reaches HitEndponts.
        /// </summary>
        public async Task GetCreditIntegrationPartners()
        {
            var query = await CreditIntegrationPartnersQuery.GetCreditIntegrationPartnersAsync((int)Customer.OpportunityId, (int)Customer.Id, true);
            // Only the private backing member is written here, so CoApplicantEnabled is not
            // re-evaluated for a setup that is about to be rejected.
            creditIntegrationPartners = query;

            if (creditIntegrationPartners == null || creditIntegrationPartners.NotSetup)
            {
                // The message depends on which check failed. A null result reads as a contact
                // problem, while a result with NotSetup reads as a setup problem.
                string message = creditIntegrationPartners != null && creditIntegrationPartners.NotSetup
                                    ? "Your Dealership has not been set up to pull credit. Please notify support."
                                    : "There was a problem contacting provider. Please try again.";
                await CoreMethods.DisplayAlert("Credit Service Failure", message, "OK");
                // The page is popped after the alert closes. Return stops the title and property
                // updates for a page that is being left.
                await NavigationService.PopPage();
                return;
            }
            else if (creditIntegrationPartners != null && creditIntegrationPartners.FiveLinerUnavailable)
            {
                // The partner's UnavailableDetails text is shown when it has content. Otherwise a
                // general contact-support message is shown.
                string message = string.IsNullOrWhiteSpace(creditIntegrationPartners.UnavailableDetails) ? "Please contact support." : creditIntegrationPartners.UnavailableDetails;
                await CoreMethods.DisplayAlert("Credit Service Failure", message, "OK");
                await NavigationService.PopPage();
                return;
            }

            // The partner's display name is appended to the base title only when it is not blank,
            // giving "Credit Score - " followed by the name.
            if (!string.IsNullOrWhiteSpace(creditIntegrationPartners.PartnerDescriptiveName))
            {
                MainTitle = "Credit Score - " + creditIntegrationPartners.PartnerDescriptiveName;
            }
            // The public setter raises notifications for both CreditIntegrationPartners and
            // CoApplicantEnabled.
            CreditIntegrationPartners = creditIntegrationPartners;
        }


        #region Helper
        /// <summary>
        /// Builds the inquiry picker and resets the agency checkboxes. It appends without clearing,
        /// so calling it twice on the same list would duplicate the three entries.
        /// </summary>
        private void SetRequestTypes()
        {
            //Add the request types
            InquiryTypes.Add(APPLICANT_INQUIRY_TYPE);
            InquiryTypes.Add(COAPPLICANT_INQUIRY_TYPE);
            InquiryTypes.Add(JOINT_INQUIRY_TYPE);

            // Selecting through the property raises notifications for both SelectedInquiryType and
            // CoApplicantEnabled.
            SelectedInquiryType = InquiryTypes[0];

            // All five agency flags start unchecked, so the user has to choose agencies before
            // submitting.
            AgencyEq = false;
            AgencyTu = false;
            AgencyEx = false;
            AgencyOfac = false;
            AgencyRedFlag = false;
        }

        /// <summary>
        /// These toggles flip the expanded flags. Each flag's setter also updates its header's "+"
        /// or "-" prefix.
        /// </summary>
        private void ApplicantClicked()
        {
            ApplicantExpanded = !ApplicantExpanded;
        }
        private void CoApplicantClicked()
        {
            CoApplicantExpanded = !CoApplicantExpanded;
        }
        /// <summary>
        /// Copies only the five address fields from Applicant onto the existing CoApplicant. Name,
        /// birth date, SSN, licence and contact fields are left alone.
        /// </summary>
        private void ApplyApplicantAddress()
        {
            CoApplicant.Street1 = Applicant.Street1;
            CoApplicant.Street2 = Applicant.Street2;
            CoApplicant.City = Applicant.City;
            CoApplicant.State = Applicant.State;
            CoApplicant.Zip = Applicant.Zip;
        }

        /// <summary>
        /// Returns false only when every listed name, address, birth-date and SSN field is blank.
        /// DLN, DlState, Email and Phone are not checked, so a co-applicant with only an email
        /// counts as absent and is sent as null.
        /// </summary>
        private bool IsThereCoApplicant()
        {
            if (string.IsNullOrWhiteSpace(CoApplicant.FirstName)
                && string.IsNullOrWhiteSpace(CoApplicant.MiddleName)
                && string.IsNullOrWhiteSpace(CoApplicant.LastName)
                && !CoApplicant.DOB.HasValue
                && string.IsNullOrWhiteSpace(CoApplicant.Street1)
                && string.IsNullOrWhiteSpace(CoApplicant.Street2)
                && string.IsNullOrWhiteSpace(CoApplicant.City)
                && string.IsNullOrWhiteSpace(CoApplicant.State)
                && string.IsNullOrWhiteSpace(CoApplicant.Zip)
                && string.IsNullOrWhiteSpace(CoApplicant.SSN)
            )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs from the zip-completed command. Whatever City and State the resolver returns,
        /// including the unfilled values of a failed lookup, overwrite the applicant's current
        /// values.
        /// </summary>
        private async void ApplicantZipCodeCompleted()
        {
            var zr = await ZipCodeCompleted(Applicant.Zip);
            Applicant.City = zr.City;
            Applicant.State = zr.State;
        }

        /// <summary>
        /// Same flow as the applicant version, applied to CoApplicant.
        /// </summary>
        private async void CoApplicantZipCodeCompleted()
        {
            var zr = await ZipCodeCompleted(CoApplicant.Zip);
            CoApplicant.City = zr.City;
            CoApplicant.State = zr.State;
        }

        /// <summary>
        /// Looks up city, state and county for a zip and always returns a resolver that carries the
        /// input zip. Errors, including a null zip failing the length check, are logged, and the
        /// resolver is returned with only Zip set.
        /// </summary>
        private async Task<ZipResolver> ZipCodeCompleted(string zip)
        {
            ZipResolver zr = new ZipResolver() { Zip = zip };
            try
            {
                // Zips shorter than five characters skip the lookup. For example, "1234" returns a
                // resolver with only Zip filled.
                if (zip.Length >= 5)
                {
                    var queryParams = new ZipCodeLookupQuery()
                    {
                        Zip = zip
                    };

                    var response = await zipCodeEndpoint.GetAsync(queryParams);

                    // A null response, a failed request, or a null or empty result set all leave
                    // the resolver unfilled.
                    if (response != null && !response.RequestFailed && response.Results != null && response.Results.Length > 0)
                    {
                        // With more than one match, the user picks a county. With exactly one,
                        // that match is used without asking.
                        if (response.Results.Length > 1)
                        {
                            var counties = new List<string>();
                            foreach (ZipCodeLookup result in response.Results)
                            {
                                // Each option reads "City, State County". IndexOf maps the chosen
                                // text back to its result, so the list order must match
                                // response.Results.
                                counties.Add(result.City + ", " + result.State + " " + result.County);
                            }
                            var action = await CoreMethods.DisplayActionSheet("Select County", null, null, counties.ToArray());
                            ZipCodeLookup selected;
                            // For example, with options ["A, XX C1", "B, XX C2"], choosing the
                            // second gives index 1, so Results[1] is used. When two options have
                            // identical text, IndexOf returns the first of them.
                            if (!string.IsNullOrEmpty(action))
                            {
                                selected = response.Results[counties.IndexOf(action)];
                            }
                            else
                            {
                                // When the sheet returns null or an empty string, the first result
                                // is used.
                                selected = response.Results[0];
                            }
                            if (selected != null)
                            {
                                zr.County = selected.County;
                                zr.City = selected.City;
                                zr.State = selected.State;
                            }
                        }
                        else
                        {
                            // With exactly one result, its county, city and state are copied
                            // directly.
                            ZipCodeLookup result = response.Results[0];
                            zr.County = result.County;
                            zr.City = result.City;
                            zr.State = result.State;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ZipCodeCompleted)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "lookup the zip code")));
            }
            return zr;
        }

        /// <summary>
        /// Handles submit, which starts with required-field checks. It then clears old errors,
        /// shows the waiting state, sends the request and routes the response to field errors, a
        /// report or a plain alert. Any exception is logged, and the finally block always restores
        /// the button.
        /// </summary>
        private async void SaveReportClicked()
        {

            try
            {
                // Pre-validation marks missing fields red and stops here, so no request is sent
                // and WaitingForServer never turns on.
                if (!PreValidateForm())
                {
                    return;
                }

                string html = null;

                // Old messages are removed first, so a response with no errors leaves the form
                // clean, and the button switches to its waiting colours.
                ParsedErrors = string.Empty;
                Labels.Clear();
                WaitingForServer = true;

                // CoApplicant is sent only when IsThereCoApplicant finds data. The .Value reads on
                // the nullable ids throw when an id is null, and that exception goes to the catch
                // below.
                var response = await CreditReportQuery.SubmitCreditRequestAsync(new CreditReportQuery(Applicant, IsThereCoApplicant() ? CoApplicant : null)
                {
                    CustomerId = (int)Customer.id.Value,
                    OpportunityId = (int)Customer.OpportunityId.Value,
                    RequestType = SelectedInquiryType,
                    RequestEquifax = AgencyEq,
                    RequestExperian = AgencyEx,
                    RequestTransUnion = AgencyTu,
                    RequestOfac = AgencyOfac,
                    RequestRedFlag = AgencyRedFlag
                });

                // Computed before any branch. It is false for a null response or for any form or
                // general errors, and it controls the completion event and the success alert.
                bool isSubmitted = IsSubmitted(response);
                if (response != null)
                {
                    // Field-level errors take precedence over report links and the other
                    // confirmation branch. ApplyErrors marks the labels it recognises and returns
                    // the rest, such as agency, inquiry-type or unexpected-response keys, for
                    // ParseErrors to list.
                    if (response.FormErrors != null && response.FormErrors.Count > 0)
                    {
                        string causes = string.Empty;
                        foreach (var error in response.FormErrors)
                        {
                            if (causes.Length > 0) causes += ", ";
                            causes += error.ToString();
                        }
                        var parsed = Labels.ApplyErrors(response.FormErrors);
                        if (parsed != null) ParseErrors(parsed);
                    }
                    else if (response.CreditUrls != null &&
                        response.CreditUrls.Any(kvp => !string.IsNullOrEmpty(kvp.Value)))
                    {
                        // Used only when at least one credit URL is non-empty. Reading the
                        // template throws if it cannot be read, and that exception is logged by
                        // the catch below.
                        html = BuildReportFromCreditUrls(response);
                    }
                    else if (response.IsRouteOne)
                    {
                        // This fixed text is compared again below to decide between an alert and
                        // the report viewer.
                        html = "Route One Report Submitted Successfully.";
                    }

                    if (isSubmitted)
                    {
                        // Credit Score is only completed when a pull is made.
                        Logger.LogEvent(CreditAppLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, CreditAppLoggingInfo.AppTypes.FiveLiner, CreditAppLoggingInfo.EventTypes.Completed));
                    }

                    // A non-blank xml value overrides any html chosen above, including the link
                    // list or the confirmation text. When no xml comes back, the three scores are
                    // reset to 0.
                    if (!string.IsNullOrWhiteSpace(response.xml))
                    {
                        html = response.xml.Trim();
                    }
                    else
                    {
                        ScoreTransUnion = 0;
                        ScoreExperian = 0;
                        ScoreEquifax = 0;
                    }

                    if (!string.IsNullOrEmpty(html))
                    {
                        // The confirmation text is shown as an alert. Any other HTML is uploaded
                        // and opened by ShowReport.
                        if (html == "Route One Report Submitted Successfully.")
                        {
                            DisplayAlert("Credit Report", html);
                        }
                        else
                        {
                            await ShowReport(html);
                        }
                    }
                    else if (isSubmitted)
                    {
                        // Reached when the submission succeeded but produced no HTML at all, so
                        // the user still gets a confirmation.
                        DisplayAlert("Credit Report", "Report Submitted Successfully.");                        
                    }

                }
                else
                {
                    // A null response means the request produced nothing to inspect, so only a
                    // general retry message is shown.
                    await CoreMethods.DisplayAlert("Credit Service Failure", "There was a problem contacting provider. Please try again.", "OK");
                }
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SaveReportClicked)),
                    string.Format(ExceptionMessages.GenericExceptionFormat, "generate the credit report")));
            }
            finally
            {
                // Runs even after an exception, so the submit button never stays in its waiting
                // colours.
                WaitingForServer = false;
            }
        }

        /// <summary>
        /// Base64-encodes the report HTML and posts it as an attachment to get a file token. It
        /// then opens the tokenized URL with Launcher. Every failure along the way is thrown and
        /// logged, and the step is not marked complete.
        /// </summary>
        private async Task ShowReport(string html)
        {
            string errMessage = string.Format(ExceptionMessages.GenericExceptionFormat, "generate the report url");
            try
            {
                // Clears any field-error captions left from earlier attempts before the report is
                // shown.
                Labels.Clear();

                // The attachment needs base64 data. A failed conversion throws, so nothing is
                // uploaded.
                StringUtility.Base64ConversionResult conversionResult = StringUtility.ToBase64(html);

                if (!conversionResult.Success)
                {
                    throw new Exception("There was an unknown exception while trying to convert the report html to base64.");
                }

                Attachment attachment = new Attachment()
                {
                    FileName = "File.html",
                    Type = AttachmentType.HTML,
                    Data = conversionResult.Data
                };

                // The query asks the file endpoint for a token-bearing URL for the uploaded
                // attachment rather than the file contents.
                var queryParams = new FileQuery { Method = FileQuery.Methods.GetFileToken };
                var response =
                    await filesEndpoint.PostAsync<FileUrl, Attachment>(attachment, false, null, false, queryParams)
                        .ConfigureAwait(true);

                // A null response, Success not true, or a missing result all throw.
                if (response?.Success != true || response.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to generate the report url.");
                }
                // The server's friendly message is appended to the logged message before throwing,
                // so the logs show both texts.
                if (!string.IsNullOrEmpty(response.Result.FriendlyExceptionMessage))
                {
                    errMessage = errMessage + " " + response.Result.FriendlyExceptionMessage;
                    throw new Exception(response.Result.FriendlyExceptionMessage);
                }
                FileUrl result = response.Result;
                // An empty token throws, so a link that cannot authenticate is never opened.
                if (string.IsNullOrEmpty(result.Token))
                {
                    throw new Exception("Report url auth token is invalid.");
                }
                // The local name "File.html" is copied onto the result so that BuildUrl can
                // include it along with the token and the default base URL.
                result.FileName = attachment.FileName;

                await Launcher.OpenAsync(result.BuildUrl(ClientService.DefaultBaseUrl));

                // Set only after the launch succeeds, so a failure at any earlier step leaves the
                // journey step incomplete.
                IsStepCompleted = true;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ShowReport)), errMessage));
            }
        }

        /// <summary>
        /// Builds an HTML page of links from the response's CreditUrls by filling a bundled
        /// template. If the template cannot be read, it throws and SaveReportClicked logs the
        /// error.
        /// </summary>
        private string BuildReportFromCreditUrls(CreditReport creditReport)
        {
            var readResult = fileService.ReadAllText(Path.Combine(ServiceHelper.AppService.AssetsPath, "Credit/CreditUrlReport.html"));
            if (!readResult.Success)
            {
                throw new Exception("An unknown exception occurred while trying to get the report template.");
            }

            string urls = string.Empty;
            // Entries with empty values are skipped. For example, {"Report A": u, "Report B": ""}
            // yields a single list item linking u with the text "Report A".
            foreach (var kvp in creditReport.CreditUrls.Where(kvp => !string.IsNullOrEmpty(kvp.Value)))
            {
                urls += "<li><a href=\"" + kvp.Value + "\">" + kvp.Key + "</a></li>";
            }
            // The items replace the empty placeholder element in the template. If the template
            // lacks the placeholder, the page is returned without links.
            return readResult.Result.Replace("<creditUrls></creditUrls>", urls);
        }


        /// <summary>
        /// Counts a response as submitted when it exists and has no form errors and no general
        /// errors. Null error collections count as none.
        /// </summary>
        private bool IsSubmitted(CreditReport creditReport)
        {            
            if (creditReport == null)
                return false;

            if (creditReport.FormErrors?.Any() == true)
                return false;

            if (creditReport.GeneralErrors?.Any() == true)
                return false;
            return true;
        }

        /// <summary>
        /// Concatenating the five fields treats nulls as empty. Whitespace-only fields therefore
        /// count as no address: " " + null + "" gives " ", which is blank, so the result is false.
        /// </summary>
        private bool HasAnyAddressInfo(CreditRequestCustomer customer)
        {
            if (!string.IsNullOrWhiteSpace(customer.Street1 + customer.Street2 + customer.City + customer.State + customer.Zip))
                return true;
            return false;
        }

        /// <summary>
        /// Checks required fields locally before anything is sent, based on the selected inquiry
        /// type. The joint type checks both people. Missing fields are written onto the labels
        /// without clearing other captions, and the method returns false when any are missing.
        /// </summary>
        private bool PreValidateForm()
        {

            Dictionary<CreditReport.FIELD, string> labelErrors = new Dictionary<CreditReport.FIELD, string>();
            // The applicant checks run for the applicant and joint types. Before they run, only
            // the captions this method can flag are reset, so stale "Required" marks from an
            // earlier try disappear.
            if (SelectedInquiryType == APPLICANT_INQUIRY_TYPE || SelectedInquiryType == JOINT_INQUIRY_TYPE)
            {
                Labels.ClearApplicantPreValidation();
                PreValidateField(CreditReport.FIELD.ApplicantFirstName, Applicant.FirstName, ref labelErrors);
                PreValidateField(CreditReport.FIELD.ApplicantLastName, Applicant.LastName, ref labelErrors);
                PreValidateField(CreditReport.FIELD.ApplicantSSN, Applicant.SSN, ref labelErrors);

                // The address becomes required only once any part of it is entered. For example, a
                // zip alone makes Street1, City and State required. Street2 counts toward "any
                // part" but is never required.
                if (HasAnyAddressInfo(Applicant))
                {
                    PreValidateField(CreditReport.FIELD.ApplicantStreet1, Applicant.Street1, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.ApplicantCity, Applicant.City, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.ApplicantState, Applicant.State, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.ApplicantZip, Applicant.Zip, ref labelErrors);
                }
            }

            // The co-applicant checks run for the co-applicant and joint types and follow the same
            // rules as the applicant checks.
            if (SelectedInquiryType == COAPPLICANT_INQUIRY_TYPE || SelectedInquiryType == JOINT_INQUIRY_TYPE)
            {
                Labels.ClearCoApplicantPreValidation();
                PreValidateField(CreditReport.FIELD.CoApplicantFirstName, CoApplicant.FirstName, ref labelErrors);
                PreValidateField(CreditReport.FIELD.CoApplicantLastName, CoApplicant.LastName, ref labelErrors);
                PreValidateField(CreditReport.FIELD.CoApplicantSSN, CoApplicant.SSN, ref labelErrors);

                if (HasAnyAddressInfo(CoApplicant))
                {
                    PreValidateField(CreditReport.FIELD.CoApplicantStreet1, CoApplicant.Street1, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.CoApplicantCity, CoApplicant.City, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.CoApplicantState, CoApplicant.State, ref labelErrors);
                    PreValidateField(CreditReport.FIELD.CoApplicantZip, CoApplicant.Zip, ref labelErrors);
                }
            }

            // ApplyErrors is called with clear set to false, so captions for fields this method
            // does not check, such as birth date, keep whatever the last server response put
            // there.
            if (labelErrors.Count > 0)
            {
                Labels.ApplyErrors(labelErrors, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records the message for a blank field. Each field is checked at most once per
        /// PreValidateForm call, so Add never meets a duplicate key. Passing the dictionary by ref
        /// is not needed, because the method only adds to it.
        /// </summary>
        private void PreValidateField(CreditReport.FIELD field, string fieldValue, ref Dictionary<CreditReport.FIELD, string> labelErrors, string message = "Required")
        {
            if (string.IsNullOrWhiteSpace(fieldValue))
            {
                labelErrors.Add(field, message);
            }
        }

        /// <summary>
        /// Builds the bullet summary shown in ParsedErrors from the errors that FieldLabels did not
        /// place on a field.
        /// </summary>
        private void ParseErrors(Dictionary<CreditReport.FIELD, string> errors)
        {
            ParsedErrors = null;

            StringBuilder stringBuilder = new StringBuilder();

            // For the co-applicant type, any applicant field error replaces the whole list with
            // one fixed message.
            if (selectedInquiryType == COAPPLICANT_INQUIRY_TYPE && Labels.ApplicantHasErrors)
            {
                stringBuilder.Append("The following errors occured:\n");
                stringBuilder.Append("Applicant Missing Required Information.");
                ParsedErrors = stringBuilder.ToString();
                return;
            }

            // A null or empty dictionary leaves ParsedErrors null, so no summary appears.
            if (errors == null || errors.Count == 0)
            {
                return;
            }

            stringBuilder.Append("The following errors occured:\n");

            // Each entry becomes a newline, a tab and a bullet, then the key and the message. For
            // example, {RequestEquifax: "Required"} yields "The following errors occured:\n\n\t•
            // EQ Required".
            foreach (var error in errors)
            {
                stringBuilder.Append("\n\t• ");
                string key = error.Key.ToString();
                // The agency, inquiry-type and unexpected-response keys get short display names.
                // Any other key falls back to its enum name.
                switch (error.Key)
                {
                    case CreditReport.FIELD.RequestRedFlag:
                        key = "Red Flag";
                        break;
                    case CreditReport.FIELD.RequestOFAC:
                        key = "OFAC";
                        break;
                    case CreditReport.FIELD.RequestEquifax:
                        key = "EQ";
                        break;
                    case CreditReport.FIELD.RequestExperian:
                        key = "EX";
                        break;
                    case CreditReport.FIELD.RequestTransUnion:
                        key = "TU";
                        break;
                    case CreditReport.FIELD.InquiryType:
                        key = "Inquiry Type";
                        break;
                    case CreditReport.FIELD.UnexpectedQueryResponse:
                        key = "Unexpected Query Response";
                        break;
                }
                stringBuilder.Append(key + " ");
                stringBuilder.Append(error.Value);
            }
            ParsedErrors = stringBuilder.ToString();
        }
        #endregion

        #region FieldLabels

        /// <summary>
        /// Holds a caption string and a colour for every applicant, co-applicant and form-level
        /// input. Captions start as plain labels, and ApplyErrors adds " [message]" to a caption
        /// and turns its colour red. The HasErrors flags record which group was marked.
        /// </summary>
        public class FieldLabels : LightViewModel
        {
            #region Public properties

            /// <summary>
            /// Set by ApplyErrors. ClearApplicant resets both person flags, ClearCoApplicant resets
            /// neither, and no shown method resets FormHasErrors.
            /// </summary>
            public bool ApplicantHasErrors { get; private set; }

            public bool CoApplicantHasErrors { get; private set; }

            public bool FormHasErrors { get; private set; }

            /// <summary>
            /// Every caption and colour pair follows this shape. Bindings use the caption text as
            /// the field's label and the colour as its text colour.
            /// </summary>
            private string applicantFirst;
            public string ApplicantFirst
            {
                get
                {
                    return applicantFirst;
                }
                set
                {
                    applicantFirst = value;
                    RaisePropertyChanged("ApplicantFirst");
                }
            }

            private Color applicantFirstColor;
            public Color ApplicantFirstColor
            {
                get
                {
                    return applicantFirstColor;
                }
                set
                {
                    applicantFirstColor = value;
                    RaisePropertyChanged("ApplicantFirstColor");
                }
            }


            private string applicantMiddle;
            public string ApplicantMiddle
            {
                get
                {
                    return applicantMiddle;
                }
                set
                {
                    applicantMiddle = value;
                    RaisePropertyChanged("ApplicantMiddle");
                }
            }

            private Color applicantMiddleColor;
            public Color ApplicantMiddleColor
            {
                get
                {
                    return applicantMiddleColor;
                }
                set
                {
                    applicantMiddleColor = value;
                    RaisePropertyChanged("ApplicantMiddleColor");
                }
            }


            private string applicantLast;
            public string ApplicantLast
            {
                get
                {
                    return applicantLast;
                }
                set
                {
                    applicantLast = value;
                    RaisePropertyChanged("ApplicantLast");
                }
            }

            private Color applicantLastColor;
            public Color ApplicantLastColor
            {
                get
                {
                    return applicantLastColor;
                }
                set
                {
                    applicantLastColor = value;
                    RaisePropertyChanged("ApplicantLastColor");
                }
            }

            private string applicantStreet1;
            public string ApplicantStreet1
            {
                get
                {
                    return applicantStreet1;
                }
                set
                {
                    applicantStreet1 = value;
                    RaisePropertyChanged("ApplicantStreet1");
                }
            }

            private Color applicantStreet1Color;
            public Color ApplicantStreet1Color
            {
                get
                {
                    return applicantStreet1Color;
                }
                set
                {
                    applicantStreet1Color = value;
                    RaisePropertyChanged("ApplicantStreet1Color");
                }
            }

            private string applicantStreet2;
            public string ApplicantStreet2
            {
                get
                {
                    return applicantStreet2;
                }
                set
                {
                    applicantStreet2 = value;
                    RaisePropertyChanged("ApplicantStreet2");
                }
            }

            private Color applicantStreet2Color;
            public Color ApplicantStreet2Color
            {
                get
                {
                    return applicantStreet2Color;
                }
                set
                {
                    applicantStreet2Color = value;
                    RaisePropertyChanged("ApplicantStreet2Color");
                }
            }

            private string applicantCity;
            public string ApplicantCity
            {
                get
                {
                    return applicantCity;
                }
                set
                {
                    applicantCity = value;
                    RaisePropertyChanged("ApplicantCity");
                }
            }

            private Color applicantCityColor;
            public Color ApplicantCityColor
            {
                get
                {
                    return applicantCityColor;
                }
                set
                {
                    applicantCityColor = value;
                    RaisePropertyChanged("ApplicantCityColor");
                }
            }

            private string applicantState;
            public string ApplicantState
            {
                get
                {
                    return applicantState;
                }
                set
                {
                    applicantState = value;
                    RaisePropertyChanged("ApplicantState");
                }
            }

            private Color applicantStateColor;
            public Color ApplicantStateColor
            {
                get
                {
                    return applicantStateColor;
                }
                set
                {
                    applicantStateColor = value;
                    RaisePropertyChanged("ApplicantStateColor");
                }
            }

            private string applicantZip;
            public string ApplicantZip
            {
                get
                {
                    return applicantZip;
                }
                set
                {
                    applicantZip = value;
                    RaisePropertyChanged("ApplicantZip");
                }
            }

            private Color applicantZipColor;
            public Color ApplicantZipColor
            {
                get
                {
                    return applicantZipColor;
                }
                set
                {
                    applicantZipColor = value;
                    RaisePropertyChanged("ApplicantZipColor");
                }
            }

            private string applicantDOB;
            public string ApplicantDOB
            {
                get
                {
                    return applicantDOB;
                }
                set
                {
                    applicantDOB = value;
                    RaisePropertyChanged("ApplicantDOB");
                }
            }

            private Color applicantDOBColor;
            public Color ApplicantDOBColor
            {
                get
                {
                    return applicantDOBColor;
                }
                set
                {
                    applicantDOBColor = value;
                    RaisePropertyChanged("ApplicantDOBColor");
                }
            }

            private string applicantSSN;
            public string ApplicantSSN
            {
                get
                {
                    return applicantSSN;
                }
                set
                {
                    applicantSSN = value;
                    RaisePropertyChanged("ApplicantSSN");
                }
            }

            private Color applicantSSNColor;
            public Color ApplicantSSNColor
            {
                get
                {
                    return applicantSSNColor;
                }
                set
                {
                    applicantSSNColor = value;
                    RaisePropertyChanged("ApplicantSSNColor");
                }
            }

            private string applicantDLN;
            public string ApplicantDLN
            {
                get
                {
                    return applicantDLN;
                }
                set
                {
                    applicantDLN = value;
                    RaisePropertyChanged("ApplicantDLN");
                }
            }

            private Color applicantDLNColor;
            public Color ApplicantDLNColor
            {
                get
                {
                    return applicantDLNColor;
                }
                set
                {
                    applicantDLNColor = value;
                    RaisePropertyChanged("ApplicantDLNColor");
                }
            }

            private string applicantDLState;
            public string ApplicantDLState
            {
                get
                {
                    return applicantDLState;
                }
                set
                {
                    applicantDLState = value;
                    RaisePropertyChanged("ApplicantDLState");
                }
            }

            private Color applicantDLStateColor;
            public Color ApplicantDLStateColor
            {
                get
                {
                    return applicantDLStateColor;
                }
                set
                {
                    applicantDLStateColor = value;
                    RaisePropertyChanged("ApplicantDLStateColor");
                }
            }

            private string applicantEmail;
            public string ApplicantEmail
            {
                get
                {
                    return applicantEmail;
                }
                set
                {
                    applicantEmail = value;
                    RaisePropertyChanged("ApplicantEmail");
                }
            }

            private Color applicantEmailColor;
            public Color ApplicantEmailColor
            {
                get
                {
                    return applicantEmailColor;
                }
                set
                {
                    applicantEmailColor = value;
                    RaisePropertyChanged("ApplicantEmailColor");
                }
            }

            private string applicantPhone;
            public string ApplicantPhone
            {
                get
                {
                    return applicantPhone;
                }
                set
                {
                    applicantPhone = value;
                    RaisePropertyChanged("ApplicantPhone");
                }
            }

            private Color applicantPhoneColor;
            public Color ApplicantPhoneColor
            {
                get
                {
                    return applicantPhoneColor;
                }
                set
                {
                    applicantPhoneColor = value;
                    RaisePropertyChanged("ApplicantPhoneColor");
                }
            }

            private string coApplicantFirst;
            public string CoApplicantFirst
            {
                get
                {
                    return coApplicantFirst;
                }
                set
                {
                    coApplicantFirst = value;
                    RaisePropertyChanged("CoApplicantFirst");
                }
            }

            private Color coApplicantFirstColor;
            public Color CoApplicantFirstColor
            {
                get
                {
                    return coApplicantFirstColor;
                }
                set
                {
                    coApplicantFirstColor = value;
                    RaisePropertyChanged("CoApplicantFirstColor");
                }
            }

            private string coApplicantMiddle;
            public string CoApplicantMiddle
            {
                get
                {
                    return coApplicantMiddle;
                }
                set
                {
                    coApplicantMiddle = value;
                    RaisePropertyChanged("CoApplicantMiddle");
                }
            }

            private Color coApplicantMiddleColor;
            public Color CoApplicantMiddleColor
            {
                get
                {
                    return coApplicantMiddleColor;
                }
                set
                {
                    coApplicantMiddleColor = value;
                    RaisePropertyChanged("CoApplicantMiddleColor");
                }
            }

            private string coApplicantLast;
            public string CoApplicantLast
            {
                get
                {
                    return coApplicantLast;
                }
                set
                {
                    coApplicantLast = value;
                    RaisePropertyChanged("CoApplicantLast");
                }
            }

            private Color coApplicantLastColor;
            public Color CoApplicantLastColor
            {
                get
                {
                    return coApplicantLastColor;
                }
                set
                {
                    coApplicantLastColor = value;
                    RaisePropertyChanged("CoApplicantLastColor");
                }
            }

            private string coApplicantStreet1;
            public string CoApplicantStreet1
            {
                get
                {
                    return coApplicantStreet1;
                }
                set
                {
                    coApplicantStreet1 = value;
                    RaisePropertyChanged("CoApplicantStreet1");
                }
            }

            private Color coApplicantStreet1Color;
            public Color CoApplicantStreet1Color
            {
                get
                {
                    return coApplicantStreet1Color;
                }
                set
                {
                    coApplicantStreet1Color = value;
                    RaisePropertyChanged("CoApplicantStreet1Color");
                }
            }

            private string coApplicantStreet2;
            public string CoApplicantStreet2
            {
                get
                {
                    return coApplicantStreet2;
                }
                set
                {
                    coApplicantStreet2 = value;
                    RaisePropertyChanged("CoApplicantStreet2");
                }
            }

            private Color coApplicantStreet2Color;
            public Color CoApplicantStreet2Color
            {
                get
                {
                    return coApplicantStreet2Color;
                }
                set
                {
                    coApplicantStreet2Color = value;
                    RaisePropertyChanged("CoApplicantStreet2Color");
                }
            }

            private string coApplicantCity;
            public string CoApplicantCity
            {
                get
                {
                    return coApplicantCity;
                }
                set
                {
                    coApplicantCity = value;
                    RaisePropertyChanged("CoApplicantCity");
                }
            }

            private Color coApplicantCityColor;
            public Color CoApplicantCityColor
            {
                get
                {
                    return coApplicantCityColor;
                }
                set
                {
                    coApplicantCityColor = value;
                    RaisePropertyChanged("CoApplicantCityColor");
                }
            }

            private string coApplicantState;
            public string CoApplicantState
            {
                get
                {
                    return coApplicantState;
                }
                set
                {
                    coApplicantState = value;
                    RaisePropertyChanged("CoApplicantState");
                }
            }

            private Color coApplicantStateColor;
            public Color CoApplicantStateColor
            {
                get
                {
                    return coApplicantStateColor;
                }
                set
                {
                    coApplicantStateColor = value;
                    RaisePropertyChanged("CoApplicantStateColor");
                }
            }

            private string coApplicantZip;
            public string CoApplicantZip
            {
                get
                {
                    return coApplicantZip;
                }
                set
                {
                    coApplicantZip = value;
                    RaisePropertyChanged("CoApplicantZip");
                }
            }

            private Color coApplicantZipColor;
            public Color CoApplicantZipColor
            {
                get
                {
                    return coApplicantZipColor;
                }
                set
                {
                    coApplicantZipColor = value;
                    RaisePropertyChanged("CoApplicantZipColor");
                }
            }

            private string coApplicantDOB;
            public string CoApplicantDOB
            {
                get
                {
                    return coApplicantDOB;
                }
                set
                {
                    coApplicantDOB = value;
                    RaisePropertyChanged("CoApplicantDOB");
                }
            }

            private Color coApplicantDOBColor;
            public Color CoApplicantDOBColor
            {
                get
                {
                    return coApplicantDOBColor;
                }
                set
                {
                    coApplicantDOBColor = value;
                    RaisePropertyChanged("CoApplicantDOBColor");
                }
            }

            private string coApplicantSSN;
            public string CoApplicantSSN
            {
                get
                {
                    return coApplicantSSN;
                }
                set
                {
                    coApplicantSSN = value;
                    RaisePropertyChanged("CoApplicantSSN");
                }
            }

            private Color coApplicantSSNColor;
            public Color CoApplicantSSNColor
            {
                get
                {
                    return coApplicantSSNColor;
                }
                set
                {
                    coApplicantSSNColor = value;
                    RaisePropertyChanged("CoApplicantSSNColor");
                }
            }

            private string coApplicantDLN;
            public string CoApplicantDLN
            {
                get
                {
                    return coApplicantDLN;
                }
                set
                {
                    coApplicantDLN = value;
                    RaisePropertyChanged("CoApplicantDLN");
                }
            }

            private Color coApplicantDLNColor;
            public Color CoApplicantDLNColor
            {
                get
                {
                    return coApplicantDLNColor;
                }
                set
                {
                    coApplicantDLNColor = value;
                    RaisePropertyChanged("CoApplicantDLNColor");
                }
            }

            private string coApplicantDLState;
            public string CoApplicantDLState
            {
                get
                {
                    return coApplicantDLState;
                }
                set
                {
                    coApplicantDLState = value;
                    RaisePropertyChanged("CoApplicantDLState");
                }
            }

            private Color coApplicantDLStateColor;
            public Color CoApplicantDLStateColor
            {
                get
                {
                    return coApplicantDLStateColor;
                }
                set
                {
                    coApplicantDLStateColor = value;
                    RaisePropertyChanged("CoApplicantDLStateColor");
                }
            }

            private string coApplicantEmail;
            public string CoApplicantEmail
            {
                get
                {
                    return coApplicantEmail;
                }
                set
                {
                    coApplicantEmail = value;
                    RaisePropertyChanged("CoApplicantEmail");
                }
            }

            private Color coApplicantEmailColor;
            public Color CoApplicantEmailColor
            {
                get
                {
                    return coApplicantEmailColor;
                }
                set
                {
                    coApplicantEmailColor = value;
                    RaisePropertyChanged("CoApplicantEmailColor");
                }
            }

            private string coApplicantPhone;
            public string CoApplicantPhone
            {
                get
                {
                    return coApplicantPhone;
                }
                set
                {
                    coApplicantPhone = value;
                    RaisePropertyChanged("CoApplicantPhone");
                }
            }

            private Color coApplicantPhoneColor;
            public Color CoApplicantPhoneColor
            {
                get
                {
                    return coApplicantPhoneColor;
                }
                set
                {
                    coApplicantPhoneColor = value;
                    RaisePropertyChanged("CoApplicantPhoneColor");
                }
            }

            private string equifax;
            public string Equifax
            {
                get
                {
                    return equifax;
                }
                set
                {
                    equifax = value;
                    RaisePropertyChanged("Equifax");
                }
            }

            private Color equifaxColor;
            public Color EquifaxColor
            {
                get
                {
                    return equifaxColor;
                }
                set
                {
                    equifaxColor = value;
                    RaisePropertyChanged("EquifaxColor");
                }
            }

            private string experian;
            public string Experian
            {
                get
                {
                    return experian;
                }
                set
                {
                    experian = value;
                    RaisePropertyChanged("Experian");
                }
            }

            private Color experianColor;
            public Color ExperianColor
            {
                get
                {
                    return experianColor;
                }
                set
                {
                    experianColor = value;
                    RaisePropertyChanged("ExperianColor");
                }
            }

            private string transUnion;
            public string TransUnion
            {
                get
                {
                    return transUnion;
                }
                set
                {
                    transUnion = value;
                    RaisePropertyChanged("TransUnion");
                }
            }

            private Color transUnionColor;
            public Color TransUnionColor
            {
                get
                {
                    return transUnionColor;
                }
                set
                {
                    transUnionColor = value;
                    RaisePropertyChanged("TransUnionColor");
                }
            }

            private string ofac;
            public string OFAC
            {
                get
                {
                    return ofac;
                }
                set
                {
                    ofac = value;
                    RaisePropertyChanged("OFAC");
                }
            }

            private Color ofacColor;
            public Color OFACColor
            {
                get
                {
                    return ofacColor;
                }
                set
                {
                    ofacColor = value;
                    RaisePropertyChanged("OFACColor");
                }
            }

            private string redFlag;
            public string RedFlag
            {
                get
                {
                    return redFlag;
                }
                set
                {
                    redFlag = value;
                    RaisePropertyChanged("RedFlag");
                }
            }

            private Color redFlagColor;
            public Color RedFlagColor
            {
                get
                {
                    return redFlagColor;
                }
                set
                {
                    redFlagColor = value;
                    RaisePropertyChanged("RedFlagColor");
                }
            }

            private string inquiry;
            public string Inquiry
            {
                get
                {
                    return inquiry;
                }
                set
                {
                    inquiry = value;
                    RaisePropertyChanged("Inquiry");
                }
            }

            private Color inquiryColor;
            public Color InquiryColor
            {
                get
                {
                    return inquiryColor;
                }
                set
                {
                    inquiryColor = value;
                    RaisePropertyChanged("InquiryColor");
                }
            }
            #endregion

            #region Constructor

            /// <summary>
            /// Clear runs in the constructor so that every caption and colour starts with its
            /// default instead of null.
            /// </summary>
            public FieldLabels()
            {
                Clear();
            }

            #endregion

            /// <summary>
            /// Marks each recognised field caption with its message and returns the messages that
            /// were not placed on a caption. A new instance starts with clean captions when clear
            /// is true. With clear set to false, messages add to the current captions.
            /// </summary>
            public Dictionary<CreditReport.FIELD, string> ApplyErrors(Dictionary<CreditReport.FIELD, string> messages, bool clear = true)
            {
                if (clear)
                {
                    Clear();
                }

                // The copy lets entries be removed during the loop over the original dictionary.
                // Removing from the dictionary being iterated would throw.
                Dictionary<CreditReport.FIELD, string> unappliedMessages = new Dictionary<CreditReport.FIELD, string>(messages);

                // Each message is tested against the applicant chain, then separately against the
                // co-applicant chain, so one key can match at most one field across both.
                foreach (var message in messages)
                {
                    if (message.Key == CreditReport.FIELD.ApplicantFirstName)
                    {
                        // The message is appended, so for example a caption of "First" becomes
                        // "First [Required]". Applying the same error again without clearing gives
                        // "First [Required] [Required]".
                        ApplicantFirst += " [" + message.Value + "]";
                        ApplicantFirstColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantLastName)
                    {
                        ApplicantLast += " [" + message.Value + "]";
                        ApplicantLastColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantMiddleName)
                    {
                        ApplicantMiddle += " [" + message.Value + "]";
                        ApplicantMiddleColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantStreet1)
                    {
                        ApplicantStreet1 += " [" + message.Value + "]";
                        ApplicantStreet1Color = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantStreet2)
                    {
                        ApplicantStreet2 += " [" + message.Value + "]";
                        ApplicantStreet2Color = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantCity)
                    {
                        ApplicantCity += " [" + message.Value + "]";
                        ApplicantCityColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantState)
                    {
                        ApplicantState += " [" + message.Value + "]";
                        ApplicantStateColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantZip)
                    {
                        ApplicantZip += " [" + message.Value + "]";
                        ApplicantZipColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantBirthday)
                    {
                        ApplicantDOB += " [" + message.Value + "]";
                        ApplicantDOBColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantSSN)
                    {
                        ApplicantSSN += " [" + message.Value + "]";
                        ApplicantSSNColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantDLN)
                    {
                        ApplicantDLN += " [" + message.Value + "]";
                        ApplicantDLNColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantDLState)
                    {
                        ApplicantDLState += " [" + message.Value + "]";
                        ApplicantDLStateColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantEmail)
                    {
                        ApplicantEmail += " [" + message.Value + "]";
                        ApplicantEmailColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.ApplicantPhone)
                    {
                        ApplicantPhone += " [" + message.Value + "]";
                        ApplicantPhoneColor = Color.Red;
                        ApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }

                    // The agency and inquiry-type keys at the end of this chain only turn their
                    // captions red and set FormHasErrors. They are not removed from
                    // unappliedMessages, so ParseErrors still lists them in the summary.
                    if (message.Key == CreditReport.FIELD.CoApplicantFirstName)
                    {
                        CoApplicantFirst += " [" + message.Value + "]";
                        CoApplicantFirstColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantLastName)
                    {
                        CoApplicantLast += " [" + message.Value + "]";
                        CoApplicantLastColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantMiddleName)
                    {
                        CoApplicantMiddle += " [" + message.Value + "]";
                        CoApplicantMiddleColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantStreet1)
                    {
                        CoApplicantStreet1 += " [" + message.Value + "]";
                        CoApplicantStreet1Color = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantStreet2)
                    {
                        CoApplicantStreet2 += " [" + message.Value + "]";
                        CoApplicantStreet2Color = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantCity)
                    {
                        CoApplicantCity += " [" + message.Value + "]";
                        CoApplicantCityColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantState)
                    {
                        CoApplicantState += " [" + message.Value + "]";
                        CoApplicantStateColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantZip)
                    {
                        CoApplicantZip += " [" + message.Value + "]";
                        CoApplicantZipColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantBirthday)
                    {
                        CoApplicantDOB += " [" + message.Value + "]";
                        CoApplicantDOBColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantSSN)
                    {
                        CoApplicantSSN += " [" + message.Value + "]";
                        CoApplicantSSNColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantDLN)
                    {
                        CoApplicantDLN += " [" + message.Value + "]";
                        CoApplicantDLNColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantDLState)
                    {
                        CoApplicantDLState += " [" + message.Value + "]";
                        CoApplicantDLStateColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantEmail)
                    {
                        CoApplicantEmail += " [" + message.Value + "]";
                        CoApplicantEmailColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.CoApplicantPhone)
                    {
                        CoApplicantPhone += " [" + message.Value + "]";
                        CoApplicantPhoneColor = Color.Red;
                        CoApplicantHasErrors = true;
                        unappliedMessages.Remove(message.Key);
                    }
                    else if (message.Key == CreditReport.FIELD.RequestEquifax)
                    {
                        EquifaxColor = Color.Red;
                        FormHasErrors = true;
                    }
                    else if (message.Key == CreditReport.FIELD.RequestExperian)
                    {
                        ExperianColor = Color.Red;
                        FormHasErrors = true;
                    }
                    else if (message.Key == CreditReport.FIELD.RequestTransUnion)
                    {
                        TransUnionColor = Color.Red;
                        FormHasErrors = true;
                    }
                    else if (message.Key == CreditReport.FIELD.RequestOFAC)
                    {
                        OFACColor = Color.Red;
                        FormHasErrors = true;
                    }
                    else if (message.Key == CreditReport.FIELD.RequestRedFlag)
                    {
                        RedFlagColor = Color.Red;
                        FormHasErrors = true;
                    }
                    else if (message.Key == CreditReport.FIELD.InquiryType)
                    {
                        InquiryColor = Color.Red;
                        FormHasErrors = true;
                    }
                }

                // Holds agency and inquiry-type messages plus any key neither chain recognised,
                // such as UnexpectedQueryResponse.
                return unappliedMessages;
            }

            /// <summary>
            /// Resets every caption group. Every caption gets its default label, every colour is
            /// set to black, and both person error flags are reset.
            /// </summary>
            public void Clear()
            {
                ClearApplicant();
                ClearCoApplicant();
                ClearForm();
            }

            /// <summary>
            /// Restores all applicant captions to their plain labels in black. It also resets
            /// CoApplicantHasErrors, so Clear ends with both person flags false.
            /// </summary>
            public void ClearApplicant()
            {
                ApplicantHasErrors = false;
                CoApplicantHasErrors = false;

                ApplicantFirst = "First";
                ApplicantFirstColor = Color.Black;

                ApplicantMiddle = "Middle";
                ApplicantMiddleColor = Color.Black;

                ApplicantLast = "Last";
                ApplicantLastColor = Color.Black;

                ApplicantStreet1 = "Address Line 1";
                ApplicantStreet1Color = Color.Black;

                ApplicantStreet2 = "Address Line 2";
                ApplicantStreet2Color = Color.Black;

                ApplicantCity = "City";
                ApplicantCityColor = Color.Black;

                ApplicantState = "State";
                ApplicantStateColor = Color.Black;

                ApplicantZip = "Zip";
                ApplicantZipColor = Color.Black;

                ApplicantDOB = "Birthdate";
                ApplicantDOBColor = Color.Black;

                ApplicantSSN = "SSN";
                ApplicantSSNColor = Color.Black;

                ApplicantDLN = "Driver License #";
                ApplicantDLNColor = Color.Black;

                ApplicantDLState = "DL State";
                ApplicantDLStateColor = Color.Black;

                ApplicantEmail = "Email";
                ApplicantEmailColor = Color.Black;

                ApplicantPhone = "Phone";
                ApplicantPhoneColor = Color.Black;
            }

            /// <summary>
            /// Restores all co-applicant captions to their plain labels in black but leaves the
            /// error flags alone.
            /// </summary>
            public void ClearCoApplicant()
            {
                CoApplicantFirst = "First";
                CoApplicantFirstColor = Color.Black;

                CoApplicantMiddle = "Middle";
                CoApplicantMiddleColor = Color.Black;

                CoApplicantLast = "Last";
                CoApplicantLastColor = Color.Black;

                CoApplicantStreet1 = "Address Line 1";
                CoApplicantStreet1Color = Color.Black;

                CoApplicantStreet2 = "Address Line 2";
                CoApplicantStreet2Color = Color.Black;

                CoApplicantCity = "City";
                CoApplicantCityColor = Color.Black;

                CoApplicantState = "State";
                CoApplicantStateColor = Color.Black;

                CoApplicantZip = "Zip";
                CoApplicantZipColor = Color.Black;

                CoApplicantDOB = "Birthdate";
                CoApplicantDOBColor = Color.Black;

                CoApplicantSSN = "SSN";
                CoApplicantSSNColor = Color.Black;

                CoApplicantDLN = "Driver License #";
                CoApplicantDLNColor = Color.Black;

                CoApplicantDLState = "DL State";
                CoApplicantDLStateColor = Color.Black;

                CoApplicantEmail = "Email";
                CoApplicantEmailColor = Color.Black;

                CoApplicantPhone = "Phone";
                CoApplicantPhoneColor = Color.Black;
            }

            /// <summary>
            /// Resets only the captions that PreValidateForm can flag: first and last name, SSN and
            /// the address lines. Middle name, birth date, licence and contact captions keep their
            /// current text and colour.
            /// </summary>
            public void ClearApplicantPreValidation()
            {
                ApplicantFirst = "First";
                ApplicantFirstColor = Color.Black;

                ApplicantLast = "Last";
                ApplicantLastColor = Color.Black;

                ApplicantStreet1 = "Address Line 1";
                ApplicantStreet1Color = Color.Black;

                ApplicantStreet2 = "Address Line 2";
                ApplicantStreet2Color = Color.Black;

                ApplicantCity = "City";
                ApplicantCityColor = Color.Black;

                ApplicantState = "State";
                ApplicantStateColor = Color.Black;

                ApplicantZip = "Zip";
                ApplicantZipColor = Color.Black;

                ApplicantSSN = "SSN";
                ApplicantSSNColor = Color.Black;

            }

            /// <summary>
            /// The co-applicant counterpart of the applicant pre-validation reset, limited to the
            /// same set of fields.
            /// </summary>
            public void ClearCoApplicantPreValidation()
            {
                CoApplicantFirst = "First";
                CoApplicantFirstColor = Color.Black;

                CoApplicantLast = "Last";
                CoApplicantLastColor = Color.Black;

                CoApplicantStreet1 = "Address Line 1";
                CoApplicantStreet1Color = Color.Black;

                CoApplicantStreet2 = "Address Line 2";
                CoApplicantStreet2Color = Color.Black;

                CoApplicantCity = "City";
                CoApplicantCityColor = Color.Black;

                CoApplicantState = "State";
                CoApplicantStateColor = Color.Black;

                CoApplicantZip = "Zip";
                CoApplicantZipColor = Color.Black;

                CoApplicantSSN = "SSN";
                CoApplicantSSNColor = Color.Black;
            }

            /// <summary>
            /// Resets the agency and inquiry-type captions to their labels in black. FormHasErrors
            /// is left as it is.
            /// </summary>
            public void ClearForm()
            {
                Equifax = "EQ";
                EquifaxColor = Color.Black;

                Experian = "EX";
                ExperianColor = Color.Black;

                TransUnion = "TU";
                TransUnionColor = Color.Black;

                OFAC = "OFAC";
                OFACColor = Color.Black;

                RedFlag = "Red Flag";
                RedFlagColor = Color.Black;

                Inquiry = "Inquiry Type";
                InquiryColor = Color.Black;
            }
        }

        #endregion
    }
}
