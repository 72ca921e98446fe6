/*
 * Drives a multi-step trade-in evaluation inside a customer journey: a list of the opportunity's
 * trade-ins, a vehicle-info form, a damage canvas per vehicle angle, and a summary with book
 * valuations. Every step reads and mutates Opportunity.TradeIn, the trade-in being worked on.
 * InitializeData stores the page context and calls LoadData, which refreshes the trade-in from the
 * server and fills the cascading year, make, model, trim and color pickers. The loadingVehicle
 * flag lets those picker setters build their queries without clearing each other while data is
 * filled in. ContinueButtonClicked and BackButtonOverrideClicked move TradeInCurrentStep, and
 * SubmitTradeIn saves through the trade-in, appraisal and opportunity endpoints.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// The journey step is reported as TradeEvaluation, and the logging hooks expose the current
    /// customer and opportunity. Commands are bound in the constructor and released in Dispose.
    /// </summary>
    public class TradeEvaluationPageModel : CustomerJourneyStepPageModel
    {
        /// <summary>
        /// Passed as the id to applicationSettingEndpoint in GetApplicationSettings. That setting's
        /// Value, converted to bool, hides the estimated book values when true.
        /// </summary>
        private const int HIDE_BOOK_VALUE_SETTING = 4736;

        private ALNOVIACustomer customer;
        /// <summary>
        /// opportunityLastSaved holds a Clone of the opportunity. SubmitTradeIn takes it before the
        /// first save and again after each successful save, and RemoveVehicleClicked takes it after
        /// a refresh. Dispose disposes it.
        /// </summary>
        private Opportunity opportunity, opportunityLastSaved;
        /// <summary>
        /// Holds the last VIN search result. ValidateVinNo overwrites its VIN with the text the
        /// user entered before passing it to VinExistsAlert.
        /// </summary>
        private VinSearch vinSearchResults;

        private TradeInStep tradeInCurrentStep;
        private TradeInOwnership tradeInCurrentOwnership;
        private string currentDamageAngle;
        private string selectedDamageAngleImage;
        /// <summary>
        /// Prefix for the damage-angle image file name built in CurrentDamageAngle. It is replaced
        /// by the trade-in's VehicleType whenever that is non-empty, and it is written back to the
        /// trade-in on save.
        /// </summary>
        private string currentVehicleType = "Sedan";

        private bool canEditAppraisalValues;
        private bool canPerformAppraisal;
        private bool allowChangeAppraisalOnPageOne;
        private bool tradeSaved;
        private string actualKnownCondition;
        /// <summary>
        /// Decides whether initialization ends on the trade-in list. It is true unless a
        /// TradeInMessage says otherwise, and it is forced back to true when a pre-selected
        /// trade-in cannot be found.
        /// </summary>
        private bool showVehicleList = true;

        private readonly string defaultContinueButtonText = "CONTINUE";
        private bool vehicleInfoVisible;
        private bool vehicleConditionVisible;
        private bool vehicleSummaryVisible;

        private bool step1Completed;
        private bool step2Completed;
        private bool step3Completed;

        private bool leasedSelected;
        private bool financedSelected;
        private bool ownedSelected;
        private bool fromAppraisal;
        private bool createWholesaleBuy;
        private bool editWholesaleBuy;
        /// <summary>
        /// Set when a brand-new vehicle is being added to a real opportunity, either from
        /// AddVehicleClicked or from choosing a new appraisal on a known VIN. After a successful
        /// save, CompleteTradeInInfoScreen logs an Add event and clears it. The back button and
        /// pulling a vehicle also clear it.
        /// </summary>
        private bool addCustomerTradePending = false;
        private TradeIn preSelectedTradeIn;


        private bool backButtonEnabled;
        private bool loadingDamages;
        private VehicleMakeQuery makePickerQuery;
        private IQuery modelPickerQuery;
        private IQuery trimPickerQuery;
        private string selectedYearString;
        private string selectedMakeString;
        private string selectedModelString;
        private VehicleValuation selectedCondition;
        /// <summary>
        /// Maps each make name to its id. BindVehicleMakes rebuilds it, and SelectedMakeString
        /// reads it to put the id into the model query.
        /// </summary>
        private Dictionary<String, int?> makeDictionary = new Dictionary<String, int?> { };
        private string continueButtonText;
        /// <summary>
        /// A 1-based position in DamageLocation. NextAngleClicked and PreviousAngleClicked wrap it,
        /// and UpdateCanvas filters damages by it.
        /// </summary>
        private int selectedAnglePosition;

        private SmartCollection<string> years;
        private SmartCollection<string> makes;
        private SmartCollection<string> models;
        private SmartCollection<VehicleTrim> trims;
        /// <summary>
        /// While true, the year, make, model, trim and query setters still raise changes and build
        /// the next query, but they skip reloading lists and clearing the selections below them.
        /// LoadVehicleInfo and HitVinExplosionEndpoint set it around their fills.
        /// </summary>
        private bool loadingVehicle;
        private SmartCollection<TradeInDamage> damages { get; set; }
        private SmartCollection<InteriorColor> interiorColors = new SmartCollection<InteriorColor>();
        private SmartCollection<ExteriorColor> exteriorColors = new SmartCollection<ExteriorColor>();

        private IEndpointService<Vehicle> vehicleEndpoint;
        private IEndpointService<VehicleYear> vehicleYearsEndpoint;
        private IEndpointService<VehicleMake> vehicleMakesEndpoint;
        private IEndpointService<VehicleModel> vehicleModelsEndpoint;
        private IEndpointService<VehicleTrim> vehicleTrimsEndpoint;
        private IEndpointService<VehicleManufactureData> vehicleManufactureEndpoint;
        private IEndpointService<VehiclePhoto> vehiclePhotoEndpoint;
        private IEndpointService<TradeIn> tradeinEndpoint;
        private IEndpointService<TradeInDamage> tradeinDamageEndpoint;
        private IEndpointService<VehicleValuation> tradeinBookValueEndpoint;
        private IEndpointService<VinSearch> vinSearchEndpoint;
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<Appraisal> appraisalEndpoint;
        private IEndpointService<ApplicationSetting> applicationSettingEndpoint;
        private decimal originalAcv;

        private ICommand backButtonClickedCommand;
        private ICommand cancelClickedCommand;
        private ICommand continueClickedCommand;
        private ICommand selectOwnedVehicleClicked;
        private ICommand loadDamagesCommand;
        private ICommand editDamageCommand;
        private ICommand deleteDamageCommand;
        private ICommand canvasTouchedCommand;

        private ICommand ownershipSelectedCommand;
        private ICommand nextAngleCommand;
        private ICommand previousAngleCommand;
        private ICommand vehicleTappedCommand;
        private ICommand yearChangedCommand;
        private ICommand makeChangedCommand;
        private ICommand modelChangedCommand;

        private ICommand addVehicleCommand;
        private ICommand editVehicleCommand;
        private ICommand removeVehicleCommand;
        private ICommand viewVehicleCommand;

        private decimal tradeInMileageValue;
        private string tradeInValueName;
        private decimal tradeInValue;

        private ICommand startVinScanCommand;
        private ICommand vinTextCompleted;

        private bool tradeVehicleListVisible;
        private bool estBookValueVisble;

        private bool loadingBookValues;
        /// <summary>
        /// Re-entrancy guard for the damage popups. A second canvas tap or pin click is ignored
        /// until the current PushPopUpPage call has completed.
        /// </summary>
        private bool disable;
        private bool payoffHidden{get;set;}
        private bool _isEditVehicle;
        /// <summary>
        /// Keeps the trade-in's VehicleOwnerId across LoadData, because GetOpportunityTradeIn can
        /// replace Opportunity.TradeIn with a server copy. It is also applied during SubmitTradeIn
        /// when the trade-in's own owner id is 0.
        /// </summary>
        private int ownerId = 0;


        private BaseVehicle.VehicleClass selectedVehicleClass;
        private List<BaseVehicle.VehicleClass> vehicleClasses = new List<BaseVehicle.VehicleClass> { };
        private IQuery vehicleManufactureQuery;
        private VehicleTrim selectedTrim;
        private InteriorColor selectedInteriorColor;
        private ExteriorColor selectedExteriorColor;
        private decimal totalAprsValue;

        protected override ALNOVIACustomer LoggingCustomer { get { return this.customer; } }

        /// <summary>
        /// Opportunity ids at or below Constants.Oppty.NoneType are reported to logging as no
        /// opportunity. For example, the opportunity built around a pulled wholesale vehicle
        /// carries the NoneType id and logs as null.
        /// </summary>
        protected override long? LoggingOpptyId { get { return (opportunity?.id > Constants.Oppty.NoneType) ? opportunity?.id : null; } }

        protected override Opportunity LoggingOppty { get { return (opportunity?.id > Constants.Oppty.NoneType) ? opportunity : null; } }

        protected override Constants.CustomerJourney.Steps Step { get { return Constants.CustomerJourney.Steps.TradeEvaluation; } }

        public ICommand BackButtonClickedCommand { get { return this.backButtonClickedCommand; } set { this.backButtonClickedCommand = value; RaisePropertyChanged(() => BackButtonClickedCommand); } }
        public ICommand CancelClickedCommand { get { return this.cancelClickedCommand; } set { this.cancelClickedCommand = value; RaisePropertyChanged(() => CancelClickedCommand); } }
        public ICommand ContinueClickedCommand { get { return this.continueClickedCommand; } set { this.continueClickedCommand = value; RaisePropertyChanged(() => ContinueClickedCommand); } }
        public ICommand SelectOwnedVehicleClicked { get { return this.selectOwnedVehicleClicked; } set { this.selectOwnedVehicleClicked = value; RaisePropertyChanged(() => SelectOwnedVehicleClicked); } }
        public ICommand LoadDamagesCommand { get { return this.loadDamagesCommand; } set { this.loadDamagesCommand = value; RaisePropertyChanged(() => LoadDamagesCommand); } }
        public ICommand EditDamageCommand { get { return this.editDamageCommand; } set { this.editDamageCommand = value; RaisePropertyChanged(() => EditDamageCommand); } }
        public ICommand DeleteDamageCommand { get { return this.deleteDamageCommand; } set { this.deleteDamageCommand = value; RaisePropertyChanged(() => DeleteDamageCommand); } }
        public ICommand CanvasTouchedCommand { get { return this.canvasTouchedCommand; } set { this.canvasTouchedCommand = value; RaisePropertyChanged(() => CanvasTouchedCommand); } }

        public ICommand OwnershipSelectedCommand { get { return this.ownershipSelectedCommand; } set { this.ownershipSelectedCommand = value; RaisePropertyChanged(() => OwnershipSelectedCommand); } }
        public ICommand NextAngleCommand { get { return this.nextAngleCommand; } set { this.nextAngleCommand = value; RaisePropertyChanged(() => NextAngleCommand); } }
        public ICommand PreviousAngleCommand { get { return this.previousAngleCommand; } set { this.previousAngleCommand = value; RaisePropertyChanged(() => PreviousAngleCommand); } }
        public ICommand VehicleTappedCommand { get { return this.vehicleTappedCommand; } set { this.vehicleTappedCommand = value; RaisePropertyChanged(() => VehicleTappedCommand); } }

        public ICommand YearChangedCommand { get { return this.yearChangedCommand; } set { this.yearChangedCommand = value; RaisePropertyChanged(() => YearChangedCommand); } }
        public ICommand MakeChangedCommand { get { return this.makeChangedCommand; } set { this.makeChangedCommand = value; RaisePropertyChanged(() => MakeChangedCommand); } }
        public ICommand ModelChangedCommand { get { return this.modelChangedCommand; } set { this.modelChangedCommand = value; RaisePropertyChanged(() => ModelChangedCommand); } }
        
        public ICommand AddVehicleCommand { get { return this.addVehicleCommand; } set { this.addVehicleCommand = value; RaisePropertyChanged(() => AddVehicleCommand); } }
        public ICommand EditVehicleCommand { get { return this.editVehicleCommand; } set { this.editVehicleCommand = value; RaisePropertyChanged(() => EditVehicleCommand); } }
        public ICommand RemoveVehicleCommand { get { return this.removeVehicleCommand; } set { this.removeVehicleCommand = value; RaisePropertyChanged(() => RemoveVehicleCommand); } }
        public ICommand ViewVehicleCommand { get { return this.viewVehicleCommand; } set { this.viewVehicleCommand = value; RaisePropertyChanged(() => ViewVehicleCommand); } }

        public ICommand StartVinScanCommand { get { return this.startVinScanCommand; } set { this.startVinScanCommand = value; RaisePropertyChanged(() => StartVinScanCommand); } }
        public ICommand VinTextCompleted { get { return this.vinTextCompleted; } set { this.vinTextCompleted = value; RaisePropertyChanged(() => VinTextCompleted); } }

        public ICommand AddPhotoClickedCommand { get; }

        public bool TradeSaved { get { return tradeSaved; } set { tradeSaved = value; RaisePropertyChanged(); } }
        public ALNOVIACustomer Customer { get { return customer; } set { customer = value; RaisePropertyChanged(); } }
        public Opportunity Opportunity { get { return opportunity; } set { opportunity = value; RaisePropertyChanged(); } }

        /// <summary>
        /// A loaded customer whose Id is 0 may always edit and appraise. Otherwise the flag set
        /// from the impersonated user's permission in the constructor decides.
        /// </summary>
        public bool CanEditAppraisalValues { get { return Customer != null && Customer.Id == 0 ? true : canEditAppraisalValues; } set { canEditAppraisalValues = value; RaisePropertyChanged(); } }
        public bool CanPerformAppraisal { get { return Customer != null && Customer.Id == 0 ? true : canPerformAppraisal; } set { canPerformAppraisal = value; RaisePropertyChanged(); } }

        private CustomerJourneyStep SaveTradeInStatus(int step, bool complete)
        {
            return null;
        }

        public bool AllowChangeAppraisalOnPageOne { get { return allowChangeAppraisalOnPageOne; } set { allowChangeAppraisalOnPageOne = value; RaisePropertyChanged(); } }
        public string ActualKnownCondition { get { return actualKnownCondition; } set { actualKnownCondition = value; RaisePropertyChanged(); } }

        public string CurrentVehicleType { get => currentVehicleType; set => currentVehicleType = value; }

        /// <summary>
        /// Callers move between steps with ++ and --, so this setter sees the adjacent enum value.
        /// Each step turns on its own section through the visibility setters, sets the back button,
        /// marks or clears step completion and sets the continue button text.
        /// </summary>
        public TradeInStep TradeInCurrentStep
        {
            get { return tradeInCurrentStep; }
            set
            {
                tradeInCurrentStep = value;
                if (value == TradeInStep.VehicleList)
                {
                    // Returning to the list forgets that the current trade-in was saved, so the
                    // next vehicle opened starts from an unsaved state.
                    TradeSaved = false; //Reset Save state
                    BackButtonEnabled = false;
                    TradeVehicleListVisible = true;
                }
                else if (value == TradeInStep.VehicleInfo)
                {
                    // Back is offered on the info step only when other trade-ins exist to return
                    // to. For a first trade-in there is no list to go back to.
                    if (Opportunity?.TradeIns?.Count > 0)
                    {
                        BackButtonEnabled = true;
                    }
                    else
                    {
                        BackButtonEnabled = false;
                    }

                    VehicleInfoVisible = true;

                    // Entering info invalidates the later steps, because vehicle details may
                    // change.
                    Step2Completed = false;
                    Step3Completed = false;
                    ContinueButtonText = defaultContinueButtonText;
                }
                else if (value == TradeInStep.VehicleCondition)
                {
                    BackButtonEnabled = true;
                    VehicleConditionVisible = true;
                    Step1Completed = true;
                    Step3Completed = false;
                    // The condition step starts as "NO DAMAGE". UpdateCanvas switches the text to
                    // "CONTINUE" as soon as Damages is non-empty.
                    ContinueButtonText = "NO DAMAGE";
                }
                else if (value == TradeInStep.VehicleSummary)
                {
                    BackButtonEnabled = true;
                    VehicleSummaryVisible = true;
                    Step1Completed = true;
                    Step2Completed = true;
                    ContinueButtonText = "FINISH";
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The getter upper-cases the angle name for display. The setter also derives the image:
        /// for vehicle type Sedan and angle name N the image is "Sedan-N.png", and on Android,
        /// where the dashes are removed, it becomes "SedanN.png".
        /// </summary>
        public string CurrentDamageAngle
        {
            get
            {
                return currentDamageAngle.ToUpper();
            }
            set
            {
                currentDamageAngle = value;
                // A vehicle type of "Car" is mapped to "Sedan" so the image name uses the Sedan
                // prefix.
                if (CurrentVehicleType == "Car")
                {
                    CurrentVehicleType = "Sedan";
                }

                var imageName = CurrentVehicleType + "-" + value.ToString() + ".png";
                if (Device.RuntimePlatform == Device.Android)
                {
                    imageName = imageName.Replace("-", System.String.Empty);
                }

                SelectedDamageAngleImage = imageName;
                RaisePropertyChanged();
            }
        }

        public string SelectedDamageAngleImage { get { return selectedDamageAngleImage; } set { selectedDamageAngleImage = value; RaisePropertyChanged(); } }

        private ObservableCollection<TradeInDamage> selectedAngleDamages { get; set; }

        /// <summary>
        /// Choosing a valuation copies its Value into TradeIn.BookValue and its ValueType into
        /// ThirdPartyAppraisalId immediately, not only on save. TradeInValue is also raised so
        /// bound totals refresh.
        /// </summary>
        public VehicleValuation SelectedCondition
        {
            get { return selectedCondition; }
            set
            {
                selectedCondition = value;

                if (selectedCondition != null && Opportunity != null && Opportunity.TradeIn != null)
                {
                    Opportunity.TradeIn.BookValue = selectedCondition.Value;
                    Opportunity.TradeIn.ThirdPartyAppraisalId = selectedCondition.ValueType;
                }

                RaisePropertyChanged();
                RaisePropertyChanged("TradeInValue");
            }
        }

        public bool PayoffHidden { get { return payoffHidden; } set { payoffHidden = value; RaisePropertyChanged(); } }
        /// <summary>
        /// Each branch sets one of the three Selected flags, and that flag's setter clears the
        /// other two. PayoffHidden is true only for Financed. Any value other than these three
        /// leaves the flags unchanged.
        /// </summary>
        public TradeInOwnership TradeInCurrentOwnership
        {
            get { return tradeInCurrentOwnership; }
            set
            {
                tradeInCurrentOwnership = value;
                if (value == TradeInOwnership.Financed)
                {
                    FinancedSelected = true;
                    PayoffHidden = true;
                }
                else if (value == TradeInOwnership.Leased)
                {
                    LeasedSelected = true;
                    PayoffHidden = false;
                    
                }
                else if (value == TradeInOwnership.Owned)
                {
                    OwnedSelected = true;
                    PayoffHidden = false;
                }
                RaisePropertyChanged();
            }
        }

        public bool NoTradeInsExist { get { return !TradeVehicleListVisible; } }
        /// <summary>
        /// The add-vehicle layout needs both the premium feature and the list being hidden.
        /// </summary>
        public bool AddVehicleLayoutVisible { get { return HasPremium && NoTradeInsExist; } }
        /// <summary>
        /// The four section flags behave as one choice. Setting one to true sets the other three to
        /// false. Setting a flag to false touches nothing else, which also stops the nested setters
        /// from recursing.
        /// </summary>
        public bool TradeVehicleListVisible
        {
            get { return tradeVehicleListVisible; }
            set
            {
                tradeVehicleListVisible = value;
                if (value)
                {
                    VehicleConditionVisible = false;
                    VehicleInfoVisible = false;
                    VehicleSummaryVisible = false;
                }
                RaisePropertyChanged("NoTradeInsExist");
                RaisePropertyChanged("AddVehicleLayoutVisible");
                RaisePropertyChanged();
            }
        }

        public bool VehicleInfoVisible
        {
            get { return vehicleInfoVisible; }
            set
            {
                vehicleInfoVisible = value;
                if (value)
                {
                    VehicleConditionVisible = false;
                    VehicleSummaryVisible = false;
                    TradeVehicleListVisible = false;
                }
                RaisePropertyChanged();
            }
        }

        public SmartCollection<TradeInDamage> Damages { get { return damages; } set { damages = value; RaisePropertyChanged(); } }
        
        public SmartCollection<VehicleValuation> VehicleValuations { get; set; }

        public ObservableCollection<TradeInDamage> SelectedAngleDamages
        {
            get { return selectedAngleDamages; }
            set
            {
                selectedAngleDamages = value;
                RaisePropertyChanged();
            }
        }
        public bool VehicleConditionVisible
        {
            get { return vehicleConditionVisible; }
            set
            {
                vehicleConditionVisible = value;
                if (value)
                {
                    VehicleInfoVisible = false;
                    VehicleSummaryVisible = false;
                    TradeVehicleListVisible = false;
                }
                RaisePropertyChanged();
            }
        }
        public bool VehicleSummaryVisible
        {
            get { return vehicleSummaryVisible; }
            set
            {
                vehicleSummaryVisible = value;
                if (value)
                {
                    VehicleInfoVisible = false;
                    VehicleConditionVisible = false;
                    TradeVehicleListVisible = false;
                }
                RaisePropertyChanged();
            }
        }

        public bool BackButtonEnabled { get { return backButtonEnabled; } set { backButtonEnabled = value; RaisePropertyChanged(); } }

        public bool Step1Completed { get { return step1Completed; } set { step1Completed = value; RaisePropertyChanged(); } }
        public bool Step2Completed { get { return step2Completed; } set { step2Completed = value; RaisePropertyChanged(); } }
        public bool Step3Completed { get { return step3Completed; } set { step3Completed = value; RaisePropertyChanged(); } }

        /// <summary>
        /// These three behave as a radio group. Setting one to true clears the other two, and the
        /// false assignments end the chain.
        /// </summary>
        public bool LeasedSelected { get { return leasedSelected; } set { leasedSelected = value; if (value) { FinancedSelected = false; OwnedSelected = false; } RaisePropertyChanged(); } }
        public bool FinancedSelected { get { return financedSelected; } set { financedSelected = value; if (value) { LeasedSelected = false; OwnedSelected = false; } RaisePropertyChanged(); } }
        public bool OwnedSelected { get { return ownedSelected; } set { ownedSelected = value; if (value) { FinancedSelected = false; LeasedSelected = false; } RaisePropertyChanged(); } }

        public bool LoadingDamages { get { return loadingDamages; } set { loadingDamages = value; RaisePropertyChanged(); } }

        public decimal TradeInMileageValue { get { return tradeInMileageValue; } set { tradeInMileageValue = value; RaisePropertyChanged(); } }
        public decimal TradeInValue { get { return tradeInValue; } set { tradeInValue = value; RaisePropertyChanged(); } }
        public string TradeInValueName { get { return tradeInValueName; } set { tradeInValueName = value; RaisePropertyChanged(); } }

        public bool EstBookValueVisible { get { return estBookValueVisble; } set { estBookValueVisble = value; RaisePropertyChanged(); } }

        /// <summary>
        /// The VIN is locked while editing a trade-in that already has a VIN, because
        /// EditVehicleClicked only sets isEditVehicle in that case.
        /// </summary>
        public bool CanEditVin { get { return !isEditVehicle; } }

        /// <summary>
        /// Choosing a vehicle the customer already owns is blocked while editing and on either
        /// wholesale-buy path.
        /// </summary>
        public bool CanSelectOwnedVehicle
        {
            get { return !isEditVehicle && !IsWholesaleBuy; }
        }

        public bool IsWholesaleBuy
        {
            get { return this.createWholesaleBuy || this.editWholesaleBuy; }
        }

        public bool LoadingBookValues { get { return loadingBookValues; } set { loadingBookValues = value; RaisePropertyChanged(); } }

        /// <summary>
        /// Raises CanEditVin and CanSelectOwnedVehicle because both are computed from this flag.
        /// </summary>
        private bool isEditVehicle { get { return _isEditVehicle; } set { _isEditVehicle = value; RaisePropertyChanged(() => CanEditVin); RaisePropertyChanged(() => CanSelectOwnedVehicle); } }


        /// <summary>
        /// Stored with SetContext during initialization. IsContextEqual compares its keys, and
        /// DisposeContext disposes the prospect's customer.
        /// </summary>
        public class PageContext
        {
            public Prospect Prospect { get; set; }
            public TradeIn PreSelectedTradeIn { get; set; }

            public bool EditWholesaleBuy { get; set; }
        }

        /// <summary>
        /// Heavy equipment and power sports are measured in hours, and every other class in miles.
        /// SelectedVehicleClass raises this property when the class changes outside a vehicle load.
        /// </summary>
        public string MileageLabel
        {
            get
            {
                if (SelectedVehicleClass == BaseVehicle.VehicleClass.Heavy_Equipment || SelectedVehicleClass == BaseVehicle.VehicleClass.PowerSports)
                {
                    return "Hours";
                }
                else
                {
                    return "Mileage";
                }
            }
        }

        /// <summary>
        /// Creates one endpoint per resource and binds every command. The first angle is set to 6,
        /// which also sets CurrentDamageAngle and its image. Both permission flags are read once,
        /// for the impersonated user.
        /// </summary>
        public TradeEvaluationPageModel()
        {
            Damages = new SmartCollection<TradeInDamage>();
            vehicleEndpoint = ClientService.AppEndpoint<Vehicle>("Vehicles");
            vehicleYearsEndpoint = ClientService.AppEndpoint<VehicleYear>("VehicleYears");
            vehicleMakesEndpoint = ClientService.AppEndpoint<VehicleMake>("VehicleMakes");
            vehicleModelsEndpoint = ClientService.AppEndpoint<VehicleModel>("VehicleModels");
            vehicleTrimsEndpoint = ClientService.AppEndpoint<VehicleTrim>("VehicleTrims");
            vehicleManufactureEndpoint = ClientService.AppEndpoint<VehicleManufactureData>("VehicleManufactureData");
            vehiclePhotoEndpoint = ClientService.AppEndpoint<VehiclePhoto>("VehiclePhoto");
            tradeinEndpoint = ClientService.AppEndpoint<TradeIn>("TradeIn");
            tradeinDamageEndpoint = ClientService.AppEndpoint<TradeInDamage>("TradeInDamage");
            tradeinBookValueEndpoint = ClientService.AppEndpoint<VehicleValuation>("VehicleValuation");
            vinSearchEndpoint = ClientService.AppEndpoint<VinSearch>("VINSearch");
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            appraisalEndpoint = ClientService.AppEndpoint<Appraisal>("Appraisals");
            applicationSettingEndpoint = ClientService.AppEndpoint<ApplicationSetting>("ApplicationSetting");

            BackButtonClickedCommand = new ExtendedCommand(BackButtonOverrideClicked);
            CancelClickedCommand = new ExtendedCommand(CancelButtonClicked);
            ContinueClickedCommand = new ExtendedCommand(ContinueButtonClicked);

            LoadDamagesCommand = new ExtendedCommand(RefreshDamages);
            EditDamageCommand = new ExtendedCommand<TradeInDamage>(EditDamageItemClicked);
            DeleteDamageCommand = new ExtendedCommand<TradeInDamage>(DeleteDamageItemClicked);

            OwnershipSelectedCommand = new ExtendedCommand<string>(OwnershipChanged);
            NextAngleCommand = new ExtendedCommand(NextAngleClicked);
            PreviousAngleCommand = new ExtendedCommand(PreviousAngleClicked);

            StartVinScanCommand = new ExtendedCommand(StartScan);

            AddVehicleCommand = new ExtendedCommand(AddVehicleClicked);
            EditVehicleCommand = new ExtendedCommand<TradeIn>(EditVehicleClicked);
            RemoveVehicleCommand = new ExtendedCommand<TradeIn>(RemoveVehicleClicked);
            ViewVehicleCommand = new ExtendedCommand<TradeIn>(ViewVehicleClicked);

            VinTextCompleted = new ExtendedCommand(OnVinTextCompleted);

            AddPhotoClickedCommand = new ExtendedCommand(AddPhotoClicked);

            SelectOwnedVehicleClicked = new ExtendedCommand(GoToOwnedVehiclePopup);

            // Receives the tapped rectangle on the damage canvas. CanvasTouched turns it into a
            // new damage record.
            CanvasTouchedCommand = new Command<Rectangle>(CanvasTouched);

            YearChangedCommand = new ExtendedCommand(YearChanged);

            years = new SmartCollection<string>();
            makes = new SmartCollection<string>();
            models = new SmartCollection<string>();
            trims = new SmartCollection<VehicleTrim>();
            SelectedAngleDamages = new SmartCollection<TradeInDamage>();
            VehicleValuations = new SmartCollection<VehicleValuation>();

            SelectedAnglePosition = 6;

            ContinueButtonText = defaultContinueButtonText;

            CanPerformAppraisal = PermissionService.HavePermissionImpersonatedUser(Permissions.PerformAppraisal);
            CanEditAppraisalValues = PermissionService.HavePermissionImpersonatedUser(Permissions.EditAppraisalValues);

            LoadingBookValues = false;
        }

        #region Disposing Methods

        /// <summary>
        /// Each owned collection, endpoint and model is disposed first and then set to null.
        /// Property setters are used, so bindings see null values. base.Dispose runs even when this
        /// instance was already disposed.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources.
                    opportunityLastSaved?.Dispose();
                    Years?.Dispose();
                    Makes?.Dispose();
                    makeDictionary?.Clear();
                    Models?.Dispose();
                    Trims?.Dispose();
                    InteriorColors?.Dispose();
                    ExteriorColors?.Dispose();
                    Customer?.Dispose();
                    Opportunity?.Dispose();
                    Damages?.Dispose();
                    VehicleValuations?.Dispose();
                    SelectedAngleDamages?.Dispose();
                    vehicleEndpoint?.Dispose();
                    vehicleYearsEndpoint?.Dispose();
                    vehicleMakesEndpoint?.Dispose();
                    vehicleModelsEndpoint?.Dispose();
                    vehicleTrimsEndpoint?.Dispose();
                    vehicleManufactureEndpoint?.Dispose();
                    vehiclePhotoEndpoint?.Dispose();
                    tradeinEndpoint?.Dispose();
                    tradeinDamageEndpoint?.Dispose();
                    tradeinBookValueEndpoint?.Dispose();
                    customerEndpoint?.Dispose();
                    appraisalEndpoint?.Dispose();


                    opportunityLastSaved = null;
                    selectedCondition = null;
                    Years = null;
                    Makes = null;
                    makeDictionary = null;
                    Models = null;
                    Trims = null;
                    InteriorColors = null;
                    ExteriorColors = null;
                    Customer = null;
                    Opportunity = null;
                    Damages = null;
                    VehicleValuations = null;
                    SelectedAngleDamages = null;
                    vehicleEndpoint = null;
                    vehicleYearsEndpoint = null;
                    vehicleMakesEndpoint = null;
                    vehicleModelsEndpoint = null;
                    vehicleTrimsEndpoint = null;
                    vehicleManufactureEndpoint = null;
                    vehiclePhotoEndpoint = null;
                    tradeinEndpoint = null;
                    tradeinDamageEndpoint = null;
                    tradeinBookValueEndpoint = null;
                    customerEndpoint = null;
                    appraisalEndpoint = null;
                    BackButtonClickedCommand = null;
                    CancelClickedCommand = null;
                    ContinueClickedCommand = null;
                    LoadDamagesCommand = null;
                    EditDamageCommand = null;
                    DeleteDamageCommand = null;
                    AddVehicleCommand = null;
                    RemoveVehicleCommand = null;
                    CanvasTouchedCommand = null;

                    OwnershipSelectedCommand = null;
                    NextAngleCommand = null;
                    PreviousAngleCommand = null;
                    VehicleTappedCommand = null;

                    YearChangedCommand = null;
                    MakeChangedCommand = null;
                    ModelChangedCommand = null;

                    StartVinScanCommand = null;
                    VinTextCompleted = null;

                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes only the prospect's customer from the stored context and drops the prospect
        /// before base cleanup.
        /// </summary>
        public override void DisposeContext()
        {
            var pageContext = GetContext<TradeEvaluationPageModel.PageContext>();
            if (pageContext != null)
            {
                pageContext.Prospect?.Customer?.Dispose();
                pageContext.Prospect = null;
            }
            base.DisposeContext();
        }

        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// Two instances of this page count as the same page when the customer id, opportunity id,
        /// wholesale-edit flag and pre-selected trade-in id all match. If exactly one context is
        /// null, the ?. chains compare nulls against the other side's values, so the result is
        /// false unless all four of the other side's values are also null.
        /// </summary>
        public override bool IsContextEqual(BasePageModel comparePageModel)
        {
            if (!(comparePageModel is TradeEvaluationPageModel))
            {
                return false;
            }

            var current = this.GetContext<TradeEvaluationPageModel.PageContext>();
            var other = comparePageModel.GetContext<TradeEvaluationPageModel.PageContext>();

            if (current == null && other == null)
            {
                return true;
            }

            return
                current?.Prospect?.Customer?.Id == other?.Prospect?.Customer?.Id &&
                current?.Prospect?.Opportunity?.id == other?.Prospect?.Opportunity?.id &&
                current?.EditWholesaleBuy == other?.EditWholesaleBuy &&
                current?.PreSelectedTradeIn?.Id == other?.PreSelectedTradeIn?.Id;
        }

        /// <summary>
        /// Accepts either a TradeInMessage, carrying flags and an optional trade-in, or a bare
        /// Prospect. Any other input pops the page and returns false. Afterwards it chooses the
        /// starting step from whether the opportunity already has a current trade-in.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            Prospect newProspect = null;

            if (initData is TradeInMessage message)
            {
                newProspect = message.Prospect;
                this.fromAppraisal = message.FromAppraisal;
                this.createWholesaleBuy = message.CreateWholesaleBuy;
                this.editWholesaleBuy = message.EditWholesaleBuy;
                this.preSelectedTradeIn = message.TradeIn;
                this.showVehicleList = message.ShowVehicleList;

                // A message starts on the info step. The existing-trade-in branch below can still
                // switch to the list.
                this.TradeVehicleListVisible = false;
                this.VehicleInfoVisible = true;
                this.TradeInCurrentStep = TradeInStep.VehicleInfo;
            }
            else if (initData is Prospect prospect)
            {
                newProspect = prospect;
            }
            else
            {
                //No initialization data provided, pop page
                await this.NavigationService.PopPage();
                return false;
            }

            this.Customer = newProspect.Customer;
            this.Opportunity = newProspect.Opportunity;
            // Financed is only the starting ownership. LoadVehicleInfo later derives the real
            // value from the trade-in's lease flag, payoff and ownership type.
            this.TradeInCurrentOwnership = TradeInOwnership.Financed;

            var pageContext = new TradeEvaluationPageModel.PageContext()
            {
                Prospect = newProspect,
                EditWholesaleBuy = this.editWholesaleBuy,
                PreSelectedTradeIn = this.preSelectedTradeIn
            };
            // The context is stored before any loading, so IsContextEqual and DisposeContext work
            // even if loading fails.
            base.SetContext(pageContext);


            // When there is no current trade-in, a blank one is created and the TradeIns list is
            // ensured to exist, so later Add, RemoveAll and Count calls have a list to work on.
            if (Opportunity.TradeIn == null)
            {
                Opportunity.TradeIn = new TradeIn();

                if (Opportunity.TradeIns == null)
                {
                    Opportunity.TradeIns = new List<TradeIn>();
                }

                // Accounts with the Heavy_Equipment product start new trade-ins in that class.
                if (UserRules.HasProduct("Heavy_Equipment"))
                {
                    SelectedVehicleClass = BaseVehicle.VehicleClass.Heavy_Equipment;
                }

                TradeInCurrentStep = TradeInStep.VehicleInfo;
            }
            else
            {
                //This assumes its an edit
                if (preSelectedTradeIn != null && !showVehicleList)
                {
                    // Ordinary edits look the pre-selected trade-in up by Id in the opportunity's
                    // list. Wholesale edits keep the TradeIn the caller already put on the
                    // opportunity.
                    if (!editWholesaleBuy)
                    {
                        Opportunity.TradeIn = Opportunity.TradeIns.FirstOrDefault(ti => ti.Id == preSelectedTradeIn.Id);
                    }
                    // A trade-in that cannot be found is reported, and the page falls back to the
                    // list.
                    if (Opportunity.TradeIn == null)
                    {
                        this.DisplayAlert("Trade Evaluation", "The selected trade-in could not be found.");
                        showVehicleList = true;
                    }
                    else
                    {

                        // Only trade-ins that have a VIN open in edit mode, which locks the VIN
                        // and the owned-vehicle picker. Marking the trade-in saved lets later
                        // steps treat it as persisted.
                        isEditVehicle = !string.IsNullOrEmpty(Opportunity.TradeIn.Vin);
                        TradeSaved = true;
                    }
                }

                if (showVehicleList)
                {
                    TradeInCurrentStep = TradeInStep.VehicleList;
                    TradeVehicleListVisible = true;
                    // The list view shows the sum of all trade allowances, so it is computed
                    // before loading.
                    GetTotalAprsValue();
                }


            }
            // The data load runs on every successful path, including after switching to the list.
            await LoadData();


            return true;
        }

        /// <summary>
        /// Handles two kinds of returned data. A TradeIn replaces the current trade-in and reloads
        /// the form. A list of scan results fills the VIN and runs the VIN lookup. Any other data
        /// is ignored and returns true. False is returned only when an exception is logged.
        /// </summary>
        public override async Task<bool> ReturnData(object returnedData)
        {
            TradeIn tradeIn = returnedData as TradeIn;

            if (tradeIn != null)
            {
                Opportunity.TradeIn = new TradeIn();
                Opportunity.TradeIn = tradeIn;
                if (!string.IsNullOrEmpty(Opportunity.TradeIn.VehicleType))
                {
                    CurrentVehicleType = Opportunity.TradeIn.VehicleType;
                }

                // The owner id is captured before LoadData and re-applied afterwards, because
                // GetOpportunityTradeIn may swap in a server copy of the trade-in.
                ownerId = 0;
                if (Opportunity.TradeIn.VehicleOwnerId > 0)
                {
                    ownerId = Opportunity.TradeIn.VehicleOwnerId;
                }

                await LoadData();

                if (ownerId >0)
                {
                    Opportunity.TradeIn.VehicleOwnerId = ownerId;
                }

                return true;
            }

            try
            {
                List<BarCodeScanResult> results = returnedData as List<BarCodeScanResult>;

                if (results != null)
                {
                    // Only the first successful scan is used, after VinUtility.Parse. An empty
                    // parse result, or no successful scan, shows the "no results" alert.
                    if (results.Any(r => r.Success))
                    {
                        var barcode = Util.Helpers.UtilsHelper.VinUtility.Parse(results.First(r => r.Success).BarCode);

                        if (!string.IsNullOrEmpty(barcode))
                        {
                            Opportunity.TradeIn.Vin = barcode;
                            await HitVinExplosionEndpoint(false);
                            return true;
                        }
                    }
                    this.DisplayAlert("VIN Scanner", "The scanning process returned no results.");
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), ExceptionMessages.PageReverseInitException));
            }

            return false;
        }

        #endregion

        #region UI Methods
        /// <summary>
        /// The order matters. The server copy of the trade-in is fetched first so the pickers show
        /// stored values. Years are bound before LoadVehicleInfo sets SelectedYearString, so the
        /// year picker already has its items. IsLoadingData is cleared before valuation, which uses
        /// LoadingBookValues as its own indicator.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                this.IsLoadingData = true;

                // The class picker lists every VehicleClass enum value.
                VehicleClasses = System.Enum.GetValues(typeof(BaseVehicle.VehicleClass)).Cast<BaseVehicle.VehicleClass>().ToList();

                await GetOpportunityTradeIn();
                await BindVehicleYears();
                await LoadVehicleInfo();

                this.IsLoadingData = false;

                if (Opportunity != null)
                {
                    // With a VIN, appraisal values on page one follow the edit permission. Without
                    // a VIN they stay editable.
                    if (Opportunity.TradeIn != null && !string.IsNullOrWhiteSpace(Opportunity.TradeIn.Vin))
                    {
                        await GetVehicleValuation();
                        AllowChangeAppraisalOnPageOne = CanEditAppraisalValues;


                        if (!string.IsNullOrEmpty(Opportunity.TradeIn.VehicleType))
                        {
                            CurrentVehicleType = Opportunity.TradeIn.VehicleType;
                        }

                    }
                    else
                    {
                        AllowChangeAppraisalOnPageOne = true;
                    }

                    // originalAcv records the trade-in's ActualCashValue as loaded, or 0 when
                    // there is no trade-in.
                    originalAcv = Opportunity != null && Opportunity.TradeIn != null ? Opportunity.TradeIn.ActualCashValue : 0M;
                }

                // Unless the list was requested, the info section is forced visible after loading.
                if (!showVehicleList)
                {
                    TradeVehicleListVisible = false;
                    VehicleInfoVisible = true;
                }

            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), ExceptionMessages.PageInitException));
            }

            this.IsLoadingData = false;
        }

        /// <summary>
        /// The year list is cleared first. It stays empty when the request fails or returns no
        /// results.
        /// </summary>
        private async Task BindVehicleYears()
        {
            Years.Clear();

            DefaultResponse<VehicleYear> vehicleYearsResponse = await vehicleYearsEndpoint.GetAsync(false);

            if (!vehicleYearsResponse.RequestFailed && vehicleYearsResponse.Results != null)
            {
                Years.Reset(vehicleYearsResponse.Results.Select(x => x.Year).ToList());
            }
            RaisePropertyChanged(() => Years);
        }

        /// <summary>
        /// MessagingCenter messages from the damage popup are routed here. A pin click opens the
        /// edit popup, and a saved damage updates the list. ViewIsAppearing subscribes and
        /// ViewIsDisappearing unsubscribes, so only a visible page reacts.
        /// </summary>
        private void BindDamageCanvasHandlers()
        {
            MessagingCenter.Subscribe<TradeInDamage>(this, "DamagePinClicked", (damageItem) =>
            {
                EditDamageItemClicked(damageItem);
            });

            MessagingCenter.Subscribe<TradeInDamage>(this, "DamageSaved", (returnedDamage) =>
            {
                UpdateDamageListAndCanvas(returnedDamage);
            });
        }

        private void UnBindDamageCanvasHandlers()
        {
            MessagingCenter.Unsubscribe<TradeInDamage>(this, "DamagePinClicked");
            MessagingCenter.Unsubscribe<TradeInDamage>(this, "DamageSaved");
        }

        /// <summary>
        /// Builds a new damage at the current angle. Coordinates and canvas size are truncated to
        /// ints: the rectangle (120.7, 45.2, 300.0, 200.0) gives LocationX 120, LocationY 45,
        /// VehicleWidth 300 and VehicleHeight 200. The record is linked to the opportunity and to
        /// the trade-in's TradeInId.
        /// </summary>
        private async void CanvasTouched(Rectangle p)
        {
            if (disable)
            {
                return;
            }
            disable = true;
            var damageItem = new TradeInDamage();
            damageItem.DamageLocationId = SelectedAnglePosition;
            damageItem.LocationX = (int)p.X;
            damageItem.LocationY = (int)p.Y;
            damageItem.VehicleHeight = (int)p.Height;
            damageItem.VehicleWidth = (int)p.Width;
            damageItem.OpportunityId = Opportunity.id;
            damageItem.TradeInId = Opportunity.TradeIn.TradeInId;

            var modal = new TradeInDamageInfoPage();
            var modalContext = new TradeInDamageInfoPageModel(damageItem);
            modal.BindingContext = modalContext;

            await NavigationService.PushPopUpPage(modal);
            disable = false;
        }

        /// <summary>
        /// The damage is looked up by Id in Damages, so the popup receives the list's own instance
        /// rather than the pin's copy.
        /// </summary>
        private async void EditDamageItemClicked(TradeInDamage damageItem)
        {
            if (disable)
            {
                return;
            }
            disable = true;
            TradeInDamage item = Damages.FirstOrDefault(f => f.Id == damageItem.Id);

            var modal = new TradeInDamageInfoPage();
            var modalContext = new TradeInDamageInfoPageModel(item);
            modal.BindingContext = modalContext;

            await NavigationService.PushPopUpPage(modal);
            disable = false;
        }

        /// <summary>
        /// The server delete must report Success before the item is removed locally. Otherwise the
        /// exception is logged and the list and canvas stay as they were.
        /// </summary>
        private async void DeleteDamageItemClicked(TradeInDamage damageItem)
        {
            try
            {
                var response = await tradeinDamageEndpoint.DeleteAsync(damageItem.Id.ToString(), false);
                if (response?.Success != true)
                {
                    throw new Exception("An exception occured while trying to delete the damage item.");
                }
                Damages.Remove(damageItem);
                UpdateCanvas();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "delete the damage item")));
            }
        }

        /// <summary>
        /// Only damages whose Id is not already in the list are added. The canvas and button text
        /// are then rebuilt from the whole list.
        /// </summary>
        private void UpdateDamageListAndCanvas(TradeInDamage item)
        {
            this.IsLoadingData = true;
            var existingDamage = Damages.FirstOrDefault(f => f.Id == item.Id);
            if (existingDamage == null)
            {
                Damages.Add(item);
            }
            UpdateCanvas();
            this.IsLoadingData = false;
        }

        /// <summary>
        /// The button reads "CONTINUE" when any damage exists and "NO DAMAGE" otherwise. The
        /// visible pins are rebuilt from Damages filtered to the current angle: location ids 6, 6
        /// and 2 at angle 6 show two pins.
        /// </summary>
        private void UpdateCanvas()
        {
            if (Damages.Count > 0)
            {
                ContinueButtonText = "CONTINUE";
            }
            else
            {
                ContinueButtonText = "NO DAMAGE";
            }

            SelectedAngleDamages.Clear();
            foreach (TradeInDamage d in Damages)
            {
                if (d.DamageLocationId == SelectedAnglePosition)
                {
                    SelectedAngleDamages.Add(d);
                    RaisePropertyChanged("SelectedAngleDamages");
                }
            }

            RaisePropertyChanged("ContinueButtonText");
        }

        /// <summary>
        /// Acts only on the summary step with a VIN present. On any other step the call returns
        /// without touching the valuations. Errors are logged, and LoadingBookValues is always
        /// reset.
        /// </summary>
        private async Task GetVehicleValuation()
        {
            if (TradeInCurrentStep == TradeInStep.VehicleSummary && !string.IsNullOrEmpty(Opportunity.TradeIn.Vin))
            {
                try
                {
                    LoadingBookValues = true;
                    await GetVehicleValuationsData();
                    SetSelectedValuation();
                    return;
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle valuation")));
                }
                finally
                {
                    LoadingBookValues = false;
                }
            }
        }

        private async Task GetVehicleValuationsData()
        {
            // The state and ZIP come from the impersonated company's first postal address. With no
            // address, or no VIN, no request is made and VehicleValuations keeps its previous
            // contents.
            UserPostalAddress address = ClientService.CurrentUser.ImpersonatedCompany.PostalAddresses.FirstOrDefault();
            if (address != null && Opportunity.TradeIn != null && !string.IsNullOrEmpty(Opportunity.TradeIn.Vin))
            {
                DefaultResponse<VehicleValuation> vehicleValuations = await tradeinBookValueEndpoint.GetAsync(new VehicleValuationQuery
                {
                    Mileage = Opportunity.TradeIn.EstimatedMileage,
                    VIN = Opportunity.TradeIn.Vin,
                    State = address.State,
                    Zip = address.Zip
                }, false);

                // A failed request and missing results each show an alert and leave the list
                // unchanged. The two not-found messages differ only by whether book values are
                // shown. Only results that are returned replace the list.
                if (vehicleValuations == null || vehicleValuations.RequestFailed)
                {
                    await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                }
                else if (vehicleValuations != null && vehicleValuations.Results == null && !EstBookValueVisible)
                {
                    await CoreMethods.DisplayAlert("Information not found", "Vehicle Valuation information not found on server.", "OK");
                }
                else if (vehicleValuations != null && vehicleValuations.Results == null)
                {
                    await CoreMethods.DisplayAlert("Information not found", "Vehicle Valuation information not found on server. Please try again.", "OK");
                }
                else if (vehicleValuations != null)
                {
                    VehicleValuations.Reset(vehicleValuations.Results);
                }
            }
        }

        /// <summary>
        /// Picks a default valuation and then one whose Value equals TradeIn.BookValue. Both go
        /// through the SelectedCondition setter, which writes the choice onto the trade-in.
        /// </summary>
        private void SetSelectedValuation()
        {
            if (VehicleValuations != null)
            {
                SetDefaultSelectedCondition();
                LoadSelectedValuationFromBookValue();
            }
        }

        private void SetDefaultSelectedCondition()
        {
            if (VehicleValuations != null)
            {
                SelectedCondition = VehicleValuations.FirstOrDefault();
            }
        }

        private void LoadSelectedValuationFromBookValue()
        {
            if (VehicleValuations != null && Opportunity != null && Opportunity.TradeIn != null && Opportunity.TradeIn.BookValue > 0M)
            {
                VehicleValuation vehicleValuation = VehicleValuations.Where(x => x.Value == Opportunity.TradeIn.BookValue).FirstOrDefault();
                if (vehicleValuation != null)
                {
                    SelectedCondition = vehicleValuation;
                }
            }
        }

        /// <summary>
        /// Marks the lookup as manual entry, which only changes the wording of the no-results
        /// alert.
        /// </summary>
        private async void OnVinTextCompleted()
        {
            await HitVinExplosionEndpoint(true);
        }

        /// <summary>
        /// Photos can be added only after the trade-in has a TradeInVehicleId, meaning it has been
        /// saved.
        /// </summary>
        private async void AddPhotoClicked()
        {
            if (Opportunity.TradeIn != null && Opportunity.TradeIn.TradeInVehicleId > 0)
            {
                await NavigationService.PushPage<EditImagePageModel, TradeIn>(Opportunity.TradeIn);
            }
        }

        #region Vin Scan methods

        /// <summary>
        /// Opens the scanner configured for VINs. ReturnData handles a returned list of
        /// BarCodeScanResult.
        /// </summary>
        private async void StartScan()
        {
            var args = new BarCodeScanPageModel.InitArgs()
            {
                PageTitle = "VIN Scanner",
                ConfigType = Constants.BarCodeScanner.ConfigTypes.Vin
            };

            await NavigationService.PushPage<BarCodeScanPageModel, BarCodeScanPageModel.InitArgs>(args);
        }

        /// <summary>
        /// Rejects any VIN that is not exactly 17 characters. When the VIN search finds a record,
        /// VinExistsAlert decides whether the lookup continues. On that path IsLoadingData stays
        /// true until the caller's finally block clears it.
        /// </summary>
        private async Task<bool> ValidateVinNo(string vinNumberText)
        {

            if (string.IsNullOrEmpty(vinNumberText) || vinNumberText.Length != 17)
            {
                await CoreMethods.DisplayAlert(
                    "Missing or Incorrect Data",
                    "Please check that VIN is standard length of 17 characters",
                    "OK");

                return false;
            }
            this.IsLoadingData = true;
            VINSearchQuery searchQuery = new VINSearchQuery();
            searchQuery.VIN = vinNumberText;
            var vinExplResults = await vinSearchEndpoint.GetAsync(searchQuery, false);

            if (vinExplResults.Result != null)
            {
                vinSearchResults = vinExplResults.Result;
                vinSearchResults.VIN = vinNumberText;
                return await VinExistsAlert(vinSearchResults);
            }
            this.IsLoadingData = false;
            return false;
        }

        /// <summary>
        /// Returning true lets HitVinExplosionEndpoint continue the lookup. A VIN on an inventory
        /// unit is always refused. A known trade-in or a sold vehicle lets the user pull it, start
        /// a new appraisal or enter another VIN. A VIN with none of these matches returns true.
        /// </summary>
        private async Task<bool> VinExistsAlert(VinSearch searchResults)
        {
            if (searchResults.InventoryVehicle != null)
            {
                await CoreMethods.DisplayAlert("Vin associated to an Inventory Unit", "Stk# " + searchResults.InventoryVehicle.StockNumber + ", \nIt cannot be a Trade-in.", "Enter a different VIN");
                return false;
            }
            else if (searchResults.TradeInVehicle != null)
            {
                string appraisalMessage = "Existing vehicle appraisal found";

                if (searchResults.TradeInVehicle.AppraisedDate.HasValue)
                {
                    appraisalMessage = $"Vehicle appraisal added on {searchResults.TradeInVehicle.AppraisedDate.Value.ToString("d")}";
                }
                if (!string.IsNullOrEmpty(searchResults.TradeInVehicle.CustomerName))
                {
                    appraisalMessage += $" for {searchResults.TradeInVehicle.CustomerName}";
                }
                string action = await CoreMethods.DisplayActionSheet(appraisalMessage, "Cancel", null, "Pull Vehicle...", "Create a new Appraisal using this vehicle.", "Enter a different VIN");
                // Choices are matched by substring of the button text. Cancel or "Enter a
                // different VIN" falls through to false.
                if (action.Contains("Pull Vehicle"))
                {

                    // Pull Vehicle current opportunity.
                    addCustomerTradePending = false;
                    // Pulling the vehicle that is already loaded is refused with an alert.
                    if (this.Opportunity?.TradeIn?.TradeInVehicleId == searchResults.TradeInVehicle.VehicleId)
                    {
                        this.DisplayAlert("Pull Vehicle", "You are currently on the trade-in evaluation screen for this vehicle.");
                        await Task.Delay(50); // Delay to help cause showing of the dialog
                        return false;
                    }

                    //Pull Vehicle from other opportunity.
                    if (searchResults.TradeInVehicle.PersonId != null)
                    {
                        var vehicleCustomer = await GetCustomer(searchResults.TradeInVehicle.PersonId.Value);
                        if (vehicleCustomer is null)
                        {
                            throw new Exception("There was an exception while trying to get the customer information for the vehicle.");
                        }

                        var opportunity = await OpportunityQuery.GetOpportunityAsync(vehicleCustomer.Id, vehicleCustomer.OpportunityId);
                        if (opportunity is null)
                        {
                            throw new Exception("There was an exception while trying to get the opportunity information for the vehicle.");
                        }

                        // If the vehicle belongs to this same customer and opportunity, the user
                        // is sent back one step, where the list shows the vehicle.
                        if (vehicleCustomer.Id == this.Customer?.Id && opportunity.id == this.Opportunity?.id)
                        {
                            this.DisplayAlert("Pull Vehicle", "You are currently on the trade-in evaluation screen for this customer. This vehicle should be in the vehicle list.");
                            await Task.Delay(50); // Delay to help cause showing of the dialog
                            this.TradeInCurrentStep--;
                            return false;
                        }
                        var prospect = new Prospect(vehicleCustomer, opportunity);
                        TradeIn tradein = opportunity.TradeIns.FirstOrDefault(ti => ti.Id == searchResults.TradeInVehicle.VehicleId);
                        // When the vehicle is not in that opportunity's trade-in list, the new
                        // page opens on the list instead of editing.
                        var showVehicleList = tradein == null;
                        TradeInMessage message = new TradeInMessage { Prospect = prospect, TradeIn = tradein, FromAppraisal = this.fromAppraisal, ShowVehicleList = showVehicleList };
                        await NavigationService.PushPage<TradeEvaluationPageModel, TradeInMessage>(message);
                        await this.NavigationService.RemovePage(this.InstanceID, true);
                        return false;
                    }
                    else
                    {
                        // Without a person, the trade-in is fetched by vehicle id and opened as a
                        // wholesale edit. Outside a real opportunity it is wrapped in an
                        // Opportunity whose id is Constants.Oppty.NoneType.
                        var vehicleResponse = await tradeinEndpoint.GetAsync(new TradeInQuery() { VehicleId = searchResults.TradeInVehicle.VehicleId }, false);
                        if (vehicleResponse?.Success == true && vehicleResponse.Result != null)
                        {
                            if (Opportunity != null && Opportunity.id > 0)
                            {
                                Opportunity.TradeIn = vehicleResponse.Result;

                                TradeInMessage message = new TradeInMessage { Prospect = new Prospect(Customer, Opportunity), TradeIn = vehicleResponse.Result, FromAppraisal = this.fromAppraisal, EditWholesaleBuy = true, ShowVehicleList = false };
                                await NavigationService.PushPage<TradeEvaluationPageModel, TradeInMessage>(message);
                            }
                            else
                            {
                                TradeInMessage message = new TradeInMessage { Prospect = new Prospect { Opportunity = new Opportunity { id = Constants.Oppty.NoneType, TradeIn = vehicleResponse.Result } }, TradeIn = vehicleResponse.Result, FromAppraisal = this.fromAppraisal, EditWholesaleBuy = true, ShowVehicleList = false };
                                await NavigationService.PushPage<TradeEvaluationPageModel, TradeInMessage>(message);
                            }

                        }
                        else
                        {
                            throw new Exception("There was an exception while trying to pull the vehicle.");
                        }
                    }

                    // Removing this page after pushing the replacement avoids two evaluation pages
                    // for the same flow.
                    await this.NavigationService.RemovePage(this.InstanceID, true);
                    return false;
                }
                else if (action.Contains("Create a new Appraisal"))
                {
                    // Creating a new appraisal deletes the VIN search record for this VIN first,
                    // so the lookup can continue. The add is logged later only on a real
                    // opportunity.
                    var vinSearchQuery = new VINSearchQuery() { VIN = searchResults.VIN };
                    await vinSearchEndpoint.DeleteAsync(vinSearchQuery, false);
                    addCustomerTradePending = Opportunity?.id > Constants.Oppty.NoneType;
                    return true;
                }
                return false;
            }
            else if (searchResults.SoldVehicle != null)
            {

                string action = await CoreMethods.DisplayActionSheet("Vehicle sold to " + searchResults.SoldVehicle.CustomerName, "Cancel", null, "Pull Customer...", "Create a new Appraisal using this vehicle.", "Enter a different VIN");
                if (action.Contains("Pull Customer"))
                {
                    // The customer-details page receives only the buyer's person id.
                    var c = new ALNOVIACustomer() { id = searchResults.SoldVehicle.PersonId };
                    var initArgs = new CustomerDetailsPageModel.InitArgs() { Customer = c };
                    await NavigationService.PushPage<CustomerDetailsPageModel, CustomerDetailsPageModel.InitArgs>(initArgs);
                    return false;
                }
                else if (action.Contains("Create a new Appraisal"))
                {
                    var vinSearchQuery = new VINSearchQuery() { VIN = searchResults.VIN };
                    await vinSearchEndpoint.DeleteAsync(vinSearchQuery, false);
                    addCustomerTradePending = Opportunity?.id > Constants.Oppty.NoneType;
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refills the trade-in from the vehicle looked up by VIN but keeps its identity. With Id
        /// 42, TradeInId 7 and TradeInVehicleId 93, the new TradeIn gets the same three values
        /// back. The old mileage, for example 55000, is restored only when coming from an
        /// appraisal. The pickers and valuation are then reloaded.
        /// </summary>
        private async Task HitVinExplosionEndpoint(bool manualEntry)
        {
            try
            {
                if (!await ValidateVinNo(Opportunity.TradeIn.Vin))
                {
                    return;
                }
                this.IsLoadingData = true;
                this.loadingVehicle = true;
                DefaultResponse<Vehicle> vehicleResponse = await vehicleEndpoint.GetAsync(new VehicleQuery() { Vin = Opportunity.TradeIn.Vin }, false);
                if (vehicleResponse != null && !vehicleResponse.RequestFailed && vehicleResponse.Result != null)
                {
                    var tradeId = Opportunity.TradeIn.Id;
                    var tradeInId = Opportunity.TradeIn.TradeInId;
                    var tradeInVehicleId = Opportunity.TradeIn.TradeInVehicleId;
                    var mileage = Opportunity.TradeIn.EstimatedMileage;
                    Opportunity.TradeIn = new TradeIn(vehicleResponse.Result);
                    Opportunity.TradeIn.Id = tradeId;
                    Opportunity.TradeIn.TradeInId = tradeInId;
                    Opportunity.TradeIn.TradeInVehicleId = tradeInVehicleId;
                    Opportunity.TradeIn.EstimatedMileage = this.fromAppraisal ? mileage : Opportunity.TradeIn.EstimatedMileage;


                    if (!string.IsNullOrEmpty(Opportunity.TradeIn.VehicleType))
                    {
                        CurrentVehicleType = Opportunity.TradeIn.VehicleType;
                    }
                    await LoadVehicleInfo();
                    await GetVehicleValuation();
                }
                else
                {
                    // loadingVehicle is still true here, so clearing the year skips resetting
                    // make, model and trim.
                    SelectedYearString = null;

                    var message = manualEntry ? "The VIN lookup returned no results, please verify the VIN is correct. If so, then please enter the vehicle details manually." : "The VIN lookup returned no results. Please enter the vehicle details manually.";

                    this.DisplayAlert("VIN Explosion", message);
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle from the VIN")));
            }
            finally
            {
                this.IsLoadingData = false;
                this.loadingVehicle = false;
            }
        }

        #endregion

        /// <summary>
        /// loadingVehicle stays on for the whole fill, so each Selected* setter only builds the
        /// next query. The explicit Bind* calls then load each list in cascade order before the
        /// next selection is set. A trade-in Year of 2018 becomes "2018", giving a make query for
        /// 2018 and the current class.
        /// </summary>
        private async Task LoadVehicleInfo()
        {
            try
            {
                if (Opportunity != null)
                {
                    loadingVehicle = true;

                    SelectedVehicleClass = Opportunity.TradeIn.Class;
                    SelectedYearString = Opportunity.TradeIn.Year.ToString();

                    await BindVehicleMakes();

                    SelectedMakeString = Opportunity.TradeIn.Make;

                    await BindVehicleModels();

                    SelectedModelString = Opportunity.TradeIn.Model;

                    await BindVehicleTrims();

                    // The trim is matched case-insensitively, so "le" selects "LE". The colors are
                    // matched by exact description.
                    SelectedTrim = Trims?.FirstOrDefault(t => t.Trim.Equals(Opportunity.TradeIn.Trim, StringComparison.OrdinalIgnoreCase));

                    await BindVehicleColors();

                    SelectedInteriorColor = InteriorColors?.FirstOrDefault(c => c.Description.Equals(Opportunity.TradeIn.InteriorColor));
                    SelectedExteriorColor = ExteriorColors?.FirstOrDefault(c => c.Description.Equals(Opportunity.TradeIn.ExteriorColor));

                    // Ownership is derived in priority order: leased, then financed when there is
                    // a positive payoff or the Financed type, and owned otherwise. For example, an
                    // unleased trade-in with payoff 1500 becomes Financed.
                    if (Opportunity != null && Opportunity.TradeIn != null && Opportunity.TradeIn.IsLeased)
                    {
                        TradeInCurrentOwnership = TradeInOwnership.Leased;   
                    }
                    else
                    {
                        if (Opportunity.TradeIn.Payoff > 0D || Opportunity.TradeIn.OwnershipType == TradeInOwnership.Financed)
                        {
                            TradeInCurrentOwnership = TradeInOwnership.Financed;
                        }
                        else
                        {
                            TradeInCurrentOwnership = TradeInOwnership.Owned;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "load the vehicle information")));
            }
            finally
            {
                loadingVehicle = false;
            }
        }

        /// <summary>
        /// From the summary, damages are reloaded before stepping back so the condition canvas
        /// matches the server. The page is popped from an appraisal, from the list, without an
        /// opportunity or list, or from the info step when no trade-ins exist.
        /// </summary>
        private async void BackButtonOverrideClicked()
        {
            addCustomerTradePending = false;
            if (TradeInCurrentStep == TradeInStep.VehicleSummary)
            {
                this.IsLoadingData = true;
                await LoadDamages();
                UpdateCanvas();
                this.IsLoadingData = false;
            }
            else if (fromAppraisal || TradeInCurrentStep == TradeInStep.VehicleList || Opportunity == null || Opportunity.TradeIns == null || (TradeInCurrentStep == TradeInStep.VehicleInfo && Opportunity.TradeIns.Count == 0))
            {
                await this.NavigationService.PopPage();
            }
            TradeInCurrentStep--;
            RaisePropertyChanged("TradeInCurrentStep");
        }

        /// <summary>
        /// Returns null when the request fails or throws. Exceptions are logged, not propagated.
        /// </summary>
        private async Task<ALNOVIACustomer> GetCustomer(int customerId)
        {
            ALNOVIACustomer retVal = null;
            try
            {
                var customerResponse = await customerEndpoint.GetAsync(customerId, false);
                if (customerResponse?.Success == true && customerResponse?.Result != null)
                {
                    retVal = customerResponse.Result;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the customer information")));
            }

            return retVal;
        }

        /// <summary>
        /// A trade-in with TradeInVehicleId 0 has not been saved, so the local copy is kept.
        /// Otherwise the server copy, when returned, replaces it.
        /// </summary>
        private async Task GetOpportunityTradeIn()
        {
            if (Opportunity.TradeIn.TradeInVehicleId == 0)
            {
                return;
            }

            DefaultResponse<TradeIn> response = await tradeinEndpoint.GetAsync(new TradeInQuery { VehicleId = Opportunity.TradeIn.TradeInVehicleId }, false);

            if (response.Result != null)
            {
                Opportunity.TradeIn = response.Result;
            }
        }


        /// <summary>
        /// Submits a TradeIn for the Opportunity
        /// </summary>
        /// <returns>True if Successful, False otherwise</returns>
        private async Task<bool> SubmitTradeIn()
        {
            this.IsLoadingData = true;
            bool retVal = false;
            try
            {
                //Save Trade In
                var tradeId = Opportunity?.TradeIn?.Id > 0 ? Opportunity?.TradeIn?.Id : null;
                if (!string.IsNullOrEmpty(SelectedYearString))
                {
                    Opportunity.TradeIn.Year = int.Parse(SelectedYearString);
                }
                Opportunity.TradeIn.Make = SelectedMakeString;
                Opportunity.TradeIn.Model = SelectedModelString;

                Opportunity.TradeIn.Trim = SelectedTrim?.Trim;
                Opportunity.TradeIn.InteriorColor = SelectedInteriorColor?.Description;
                Opportunity.TradeIn.ExteriorColor = SelectedExteriorColor?.Description;
                Opportunity.TradeIn.OwnershipType = TradeInCurrentOwnership;
                Opportunity.TradeIn.Mileage = Opportunity.TradeIn.EstimatedMileage;
                Opportunity.TradeIn.VehicleType = CurrentVehicleType;

                Opportunity.TradeIn.CompanyId = ClientService.CurrentUser.CurrentCompanyId;
                Opportunity.TradeIn.ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId;
                Opportunity.TradeIn.OpportunityId = Opportunity.id;
                // Payoff survives only for Financed, and IsLeased is true only for Leased, so the
                // stored fields match the chosen ownership.
                if (Opportunity.TradeIn.OwnershipType == TradeInOwnership.Financed)
                {
                    Opportunity.TradeIn.Payoff = Opportunity.TradeIn.Payoff;
                }
                else
                {
                    Opportunity.TradeIn.Payoff = 0;
                }
                if (Opportunity.TradeIn.OwnershipType == TradeInOwnership.Leased)
                {
                    Opportunity.TradeIn.IsLeased = true;
                }
                else
                {
                    Opportunity.TradeIn.IsLeased = false;
                }
                // Without a chosen valuation, the existing BookValue is kept.
                Opportunity.TradeIn.BookValue = SelectedCondition != null ? SelectedCondition.Value : Opportunity.TradeIn.BookValue;
                Opportunity.TradeIn.IsActive = true;

                Opportunity.TradeIn.Id = Opportunity.TradeIn.Id.HasValue ? Opportunity.TradeIn.Id : 0;

                // A wholesale buy posts the trade-in, then posts an appraisal for the created
                // vehicle id. Either failure throws. The opportunity is not saved on this path.
                if (this.createWholesaleBuy)
                {
                    if (Opportunity.TradeIn.VehicleOwnerId == 0 && ownerId > 0)
                    {
                        Opportunity.TradeIn.VehicleOwnerId = ownerId;
                    }
                    var createTradeInResponse = await this.tradeinEndpoint.PostAsync(Opportunity.TradeIn, false);
                    if (createTradeInResponse?.Success != true || createTradeInResponse?.Result == null)
                    {
                        throw new Exception("An exception occurred while to create the wholesale-buy trade-in.");
                    }

                    var tradeIn = createTradeInResponse.Result;

                    var newAppraisal = new Appraisal
                    {
                        VehicleId = tradeIn.Id.Value,
                        AppraiserName = this.ClientService.CurrentUser.FullName,
                        AppraiserUserId = this.ClientService.CurrentUser.UserId,
                        Comments = string.Empty
                    };

                    var createAppraisalResponse = await this.appraisalEndpoint.PostAsync(newAppraisal, false);
                    if (createAppraisalResponse?.Success != true || createAppraisalResponse?.Result == null)
                    {
                        throw new Exception("An exception occurred while to create the wholesale buy appraisal.");
                    }

                    Opportunity.TradeIn = tradeIn;

                    // We're done saving early return for wholesale buy
                    return true;
                }

                if (editWholesaleBuy)
                {
                    if (Opportunity.TradeIn.VehicleOwnerId == 0 && ownerId > 0)
                    {
                        Opportunity.TradeIn.VehicleOwnerId = ownerId;
                    }
                    var editTradeInResponse = await tradeinEndpoint.PutAsync(Opportunity.TradeIn, false);
                    if (editTradeInResponse?.Success != true || editTradeInResponse?.Result == null)
                    {
                        throw new Exception("An exception occurred while to save the wholesale buy trade-in.");
                    }
                    Opportunity.TradeIn = editTradeInResponse.Result;

                    // We're done saving early return for wholesale buy
                    return true;
                }

                // Any entry with the same Id is replaced by appending the current one. Ids [3, 5]
                // with current 5 become [3, 5-updated]. A new trade-in with Id 0 also replaces
                // other entries with Id 0.
                Opportunity.TradeIns.RemoveAll(t => t.Id == Opportunity.TradeIn.Id);
                Opportunity.TradeIns.Add(Opportunity.TradeIn);

                // First cannot fail here because the entry was just added. The index lets the PUT
                // result overwrite it in place.
                var currentTradeInIndex = Opportunity.TradeIns != null && Opportunity.TradeIns.Count > 0 ? Opportunity.TradeIns.Where(v => v.Id == Opportunity.TradeIn.Id).First() : null;
                int updateIndex = currentTradeInIndex !=null ? Opportunity.TradeIns.IndexOf(currentTradeInIndex) : -1;

                if (this.opportunityLastSaved == null)
                {
                    this.opportunityLastSaved = Opportunity.Clone();
                }
                // An existing trade-in is saved on its own first. A new one reaches the server
                // only through the opportunity PUT below.
                if (Opportunity.TradeIn.Id > 0)
                    {
                    if (Opportunity.TradeIn.VehicleOwnerId == 0 && ownerId > 0)
                    {
                        Opportunity.TradeIn.VehicleOwnerId = ownerId;
                    }
                    var editTradeInResponse = await tradeinEndpoint.PutAsync(Opportunity.TradeIn, false);
                    if (editTradeInResponse?.Success != true || editTradeInResponse?.Result == null)
                    {
                        throw new Exception("An exception occurred while to save the trade-in.");
                    }
                    Opportunity.TradeIn = editTradeInResponse.Result;

                    if (updateIndex >= 0)
                    {
                        Opportunity.TradeIns[updateIndex] = Opportunity.TradeIn;
                    }
                }

                if (Opportunity.TradeIn.VehicleOwnerId == 0 && ownerId > 0)
                {
                    Opportunity.TradeIn.VehicleOwnerId = ownerId;
                }
                Opportunity editedOpportunity = await OpportunityQuery.PutOpportunityAsync(Opportunity);
                if (editedOpportunity == null)
                {
                    throw new Exception("An exception occurred while to save the opportunity.");
                }

                Opportunity = editedOpportunity;

                // The cached opportunity store is cleared so the next read comes from the server
                // with the saved trade-ins.
                OpportunityQuery.ClearStore();

                //Get Latest Opportunity Data to Unlock Other Steps
                Opportunity updatedOpportunity = await OpportunityQuery.GetOpportunityAsync(Opportunity.CustomerId);

                if (editedOpportunity != null)
                {
                    Opportunity = updatedOpportunity;
                }

                // For a new trade-in, the highest Id in the refreshed list is taken as the one
                // just created. Ids 3, 5 and 8 select 8.
                tradeId = tradeId.HasValue ? tradeId : Opportunity.TradeIns.Max(ti => ti.Id);
                Opportunity.TradeIn = Opportunity.TradeIns.FirstOrDefault(ti => ti.Id == tradeId);

                opportunityLastSaved = Opportunity.Clone();

                return true;
            }
            catch (Exception ex)
            {
				LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "save the trade-in")));
            }
            finally
            {
                this.IsLoadingData = false;
            }

            return retVal;
        }

        /// <summary>
        /// Acts on the current step. Info validates and saves the vehicle. Condition reads the
        /// settings and advances. Summary submits when a valuation is chosen and closes the page.
        /// Errors are logged.
        /// </summary>
        private async void ContinueButtonClicked()
        {
			try
			{
				if (TradeInCurrentStep == TradeInStep.VehicleInfo)
				{
					await CompleteTradeInInfoScreen();

					// TradeSaved follows whether the trade-in has a server vehicle id after the
					// info screen.
					if (Opportunity?.TradeIn != null && Opportunity.TradeIn.TradeInVehicleId > 0)
					{
						TradeSaved = true;
					}
					else
					{
						TradeSaved = false;
					}

					// From an appraisal, CompleteTradeInInfoScreen has already navigated away.
					if (fromAppraisal)
					{
						return;
					}
				}
				else if (TradeInCurrentStep == TradeInStep.VehicleCondition)
				{
					await GetVehicleValuation();
					// This call sets EstBookValueVisible, which decides what the summary step
					// shows.
					await GetApplicationSettings();
					Step2Completed = true;
					Step3Completed = false;
					SaveTradeInStatus(2, true);
					
					if (continueButtonText == "CONTINUE" || continueButtonText == "NO DAMAGE")
					{
						if (VehicleValuations != null)
						{
							Step3Completed = true;
						}

						// When book values are hidden, the step advances to the summary and this
						// handler runs again at once. That second run submits (when a valuation is
						// selected) and closes the page, so the summary is never shown. When they
						// are visible, the valuations are loaded for the summary.
						if (!EstBookValueVisible)
						{
							TradeInCurrentStep++;
							ContinueButtonClicked();
						}
						else
						{
							TradeInCurrentStep++;
							await GetVehicleValuation();
						}
						
					}
					else
					{
						TradeInCurrentStep++;
					}

					if (Opportunity.TradeIn != null && Opportunity.TradeIn.TradeInVehicleId > 0)
					{
						TradeSaved = true;
					}
					else
					{
						TradeSaved = false;
					}
				}
				else if (TradeInCurrentStep == TradeInStep.VehicleSummary)
				{
					// Without a chosen valuation, the summary closes without saving again. A
					// failed save keeps the user on the page.
					if (SelectedCondition != null)
					{
						if (!await SubmitTradeIn())
						{
							return;
						}
					}

					SaveTradeInStatus(3, true);
					IsStepCompleted = true;
					await NavigationService.PopPage();
				}
				else
				{
					await CoreMethods.DisplayAlert("Continuation Error", "An error has occured with continuing the trade evaluation. Please wait and try again.", "OK");
				}
			}
			catch (Exception ex)
			{
				LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "continue")));
			}
        }

		/// <summary>
		/// Checks run in order and stop at the first failure. A VIN that is present must be 17
		/// characters. From an appraisal, VIN and positive mileage are required. The year and make
		/// must be set either on the trade-in or in the pickers. Only then is the trade-in saved.
		/// </summary>
		private async Task CompleteTradeInInfoScreen()
		{
            if (!string.IsNullOrEmpty(Opportunity.TradeIn.Vin) && Opportunity.TradeIn.Vin.Length > 0 && Opportunity.TradeIn.Vin.Length != 17)
            {
                await CoreMethods.DisplayAlert(
                    "Missing or Incorrect Data",
                    "Please check that VIN is standard length of 17 characters",
                    "OK");

                return;
            }

            if (fromAppraisal)
			{
				string missingInformation = string.Empty;
				if (string.IsNullOrEmpty(Opportunity?.TradeIn?.Vin))
				{
					missingInformation += "\n- VIN Number";
				}
				if (!(Opportunity?.TradeIn?.EstimatedMileage > 0))
				{
					missingInformation += "\n- Mileage";
				}

				if (!string.IsNullOrEmpty(missingInformation))
				{
					missingInformation = "The following fields are required to appraise the vehicle.\n" + missingInformation;
					this.DisplayAlert("Missing Information", missingInformation);
					return;
				}
			}

            // A year stored on the trade-in passes even when the picker is empty, and
            // SubmitTradeIn then keeps it.
            if (Opportunity.TradeIn.Year == null || Opportunity.TradeIn.Year <= 0)
            {
                if(string.IsNullOrEmpty(SelectedYearString))
                {
                    this.DisplayAlert("Missing Information", "Please enter a Year for the TradeIn");
                    return;
                }
            }

            if (string.IsNullOrEmpty(Opportunity.TradeIn.Make))
            {
                if (string.IsNullOrEmpty(SelectedMakeString))
                {
                    this.DisplayAlert("Missing Information", "Please enter a Make for the TradeIn");
                    return;
                }
            }

            

            if (await SubmitTradeIn())
			{
                if (addCustomerTradePending)
                {
                    Logger.LogEvent(TradeInLoggingInfo.CreateAmplitudeEvent(this.LoggingCustomer, this.LoggingOpptyId, this.LoggingOppty, Opportunity.TradeIn, TradeInLoggingInfo.EventTypes.Add));
                }

                addCustomerTradePending = false;

				SaveTradeInStatus(1, true);

				// The page closes after saving unless this is a premium Auto_Truck trade-in with a
				// VIN that did not come from an appraisal. Only that case continues to the damage
				// step.
				if (fromAppraisal || string.IsNullOrEmpty(Opportunity.TradeIn.Vin) || !HasPremium || SelectedVehicleClass != BaseVehicle.VehicleClass.Auto_Truck)
				{
                    if (Opportunity != null)
                    {
                        // A new wholesale buy goes straight to its valuation page, which replaces
                        // this one. Otherwise the saved trade-in is returned to the previous page.
                        if (createWholesaleBuy)
                        {
                            var args = new AppraisalLogEntry { id = Opportunity.TradeIn.Id };
                            await NavigationService.PushPage<AppraisalVehicleValuationPageModel, AppraisalLogEntry>(args);
                            await this.NavigationService.RemovePage(this.InstanceID, true);
                        }
                        else
                        {
                            await NavigationService.PopPage(Opportunity.TradeIn);
                        }

                    }
                    else
                    {
                        await NavigationService.PopPage();
                    }
				}

				else if (!string.IsNullOrEmpty(Opportunity.TradeIn.Vin) && HasPremium && SelectedVehicleClass == BaseVehicle.VehicleClass.Auto_Truck)
				{
					// Damages load after a 250 ms delay. The condition step starts at angle 6.
					TradeInCurrentStep++;
					await LoadDamages(250);
					Step2Completed = false;
					SelectedAnglePosition = 6;
					
					
				}
			}
		}

		private async void CancelButtonClicked()
		{
			await NavigationService.PopPage();
		}

        /// <summary>
        /// Wraps from the last DamageLocation position to 1. With N enum values, position N moves
        /// to 1.
        /// </summary>
        private void NextAngleClicked()
        {
            if (SelectedAnglePosition == Enum.GetValues(typeof(DamageLocation)).Length)
            {
                SelectedAnglePosition = 1;
            }
            else
            {
                SelectedAnglePosition++;
            }

            UpdateCanvas();
        }

        /// <summary>
        /// Wraps from 1 to the last DamageLocation position, using the enum's value count.
        /// </summary>
        private void PreviousAngleClicked()
        {
            if (SelectedAnglePosition == 1)
            {
                SelectedAnglePosition = Enum.GetValues(typeof(DamageLocation)).Length;
            }
            else
            {
                SelectedAnglePosition--;
            }

            UpdateCanvas();
        }

        /// <summary>
        /// The setter turns the position into a DamageLocation name, which in turn sets the angle
        /// image.
        /// </summary>
        public int SelectedAnglePosition
        {
            get
            {
                return selectedAnglePosition;
            }
            set
            {
                selectedAnglePosition = value;
                CurrentDamageAngle = Enum.GetName(typeof(DamageLocation), selectedAnglePosition);
                RaisePropertyChanged();
            }
        }

        protected override void ViewIsAppearing(object sender, System.EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            BindDamageCanvasHandlers();
        }

        protected override void ViewIsDisappearing(object sender, System.EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);

            UnBindDamageCanvasHandlers();
        }

        /// <summary>
        /// The command parameter must match a TradeInOwnership member name exactly. Enum.Parse is
        /// case-sensitive and throws for any other text.
        /// </summary>
        private void OwnershipChanged(string ownership)
        {
            TradeInCurrentOwnership = (TradeInOwnership)Enum.Parse(typeof(TradeInOwnership), ownership);
        }

        /// <summary>
        /// Looks damages up by the trade-in's TradeInId. A failed request shows an alert and leaves
        /// the list as it was. Returned results replace the list and redraw the canvas. The loading
        /// flags are always cleared.
        /// </summary>
        private async Task LoadDamages(int delay = 0)
        {
            try
            {
                if (Opportunity == null || Opportunity.TradeIn == null)
                {
                    return;
                }

                if (delay > 0)
                {
                    await Task.Delay(delay);
                }
                this.IsLoadingData = true;
                LoadingDamages = true;
                DefaultResponse<TradeInDamage> damagesResponse = await tradeinDamageEndpoint.GetAsync(new TradeInDamageQuery { TradeInId = Opportunity.TradeIn.TradeInId }, false);

                if (damagesResponse.RequestFailed)
                {
                    this.IsLoadingData = false;
                    this.loadingVehicle = false;
                    LoadingDamages = false;
                    await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                    return;
                }

                if (damagesResponse != null && damagesResponse.Results != null)
                {
                    Damages.Clear();
                    foreach (var damageItem in damagesResponse.Results)
                    {
                        Damages.Add(damageItem);
                    }

                    UpdateCanvas();
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "update the customer")));
            }

            finally
            {
                LoadingDamages = false;
                this.IsLoadingData = false;

            }
        }

        private async Task LoadTestDamages()
        {
            await Task.Delay(2000);
        }

        /// <summary>
        /// A manual refresh redraws the canvas again after loading, which also covers a failed
        /// load.
        /// </summary>
        private async void RefreshDamages()
        {
            await LoadDamages();
            UpdateCanvas();
        }

        #endregion


        #region TradeIn Info And Selection Methods

        /// <summary>
        /// Outside a vehicle load, changing the class clears the year, make, model and trim,
        /// empties their lists, resets the colors and refreshes the mileage label.
        /// </summary>
        public BaseVehicle.VehicleClass SelectedVehicleClass
        {
            get
            {
                return selectedVehicleClass;
            }
            set
            {
                selectedVehicleClass = value;

                RaisePropertyChanged();

                if (loadingVehicle)
                {
                    return;
                }

                SelectedYearString = null;
                SelectedMakeString = null;
                SelectedModelString = null;
                SelectedTrim = null;

                Makes.Clear();
                this.Models.Clear();
                Trims.Clear();
                ResetColors();
                RaisePropertyChanged("MileageLabel");
            }
        }

        public List<BaseVehicle.VehicleClass> VehicleClasses { get { return vehicleClasses; } set { vehicleClasses = value; RaisePropertyChanged(); } }
        public SmartCollection<string> Years { get { return years; } set { years = value; RaisePropertyChanged(); } }
        public SmartCollection<string> Makes { get { return makes; } set { makes = value; RaisePropertyChanged(); } }
        public SmartCollection<string> Models { get { return models; } set { models = value; RaisePropertyChanged(); } }
        public SmartCollection<VehicleTrim> Trims { get { return trims; } set { trims = value; RaisePropertyChanged(); } }
        public SmartCollection<InteriorColor> InteriorColors { get { return interiorColors; } set { interiorColors = value; RaisePropertyChanged(); } }
        public SmartCollection<ExteriorColor> ExteriorColors { get { return exteriorColors; } set { exteriorColors = value; RaisePropertyChanged(); } }
        /// <summary>
        /// Setting a non-null query reloads makes without awaiting the load, unless a vehicle load
        /// is running. SelectedYearString sets this property, which starts the year-to-make step of
        /// the cascade.
        /// </summary>
        public VehicleMakeQuery MakePickerQuery
        {
            get { return makePickerQuery; }
            set
            {
                makePickerQuery = value;
                if (loadingVehicle)
                {
                    RaisePropertyChanged(() => MakePickerQuery);
                    return;
                }
                if (value != null)
                {
                    BindVehicleMakes();
                }
                RaisePropertyChanged(() => MakePickerQuery);
            }
        }
        /// <summary>
        /// Same pattern for models. SelectedMakeString sets this query.
        /// </summary>
        public IQuery ModelPickerQuery
        {
            get { return modelPickerQuery; }
            set
            {
                modelPickerQuery = value;
                if (loadingVehicle)
                {
                    RaisePropertyChanged(() => ModelPickerQuery);
                    return;
                }
                if (value != null)
                {
                    BindVehicleModels();
                }
                RaisePropertyChanged(() => ModelPickerQuery);
            }
        }
        /// <summary>
        /// Same pattern for trims. SelectedModelString sets this query.
        /// </summary>
        public IQuery TrimPickerQuery
        {
            get { return trimPickerQuery; }
            set
            {
                trimPickerQuery = value;
                if (loadingVehicle)
                {
                    RaisePropertyChanged(() => TrimPickerQuery);
                    return;
                }
                if (value != null)
                {
                    BindVehicleTrims();
                }
                RaisePropertyChanged(() => TrimPickerQuery);
            }
        }

        /// <summary>
        /// Same pattern for colors. SelectedTrim sets this query when the trim has an id.
        /// </summary>
        public IQuery VehicleManufactureQuery
        {
            get { return vehicleManufactureQuery; }
            set
            {
                vehicleManufactureQuery = value;
                if (loadingVehicle)
                {
                    RaisePropertyChanged(() => VehicleManufactureQuery);
                    return;
                }
                if (value != null)
                {
                    BindVehicleColors();
                }
                RaisePropertyChanged(() => VehicleManufactureQuery);
            }
        }

        /// <summary>
        /// A non-empty year always builds the make query for that year and the current class.
        /// Outside a vehicle load, picking "2019" also clears the make, model and trim and resets
        /// the colors. Exceptions are logged.
        /// </summary>
        public string SelectedYearString
        {
            get { return selectedYearString; }
            set
            {
                try
                {
                    selectedYearString = value;
                    if (!string.IsNullOrEmpty(selectedYearString))
                    {
                        MakePickerQuery = new VehicleMakeQuery { Year = selectedYearString, Class = this.SelectedVehicleClass };
                    }

                    if (loadingVehicle)
                    {
                        RaisePropertyChanged(() => SelectedYearString);
                        return;
                    }
                    RaisePropertyChanged(() => SelectedYearString);
                    SelectedMakeString = null;
                    Models.Clear();
                    Trims.Clear();
                    ResetColors();
                    SelectedModelString = null;
                    SelectedTrim = null;

                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "set the Year")));
                }
            }
        }

        /// <summary>
        /// The make's id comes from makeDictionary. A name not in it leaves the id null in the
        /// model query. A year is required for the query.
        /// </summary>
        public string SelectedMakeString
        {
            get { return selectedMakeString; }
            set
            {
                try
                {
                    selectedMakeString = value;
                    if (!string.IsNullOrEmpty(selectedMakeString) && !string.IsNullOrEmpty(SelectedYearString))
                    {
                        int? id;
                        makeDictionary.TryGetValue(selectedMakeString, out id);
                        ModelPickerQuery = new VehicleModelQuery { Make = id, Year = SelectedYearString };
                    }
                    if (loadingVehicle)
                    {
                        RaisePropertyChanged(() => SelectedMakeString);
                        return;
                    }
                    RaisePropertyChanged(() => SelectedMakeString);
                    Models.Clear();
                    Trims.Clear();
                    ResetColors();
                    SelectedModelString = null;
                    SelectedTrim = null;

                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "set the Make")));
                }
            }
        }

        /// <summary>
        /// The trim query uses the make name rather than its id. Outside a load, trims and colors
        /// are cleared.
        /// </summary>
        public string SelectedModelString
        {
            get { return selectedModelString; }
            set
            {
                try
                {
                    selectedModelString = value;
                    if (!string.IsNullOrEmpty(SelectedMakeString) && !string.IsNullOrEmpty(SelectedYearString) && !string.IsNullOrEmpty(selectedModelString))
                    {
                        TrimPickerQuery = new VehicleTrimQuery { Make = SelectedMakeString, Model = selectedModelString, Year = SelectedYearString };
                    }

                    if (loadingVehicle)
                    {
                        RaisePropertyChanged(() => SelectedModelString);
                        return;
                    }
                    Trims.Clear();
                    ResetColors();
                    SelectedTrim = null;
                    RaisePropertyChanged(() => SelectedModelString);
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "set the Model")));
                }
            }

        }

        /// <summary>
        /// A trim with an id builds the manufacture query that loads its colors. Outside a load,
        /// the colors are reset to their single blank entry.
        /// </summary>
        public VehicleTrim SelectedTrim
        {
            get { return selectedTrim; }
            set
            {
                selectedTrim = value;
                if (selectedTrim?.id != null)
                {
                    VehicleManufactureQuery = new VehicleManufactureDataQuery { TrimID = selectedTrim.id.Value };
                }
                if (loadingVehicle)
                {
                    RaisePropertyChanged(() => SelectedTrim);
                    return;
                }
                ResetColors();
                RaisePropertyChanged(() => SelectedTrim);
            }
        }

        public InteriorColor SelectedInteriorColor { get { return selectedInteriorColor; } set { selectedInteriorColor = value; RaisePropertyChanged(); } }
        public ExteriorColor SelectedExteriorColor { get { return selectedExteriorColor; } set { selectedExteriorColor = value; RaisePropertyChanged(); } }

        public string ContinueButtonText { get { return continueButtonText; } set { continueButtonText = value; RaisePropertyChanged(); } }

        public decimal TotalAprsValue { get { return totalAprsValue; } set { totalAprsValue = value; RaisePropertyChanged(); } }
        /// <summary>
        /// Formatted as currency with two decimals in the current culture. GetTotalAprsValue raises
        /// this name, because the TotalAprsValue setter does not.
        /// </summary>
        public string TotalAprsValueFormatted { get { return TotalAprsValue.ToString("C2"); } }

        /// <summary>
        /// Makes are rebuilt from the query results, keeping one entry per make id. Results (Ford,
        /// 5) and (Ford, 5) give a single Ford. A failed request shows an alert and leaves both the
        /// list and makeDictionary empty.
        /// </summary>
        private async Task BindVehicleMakes()
        {
            try
            {
                Makes.Clear();

                if (MakePickerQuery != null)
                {
                    DefaultResponse<VehicleMake> vehicleMakesResponse = await vehicleMakesEndpoint.GetAsync(MakePickerQuery, false);
                    if (vehicleMakesResponse.RequestFailed)
                    {
                        await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }
                    if (!vehicleMakesResponse.RequestFailed && vehicleMakesResponse.Results != null)
                    {
                        Makes.Clear();
                        makeDictionary.Clear();
                        foreach (VehicleMake i in vehicleMakesResponse.Results)
                        {
                            if (!makeDictionary.ContainsValue(i.id))
                            {
                                Makes.Add(i.Make);
                                makeDictionary.Add(i.Make, i.id);
                            }
                        }
                    }
                }

                RaisePropertyChanged(() => Makes);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle makes")));
            }
        }

        /// <summary>
        /// Models are added in the order returned, with no de-duplication. A failed request shows
        /// an alert and leaves the list empty.
        /// </summary>
        private async Task BindVehicleModels()
        {
            try
            {
                Models.Clear();

                if (ModelPickerQuery != null)
                {
                    DefaultResponse<VehicleModel> vehicleModelsResponse = await vehicleModelsEndpoint.GetAsync(ModelPickerQuery, false);
                    if (vehicleModelsResponse.RequestFailed)
                    {
                        await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }
                    if (!vehicleModelsResponse.RequestFailed && vehicleModelsResponse.Results != null)
                    {

                        foreach (VehicleModel i in vehicleModelsResponse.Results)
                        {
                            Models.Add(i.Model);
                        }
                    }
                }

                RaisePropertyChanged(() => Models);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle models")));
            }
        }

        /// <summary>
        /// With a VIN, trims come from the VIN lookup. Otherwise they come from year, make and
        /// model.
        /// </summary>
        private async Task BindVehicleTrims()
        {
            try
            {
                Trims.Clear();

                if (!string.IsNullOrWhiteSpace(Opportunity.TradeIn.Vin))
                {
                    await BindVehicleTrimsByVIN();
                }
                else
                {
                    await BindVehicleTrimsByYearMakeModel();
                }

                RaisePropertyChanged(() => Trims);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle trims")));
            }
        }

        private async Task BindVehicleTrimsByYearMakeModel()
        {
            try
            {
                if (TrimPickerQuery != null)
                {
                    var response = await vehicleTrimsEndpoint.GetAsync(TrimPickerQuery, false);
                    if (response.RequestFailed)
                    {
                        await CoreMethods.DisplayAlert("Endpoint Failure", "There was an error processing your request. Please try again.", "OK");
                        return;
                    }
                    if (!response.RequestFailed && response.Results != null)
                    {
                        foreach (VehicleTrim i in response.Results)
                        {
                            Trims.Add(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle trims by year, make and model")));
            }
        }

        /// <summary>
        /// A VIN lookup that returns no trims falls back to the year, make and model query. A
        /// failed lookup throws, and the exception is logged with Trims left empty.
        /// </summary>
        private async Task BindVehicleTrimsByVIN()
        {
            try
            {
                var response = await vehicleEndpoint.GetAsync(new VehicleQuery() { Vin = Opportunity.TradeIn.Vin }, false);
                if (response?.Success != true || response?.Result == null)
                {
                    throw new Exception("An unknown exception occurred while trying to get the vehicle trims by vin lookup");
                }
                if (response.Result.VehicleTrims == null || !response.Result.VehicleTrims.Any())
                {
                    await BindVehicleTrimsByYearMakeModel();
                    return;
                }

                foreach (VehicleTrim i in response.Result.VehicleTrims)
                {
                    Trims.Add(i);
                }
                return;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle trims by vin lookup")));
            }
        }

        /// <summary>
        /// Each color picker gets a new collection holding one entry with an empty description,
        /// already selected, so there is always a valid selection.
        /// </summary>
        private void ResetColors()
        {
            InteriorColors = new SmartCollection<InteriorColor>
            {
                new InteriorColor() { Description = string.Empty }
            };
            SelectedInteriorColor = InteriorColors.First();

            ExteriorColors = new SmartCollection<ExteriorColor>
            {
                new ExteriorColor() { Description = string.Empty }
            };
            SelectedExteriorColor = ExteriorColors.First();
        }

        /// <summary>
        /// A color type is replaced only when the response contains that type, matched
        /// case-insensitively. A response with only exterior colors keeps the interior blank entry,
        /// while the exterior list is replaced and its selection cleared. A failed request throws
        /// after the reset, and the exception is logged.
        /// </summary>
        private async Task BindVehicleColors()
        {
            try
            {
                ResetColors();
                if (VehicleManufactureQuery != null)
                {
                    DefaultResponse<VehicleManufactureData> response = await vehicleManufactureEndpoint.GetAsync(VehicleManufactureQuery, false);
                    if (response?.Success != true || response?.Result == null)
                    {
                        throw new Exception("An unknown exception occurred while trying to get the vehicle colors.");
                    }
                    if (response.Result.VehicleColors?.Count > 0)
                    {
                        if (response.Result.VehicleColors.Any(c => c.Type.Equals("Interior", StringComparison.OrdinalIgnoreCase)))
                        {
                            InteriorColors.Clear();
                            SelectedInteriorColor = null;
                        }
                        if (response.Result.VehicleColors.Any(c => c.Type.Equals("Exterior", StringComparison.OrdinalIgnoreCase)))
                        {
                            ExteriorColors.Clear();
                            SelectedExteriorColor = null;
                        }
                        foreach (var c in response.Result.VehicleColors)
                        {
                            if (c.Type.Equals("Interior", StringComparison.OrdinalIgnoreCase))
                            {
                                InteriorColors.Add(new InteriorColor { Description = c.Description });
                            }
                            if (c.Type.Equals("Exterior", StringComparison.OrdinalIgnoreCase))
                            {
                                ExteriorColors.Add(new ExteriorColor { Description = c.Description });
                            }
                        }
                    }
                }

                RaisePropertyChanged(() => InteriorColors);
                RaisePropertyChanged(() => ExteriorColors);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the vehicle colors")));
            }
        }

        private void YearChanged()
        {

        }

        /// <summary>
        /// The owned-vehicle popup is given the customer when one is loaded, and the opportunity
        /// otherwise.
        /// </summary>
        private async void GoToOwnedVehiclePopup()
        {
            var modal = new CustomerVehiclesPopup();

            if (Customer != null)
            {
                var modalContext = new CustomerVehiclesPageModel(Customer, null);
                modal.BindingContext = modalContext;

            }
            else
            {
                var modalContext = new CustomerVehiclesPageModel(null, Opportunity);
                modal.BindingContext = modalContext;
            }

            await NavigationService.PushPopUpPage(modal);
        }

        /// <summary>
        /// When the response is non-null, a true setting value sets EstBookValueVisible to false.
        /// </summary>
        private async Task GetApplicationSettings()
        {
            var applicateSettingResponse = await applicationSettingEndpoint.GetAsync(HIDE_BOOK_VALUE_SETTING, false);

            if (applicateSettingResponse != null)
            {
                EstBookValueVisible = !Convert.ToBoolean(applicateSettingResponse.Result.Value);
            }
        }

        /// <summary>
        /// Steps from the list to the info step with a fresh trade-in. Clearing ownerId stops a
        /// previous vehicle's owner from being attached on save.
        /// </summary>
        private async void AddVehicleClicked()
        {

            isEditVehicle = false;
            VehicleInfoVisible = true;

            addCustomerTradePending = true;
            ownerId = 0;

            TradeInCurrentStep++;

            Opportunity.TradeIn = new TradeIn();

            await LoadData();
        }

        /// <summary>
        /// The trade-in enters edit mode only when it has a VIN. The owner id is kept across
        /// LoadData and re-applied, and TradeSaved reflects whether it already has a server vehicle
        /// id.
        /// </summary>
        private async void EditVehicleClicked(TradeIn tradeIn)
        {
            try
            {
                isEditVehicle = true;
                if(string.IsNullOrEmpty(tradeIn.Vin))
                {
                    isEditVehicle = false;
                }
                VehicleInfoVisible = true;

                TradeInCurrentStep++;

                Opportunity.TradeIn = new TradeIn();

                Opportunity.TradeIn = tradeIn;

                ownerId = 0;
                if (Opportunity.TradeIn.VehicleOwnerId > 0)
                {
                    ownerId = Opportunity.TradeIn.VehicleOwnerId;
                }

                await LoadData();

                if (Opportunity.TradeIn != null && Opportunity.TradeIn.TradeInVehicleId > 0)
                {
                    TradeSaved = true;
                }
                else
                {
                    TradeSaved = false;
                }

                if (ownerId > 0)
                {
                    Opportunity.TradeIn.VehicleOwnerId = ownerId;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "edit the vehicle")));
            }
        }

        /// <summary>
        /// After confirmation, the trade-in is detached by setting its OpportunityId to
        /// Constants.Oppty.NoneType and sending a PUT, not deleted. On success the opportunity and
        /// the total are reloaded from the server. An empty list moves on to adding a new trade-in.
        /// </summary>
        private async void RemoveVehicleClicked(TradeIn tradeIn)
        {
            try
            {

                var removeVehicleAlert = await CoreMethods.DisplayAlert("Removing Trade-In Vehicle", "Are you sure you want to remove " + tradeIn.Make + " " + tradeIn.Model + "?", "Yes", "No");
                if (!removeVehicleAlert)
                {
                    return;
                }

                this.IsLoadingData = true;

                var currentTradeInIndex = Opportunity.TradeIns != null ? Opportunity.TradeIns.Where(v => v.Id == tradeIn.Id).First(): null;
                int removeIndex = currentTradeInIndex != null ? Opportunity.TradeIns.IndexOf(currentTradeInIndex) : -1;

                Opportunity.TradeIns[removeIndex].OpportunityId = Constants.Oppty.NoneType;

                DefaultResponse<TradeIn> response = await tradeinEndpoint.PutAsync(Opportunity.TradeIns[removeIndex], false);

                if (response != null && !response.RequestFailed)
                {

                    //Clear the cached store so the latest opportunity is loaded from the server
                    OpportunityQuery.ClearStore();

                    //Get Latest Opportunity Data to Unlock Other Steps
                    Opportunity updatedOpportunity = await OpportunityQuery.GetOpportunityAsync(Opportunity.CustomerId);

                    if (updatedOpportunity != null)
                    {
                        Opportunity = updatedOpportunity;
                        opportunityLastSaved = Opportunity.Clone();
                        // The reloaded TradeIns are copied into a new List.
                        Opportunity.TradeIns = new List<TradeIn>(Opportunity.TradeIns);
                        GetTotalAprsValue();
                    }
                }

                if (Opportunity.TradeIns.Count == 0)
                {
                    Opportunity.TradeIn = new TradeIn();
                    VehicleInfoVisible = true;
                    TradeInCurrentStep++;
                }
                this.IsLoadingData = false;
            }
            catch(Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "Remove trade vehicle from oppty")));
            }
        }

        private async void ViewVehicleClicked(TradeIn tradeIn)
        {
            try
            {
                var currentVehicle = new VehicleDetailsParameters();
                if (Opportunity != null)
                {
                    currentVehicle.Opportunity = Opportunity;
                }
                if (Customer != null)
                {
                    currentVehicle.Customer = Customer;
                }
                if (tradeIn.Id == null)
                {
                    currentVehicle.VehicleId = 0;
                }
                else
                {
                    currentVehicle.VehicleId = tradeIn.Id.Value;
                }
                currentVehicle.VIN = tradeIn.Vin;
                currentVehicle.StockNumber = tradeIn.StockNumber;
                currentVehicle.LotVisible = false;

                await NavigationService.PushPage<VehicleDetailsPageModel, VehicleDetailsParameters>(currentVehicle);
            }
            catch(Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(this.GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "View trade vehicle")));
            }
        }

        /// <summary>
        /// Sums TradeAllowance over every trade-in in the opportunity. Allowances of 4000 and 2500
        /// give 6500, which is then shown through TotalAprsValueFormatted.
        /// </summary>
        private void GetTotalAprsValue()
        {
            TotalAprsValue = 0M;
            foreach (TradeIn tradein in Opportunity.TradeIns)
            {
                TotalAprsValue += tradein.TradeAllowance;
            }
            RaisePropertyChanged("TotalAprsValueFormatted");
        }

        #endregion
    }
}
