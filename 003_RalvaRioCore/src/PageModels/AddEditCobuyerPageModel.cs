/*
 * Drives a form that adds or edits a person related to an opportunity's customer, and saves that
 * person together with a CustomerRelationship record that links them to the current customer and
 * the opportunity. InitializeData loads the state, relationship-type, up-type, position and source
 * lists. It then takes an existing customer from a CustomerRelationshipMessage, or fills the blank
 * customer built by the constructor from a search string. ReturnData folds in either a license
 * scan or a customer picked on the search page. The phone and email commands edit the customer's
 * lists and set the adding and removing flags, and SaveCustomer reads those flags to decide how
 * many updates to send before it pops the page. A save validates the form, copies the flat address
 * fields into PostalAddress, and then creates the relationship for a new customer or updates the
 * customer and its relationship for an existing one.
 */
namespace RalvaRio.Core.PageModels
{
    using RalvaRio.Core.Models;
    using RalvaRio.Core.Queries;
    using RalvaRio.Core.Rules;
    using RalvaRio.Util.Helpers;
    using RalvaRio.Util.Models;
    using RalvaRio.Util.Models.Logging;
    using RalvaRio.Util.PageModels;
    using RalvaRio.Util.ServiceInterfaces;
    using FreshMvvm;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;

    /// <summary>
    /// The page model for the add/edit co-buyer page.
    /// </summary>
    public class AddEditCobuyerPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Each endpoint is created once in the constructor from ClientService, keyed by the route
        /// name passed there, and is disposed and cleared in Dispose.
        /// </summary>
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<Prospect> prospectEndpoint;
        private IEndpointService<SalesPerson> salesPersonEndpoint;
        private IEndpointService<CustomerRelationship> customerRelationshipEndpoint;
        private IEndpointService<RelationshipType> relationshipTypeEndpoint;
        private IEndpointService<UpType> upTypeEndpoint;
        private IEndpointService<Position> positionEndpoint;
        private IEndpointService<Source> sourceEndpoint;
        private IEndpointService<Status> statusEndpoint;
        private IEndpointService<ZipCodeLookup> zipCodeEndpoint;
        private Position selectedPosition;
        private string selectedPhoneType;
        /// <summary>
        /// These backing fields start at default(DateTime), which equals DateTime.MinValue; the
        /// matching getters treat that value as unset and return the current time instead.
        /// </summary>
        private DateTime nextActivityDate;
        private DateTime dateIn;
        private DateTime timeIn;
        private DateTime nextActivityTime;
        private DateTime timeOut;
        /// <summary>
        /// Created in InitializeData; ProcessLicenseScan and SaveCustomer call GetStateId on it, so
        /// both depend on InitializeData having run first.
        /// </summary>
        private StateList stateList;
        private UpType selectedUpType;
        private Source selectedUpSource;
        private SubSource selectedSubSource;
        private List<Source> AllSources;
        private bool opportunityCompleted;
        private bool canResetDNE;
        private bool canEditCellDnt;
        private bool canEditDNC;
        private bool canEditCustomerEmail;
        private bool canEditCustomerPhone;
        private bool canCompleteOtherUserTasks;
        private bool canAdminSalesTeam;
        private bool subSourcesVisible;
        /// <summary>
        /// Set by AddCustomerPhone and AddCustomerEmail; SaveCustomer reads it to choose the update
        /// path, and clears it only after that update succeeds.
        /// </summary>
        private bool adding;
        /// <summary>
        /// Set by RemovePhoneClicked and RemoveEmailClicked; while it is set, SaveCustomer appends
        /// the queued id-only stubs from CustomerPhones and CustomerEmailAddresses before it sends
        /// the customer.
        /// </summary>
        private bool removing;
        private bool enableLicenseScanOverride;
        private Opportunity opportunity;
        private ICommand addNewOpportunityClickedCommand;
        private ICommand scanLicenseCommand;
        private ICommand saveCustomerClickCommand;
        private ICommand addPhoneClickCommand;
        private ICommand addEmailClickCommand;
        private ICommand removePrimaryPhonesCommand;
        private ICommand removePhoneClickedCommand;
        private ICommand removePrimaryEmailsCommand;
        private ICommand removeEmailClickedCommand;
        private ExtendedCommand addEmployeeClickCommand;
        private ExtendedCommand<SalesTeamEmployee> removeEmployeeClickCommand;
        private ICommand employeePositionChangedCommand;
        private ICommand zipCodeCompletedCommand;
        private ICommand phoneTextEntryChangedCommand;
        /// <summary>
        /// Bound to the search entry; SearchButtonClicked copies it into the relationship message
        /// before it opens the search page.
        /// </summary>
        private string searchString;
        /// <summary>
        /// Comes from the Opportunity or CustomerRelationshipMessage passed to InitializeData and
        /// stays 0 otherwise. CheckPermissions treats 0 as granting phone, email and sales-team
        /// editing, and both save paths write it as the relationship's Opportunityid.
        /// </summary>
        private int opportunityId;
        /// <summary>
        /// The relationship being edited, taken from the init message. ReturnData clears it when a
        /// different customer is picked, and UpdateCustomer may delete it before it writes the new
        /// relationship.
        /// </summary>
        private CustomerRelationship customerRelationship;
        private List<CustomerRelationship> customerRelationships;
        /// <summary>
        /// Both CreateCustomer and UpdateCustomer read CurrentCustomer.id.Value from this message
        /// for PersonId. A save therefore needs the page to have been opened with a message whose
        /// current customer has an id.
        /// </summary>
        private CustomerRelationshipMessage customerRelationshipMessage;
        /// <summary>
        /// Required by ValidateInputs; its Id becomes RelationshipTypeId on the relationship that
        /// is saved.
        /// </summary>
        private RelationshipType selectedRelationshipType;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditCobuyerPageModel"/> class.
        /// </summary>
        public AddEditCobuyerPageModel()
        {
            // The strings name the server resources; the customer endpoint handles PUTs of the
            // person, and the relationship endpoint handles PUTs and deletes of the link.
            this.customerEndpoint = this.ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            this.prospectEndpoint = this.ClientService.AppEndpoint<Prospect>("Prospects");
            this.salesPersonEndpoint = this.ClientService.AppEndpoint<SalesPerson>("EmployeesBasic");
            this.customerRelationshipEndpoint = this.ClientService.AppEndpoint<CustomerRelationship>("CustomerRelationships");
            this.relationshipTypeEndpoint = this.ClientService.AppEndpoint<RelationshipType>("RelationshipTypes");
            this.upTypeEndpoint = this.ClientService.AppEndpoint<UpType>("UpTypes");
            this.positionEndpoint = this.ClientService.AppEndpoint<Position>("Positions");
            this.sourceEndpoint = this.ClientService.AppEndpoint<Source>("Sources");
            this.statusEndpoint = this.ClientService.AppEndpoint<Status>("StatusList");
            this.zipCodeEndpoint = this.ClientService.AppEndpoint<ZipCodeLookup>("ZipCodeLookup");

            // The remove and clear-primary commands take the tapped Phone or EmailAddress as their
            // parameter and are created with trackEvent set to true. The phone text handler is a
            // plain Xamarin.Forms Command<Phone>.
            this.ScanLicenseCommand = new ExtendedCommand(this.ScanLicense);
            this.SaveCustomerClickCommand = new ExtendedCommand(this.SaveCustomerClick);
            this.AddPhoneClickCommand = new ExtendedCommand(this.AddCustomerPhone);
            this.AddEmailClickCommand = new ExtendedCommand(this.AddCustomerEmail);
            this.RemovePrimaryPhonesCommand = new ExtendedCommand<Phone>(this.RemovePrimaryPhones, trackEvent: true);
            this.RemovePhoneClickedCommand = new ExtendedCommand<Phone>(this.RemovePhoneClicked, trackEvent: true);
            this.RemovePrimaryEmailsCommand = new ExtendedCommand<EmailAddress>(this.RemovePrimaryEmails, trackEvent: true);
            this.RemoveEmailClickedCommand = new ExtendedCommand<EmailAddress>(this.RemoveEmailClicked, trackEvent: true);
            this.ZipCodeCompletedCommand = new ExtendedCommand(this.ZipCodeCompleted);
            this.PhoneTextEntryChangedCommand = new Command<Phone>(this.PhoneTextEntryChanged);
            this.SearchButtonClickedCommand = new ExtendedCommand(this.SearchButtonClicked);
            this.CopyAddressClickedCommand = new ExtendedCommand(this.CopyAddressClicked);

            // Gives the form a blank new customer with id and Id 0 and one empty phone and one
            // empty email row. ParseSearch writes into Phones[0] and EmailAddresses[0], so it
            // relies on these rows existing. CompanyId is taken from the impersonated company.
            if (this.Customer == null)
            {
                this.Customer = new ALNOVIACustomer
                {
                    id = 0,
                    Id = 0,
                    CompanyId = this.ClientService.CurrentUser.ImpersonatedCompany.Id,
                    Phones = new List<Phone>
                    {
                        new Phone()
                    },
                    EmailAddresses = new List<EmailAddress>
                    {
                        new EmailAddress()
                    },
                };
            }

            // Provides an active opportunity with empty sales-team and trade-in lists in the
            // current company and child company, so code that reads Opportunity, such as the
            // SubSourcesVisible setter, has an object to work on.
            if (this.Opportunity == null)
            {
                this.Opportunity = new Opportunity
                {
                    Status = "Active",
                    SalesTeamEmployees = new List<SalesTeamEmployee>(),
                    TradeIns = new List<TradeIn>(),
                    CompanyId = this.ClientService.CurrentUser.CurrentCompanyId,
                    ChildCompanyId = this.ClientService.CurrentUser.CurrentChildCompanyId,
                };
            }

            // These lists collect the id-only stubs queued by the remove handlers; they start
            // empty and nothing in this class clears them again.
            this.CustomerEmailAddresses = new List<EmailAddress>();
            this.CustomerPhones = new List<Phone>();

            // The picker collections are created empty here so that InitializeData can Reset them
            // in place instead of replacing them.
            this.States = new SmartCollection<string>();
            this.RelationshipTypes = new SmartCollection<RelationshipType>();
            this.UpTypes = new SmartCollection<UpType>();
            this.Positions = new SmartCollection<Position>();
            this.UpSources = new SmartCollection<Source>();
            this.SubSources = new SmartCollection<SubSource>();
        }

        /// <summary>
        /// Set to true by ProcessLicenseScan and reset to false at the start of every ReturnData
        /// and after a successful save. While it is true, SaveCustomer writes license-scan audit
        /// comments onto the customer.
        /// </summary>
        public bool EnableLicenseScanOverride
        {
            get
            {
                return this.enableLicenseScanOverride;
            }

            set
            {
                this.enableLicenseScanOverride = value;
                // inform the customer model
                if (this.Customer != null)
                {
                    this.Customer.EnableLicenseScanOverride = value;
                }

                // CanEditCustomerName and CanEditCustomerAddress are computed from the customer on
                // every read, so they get notifications here after the customer's flag has
                // changed.
                this.RaisePropertyChanged(() => this.CanEditCustomerName);
                this.RaisePropertyChanged(() => this.CanEditCustomerAddress);
            }
        }

        /// <summary>
        /// This flag and the other Can* flags that have backing fields are assigned once, by
        /// CheckPermissions at the end of InitializeData.
        /// </summary>
        public bool CanResetDNE
        {
            get
            {
                return this.canResetDNE;
            }

            set
            {
                this.canResetDNE = value;
                this.RaisePropertyChanged("CanResetDNE");
            }
        }

        public bool CanEditCellDnt
        {
            get
            {
                return this.canEditCellDnt;
            }

            set
            {
                this.canEditCellDnt = value;
                this.RaisePropertyChanged("CanEditCellDnt");
            }
        }

        public bool CanEditDNC
        {
            get
            {
                return this.canEditDNC;
            }

            set
            {
                this.canEditDNC = value;
                this.RaisePropertyChanged("CanEditDNC");
            }
        }

        /// <summary>
        /// Both values are evaluated from the current Customer on every read; the only change
        /// notifications for them are raised by the EnableLicenseScanOverride setter.
        /// </summary>
        public bool CanEditCustomerName => CustomerRules.CanEditName(this.Customer);

        public bool CanEditCustomerAddress => CustomerRules.CanEditAddress(this.Customer);

        public bool CanEditCustomerEmail
        {
            get
            {
                return this.canEditCustomerEmail;
            }

            set
            {
                this.canEditCustomerEmail = value;
                this.RaisePropertyChanged("CanEditCustomerEmail");
            }
        }

        public bool CanEditCustomerPhone
        {
            get
            {
                return this.canEditCustomerPhone;
            }

            set
            {
                this.canEditCustomerPhone = value;
                this.RaisePropertyChanged("CanEditCustomerPhone");
            }
        }

        public bool CanCompleteOtherUserTasks
        {
            get
            {
                return this.canCompleteOtherUserTasks;
            }

            set
            {
                this.canCompleteOtherUserTasks = value;
                this.RaisePropertyChanged("CanCompleteOtherUserTasks");
            }
        }

        public bool CanAdminSalesTeam
        {
            get
            {
                return this.canAdminSalesTeam;
            }

            set
            {
                this.canAdminSalesTeam = value;
                this.RaisePropertyChanged("CanAdminSalesTeam");
            }
        }

        /// <summary>
        /// Takes no argument from this page model, so its value does not depend on the customer or
        /// the opportunity.
        /// </summary>
        public bool CanScanLicense => CustomerRules.CanScanLicense();

        #region Display Properties

        /// <summary>
        /// Gets or sets the selected phone type.
        /// </summary>
        public string SelectedPhoneType
        {
            get
            {
                return this.selectedPhoneType;
            }

            set
            {
                this.selectedPhoneType = value;
                this.RaisePropertyChanged("SelectedPhoneType");
            }
        }

        /// <summary>
        /// Gets or sets the next activity date.
        /// </summary>
        public DateTime NextActivityDate
        {
            get
            {
                // The unset value is not stored, so each read before the first set returns a fresh
                // DateTime.Now; the four DateTime properties below follow the same rule.
                if (this.nextActivityDate == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                return this.nextActivityDate;
            }

            set
            {
                this.nextActivityDate = value;
                this.RaisePropertyChanged("NextActivityDate");
            }
        }

        /// <summary>
        /// Gets or sets the date in.
        /// </summary>
        public DateTime DateIn
        {
            get
            {
                if (this.dateIn == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                return this.dateIn;
            }

            set
            {
                this.dateIn = value;
                this.RaisePropertyChanged("DateIn");
            }
        }

        /// <summary>
        /// Gets or sets the time in.
        /// </summary>
        public DateTime TimeIn
        {
            get
            {
                if (this.timeIn == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                return this.timeIn;
            }

            set
            {
                this.timeIn = value;
                this.RaisePropertyChanged("TimeIn");
            }
        }

        /// <summary>
        /// Gets or sets the next activity time.
        /// </summary>
        public DateTime NextActivityTime
        {
            get
            {
                if (this.nextActivityTime == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                return this.nextActivityTime;
            }

            set
            {
                this.nextActivityTime = value;
                this.RaisePropertyChanged("NextActivityTime");
            }
        }

        /// <summary>
        /// Gets or sets the time out.
        /// </summary>
        public DateTime TimeOut
        {
            get
            {
                if (this.timeOut == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                return this.timeOut;
            }

            set
            {
                this.timeOut = value;
                this.RaisePropertyChanged("TimeOut");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the opportunity has been completed or not.
        /// </summary>
        public bool OpportunityCompleted
        {
            get
            {
                return this.opportunityCompleted;
            }

            set
            {
                this.opportunityCompleted = value;
                this.RaisePropertyChanged("OpportunityCompleted");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sub sources are to be visible or not.
        /// </summary>
        public bool SubSourcesVisible
        {
            get
            {
                return this.subSourcesVisible;
            }

            set
            {
                // Sub-sources can be shown only for a new opportunity; for any other opportunity
                // the field is forced to false whatever is assigned. The setter reads Opportunity,
                // so it must not run after Dispose has cleared it.
                if (this.Opportunity.IsNewOpportunity)
                {
                    this.subSourcesVisible = value;
                    this.RaisePropertyChanged("SubSourcesVisible");
                }
                else
                {
                    this.subSourcesVisible = false;
                    this.RaisePropertyChanged("SubSourcesVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        public ALNOVIACustomer Customer
        {
            // Plain auto-property with no change notification; code that replaces the customer
            // raises "Customer" itself, as InitializeData and GetCustomerData do.
            get; set;
        }

        /// <summary>
        /// Read only by HasOpptyPrimaryChanged, as the baseline it compares the current
        /// opportunity's primary sales-team member against.
        /// </summary>
        private Opportunity originalOppty { get; set; }

        /// <summary>
        /// Gets or sets the opportunity.
        /// </summary>
        public Opportunity Opportunity
        {
            get
            {
                return this.opportunity;
            }

            set
            {
                // Every sales-team employee is pointed back at the newly assigned opportunity. A
                // null opportunity or a null employee list skips the loop, so assigning null from
                // Dispose is allowed.
                this.opportunity = value;
                if (this.opportunity?.SalesTeamEmployees != null)
                {
                    foreach (SalesTeamEmployee ste in this.opportunity.SalesTeamEmployees)
                    {
                        ste.Opportunity = this.opportunity;
                    }
                }

                this.RaisePropertyChanged("Opportunity");
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the add new opportunity clicked.
        /// </summary>
        public ICommand AddNewOpportunityClickedCommand
        {
            get
            {
                return this.addNewOpportunityClickedCommand;
            }

            set
            {
                this.addNewOpportunityClickedCommand = value;
                this.RaisePropertyChanged(() => this.AddNewOpportunityClickedCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the scan license button clicked.
        /// </summary>
        public ICommand ScanLicenseCommand
        {
            get
            {
                return this.scanLicenseCommand;
            }

            set
            {
                this.scanLicenseCommand = value;
                this.RaisePropertyChanged(() => this.ScanLicenseCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the sale customer button clicked.
        /// </summary>
        public ICommand SaveCustomerClickCommand
        {
            get
            {
                return this.saveCustomerClickCommand;
            }

            set
            {
                this.saveCustomerClickCommand = value;
                this.RaisePropertyChanged(() => this.SaveCustomerClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the add phone button clicked.
        /// </summary>
        public ICommand AddPhoneClickCommand
        {
            get
            {
                return this.addPhoneClickCommand;
            }

            set
            {
                this.addPhoneClickCommand = value;
                this.RaisePropertyChanged(() => this.AddPhoneClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the add email button clicked.
        /// </summary>
        public ICommand AddEmailClickCommand
        {
            get
            {
                return this.addEmailClickCommand;
            }

            set
            {
                this.addEmailClickCommand = value;
                this.RaisePropertyChanged(() => this.AddEmailClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the remove primary phones button clicked.
        /// </summary>
        public ICommand RemovePrimaryPhonesCommand
        {
            get
            {
                return this.removePrimaryPhonesCommand;
            }

            set
            {
                this.removePrimaryPhonesCommand = value;
                this.RaisePropertyChanged(() => this.RemovePrimaryPhonesCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the remove phone button clicked.
        /// </summary>
        public ICommand RemovePhoneClickedCommand
        {
            get
            {
                return this.removePhoneClickedCommand;
            }

            set
            {
                this.removePhoneClickedCommand = value;
                this.RaisePropertyChanged(() => this.RemovePhoneClickedCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the remove primary emails button clicked.
        /// </summary>
        public ICommand RemovePrimaryEmailsCommand
        {
            get
            {
                return this.removePrimaryEmailsCommand;
            }

            set
            {
                this.removePrimaryEmailsCommand = value;
                this.RaisePropertyChanged(() => this.RemovePrimaryEmailsCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the remove email button clicked.
        /// </summary>
        public ICommand RemoveEmailClickedCommand
        {
            get
            {
                return this.removeEmailClickedCommand;
            }

            set
            {
                this.removeEmailClickedCommand = value;
                this.RaisePropertyChanged(() => this.RemoveEmailClickedCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the add employee button clicked.
        /// </summary>
        public ExtendedCommand AddEmployeeClickCommand
        {
            get
            {
                return this.addEmployeeClickCommand;
            }

            set
            {
                this.addEmployeeClickCommand = value;
                this.RaisePropertyChanged(() => this.AddEmployeeClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the remove employee button clicked.
        /// </summary>
        public ExtendedCommand<SalesTeamEmployee> RemoveEmployeeClickCommand
        {
            get
            {
                return this.removeEmployeeClickCommand;
            }

            set
            {
                this.removeEmployeeClickCommand = value;
                this.RaisePropertyChanged(() => this.RemoveEmployeeClickCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the employee position changed.
        /// </summary>
        public ICommand EmployeePositionChangedCommand
        {
            get
            {
                return this.employeePositionChangedCommand;
            }

            set
            {
                this.employeePositionChangedCommand = value;
                this.RaisePropertyChanged(() => this.EmployeePositionChangedCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the zip code completed.
        /// </summary>
        public ICommand ZipCodeCompletedCommand
        {
            get
            {
                return this.zipCodeCompletedCommand;
            }

            set
            {
                this.zipCodeCompletedCommand = value;
                this.RaisePropertyChanged(() => this.ZipCodeCompletedCommand);
            }
        }

        /// <summary>
        /// Gets or sets the command to handle the phone text entry changed.
        /// </summary>
        public ICommand PhoneTextEntryChangedCommand
        {
            get
            {
                return this.phoneTextEntryChangedCommand;
            }

            set
            {
                this.phoneTextEntryChangedCommand = value;
                this.RaisePropertyChanged(() => this.PhoneTextEntryChangedCommand);
            }
        }

        /// <summary>
        /// Get-only, and assigned only in the constructor, which is why Dispose does not clear
        /// these two commands.
        /// </summary>
        public ICommand SearchButtonClickedCommand { get; }

        public ICommand CopyAddressClickedCommand { get; }

        #endregion

        public string SearchString
        {
            get
            {
                return this.searchString;
            }

            set
            {
                this.searchString = value;
                this.RaisePropertyChanged("SearchString");
            }
        }

        /// <summary>
        /// The default method to handle the cleanup of this object.
        /// </summary>
        /// <param name="disposing">If true, dispose...if false, don't dispose.</param>
        public override void Dispose(bool disposing)
        {
            // The teardown runs only while IsDisposed is false, but base.Dispose is called on
            // every path.
            if (!this.IsDisposed)
            {
                if (disposing)
                {
                    // remove the observers
                    MessagingCenter.Unsubscribe<SalesTeamMessage>(this, nameof(SalesTeamMessage));

                    this.customerEndpoint?.Dispose();
                    this.prospectEndpoint?.Dispose();
                    this.salesPersonEndpoint?.Dispose();
                    this.customerRelationshipEndpoint.Dispose();
                    this.relationshipTypeEndpoint.Dispose();
                    this.upTypeEndpoint?.Dispose();
                    this.positionEndpoint?.Dispose();
                    this.sourceEndpoint?.Dispose();
                    this.statusEndpoint?.Dispose();
                    this.zipCodeEndpoint?.Dispose();
                    // SaveCustomer calls Dispose after a successful save. From then on Customer,
                    // Opportunity, the picker collections and most of the commands are null.
                    this.Customer?.Dispose();
                    this.Opportunity?.Dispose();
                    this.Employees?.Dispose();
                    this.UpTypes?.Dispose();
                    this.EmailTypes?.Dispose();
                    this.PhoneTypes?.Dispose();
                    this.Positions?.Dispose();
                    this.UpSources?.Dispose();
                    this.SubSources?.Dispose();
                    this.Statuses?.Dispose();
                    this.States?.Dispose();

                    // Each field is cleared after its object has been disposed, so later code
                    // finds null instead of a disposed endpoint.
                    this.customerEndpoint = null;
                    this.prospectEndpoint = null;
                    this.salesPersonEndpoint = null;
                    this.customerRelationshipEndpoint = null;
                    this.customerRelationshipEndpoint = null;
                    this.upTypeEndpoint = null;
                    this.positionEndpoint = null;
                    this.sourceEndpoint = null;
                    this.statusEndpoint = null;
                    this.zipCodeEndpoint = null;
                    this.Customer = null;
                    this.Opportunity = null;
                    this.Employees = null;
                    this.UpTypes = null;
                    this.EmailTypes = null;
                    this.PhoneTypes = null;
                    this.Positions = null;
                    this.UpSources = null;
                    this.SubSources = null;
                    this.Statuses = null;
                    this.States = null;
                    // The commands are cleared through their setters, so each one raises a
                    // property change and the bound controls lose their commands.
                    this.AddNewOpportunityClickedCommand = null;
                    this.ScanLicenseCommand = null;
                    this.SaveCustomerClickCommand = null;
                    this.AddPhoneClickCommand = null;
                    this.AddEmailClickCommand = null;
                    this.RemovePrimaryPhonesCommand = null;
                    this.RemovePhoneClickedCommand = null;
                    this.RemovePrimaryEmailsCommand = null;
                    this.RemoveEmailClickedCommand = null;
                    this.AddEmployeeClickCommand = null;
                    this.RemoveEmployeeClickCommand = null;
                    this.ZipCodeCompletedCommand = null;
                    this.PhoneTextEntryChangedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the collection of SalesPersons.
        /// </summary>
        public List<SalesPerson> Employees { get; set; }

        /// <summary>
        /// Queue of id-only EmailAddress stubs for emails the user has removed; SaveCustomer
        /// appends them to the customer's emails while the removing flag is set.
        /// </summary>
        public List<EmailAddress> CustomerEmailAddresses { get; set; }

        /// <summary>
        /// Queue of id-only Phone stubs for phones the user has removed; SaveCustomer appends them
        /// to the customer's phones while the removing flag is set.
        /// </summary>
        public List<Phone> CustomerPhones { get; set; }

        /// <summary>
        /// Gets the collection of UpTypes.
        /// </summary>
        public SmartCollection<UpType> UpTypes { get; private set; }

        /// <summary>
        /// Gets the collection of EmailTypes.
        /// </summary>
        public SmartCollection<string> EmailTypes { get; private set; }

        /// <summary>
        /// Gets the collection of PhoneTypes.
        /// </summary>
        public SmartCollection<string> PhoneTypes { get; private set; }

        /// <summary>
        /// Gets the collection of Positions.
        /// </summary>
        public SmartCollection<Position> Positions { get; private set; }

        /// <summary>
        /// Gets the collection of UpSources.
        /// </summary>
        public SmartCollection<Source> UpSources { get; private set; }

        /// <summary>
        /// Gets the collection of SubSources.
        /// </summary>
        public SmartCollection<SubSource> SubSources { get; private set; }

        /// <summary>
        /// Gets the collection of Statuses.
        /// </summary>
        public SmartCollection<Status> Statuses { get; private set; }

        /// <summary>
        /// Gets the collection of States.
        /// </summary>
        public SmartCollection<string> States { get; set; }

        /// <summary>
        /// Filled by GetRelationshipTypes; InitializeData selects from it by Id when it edits an
        /// existing relationship.
        /// </summary>
        public SmartCollection<RelationshipType> RelationshipTypes { get; set; }

        public RelationshipType SelectedRelationshipType
        {
            get
            {
                return this.selectedRelationshipType;
            }

            set
            {
                this.selectedRelationshipType = value;
                this.RaisePropertyChanged("SelectedRelationshipType");
            }
        }

        /// <summary>
        /// The relationship types are awaited before the init data is handled, because an existing
        /// relationship's type is then looked up in that list. The three kinds of init data are
        /// handled as follows. An Opportunity supplies only its id. A CustomerRelationshipMessage
        /// supplies the opportunity id and, when present, the customer and relationship to edit. A
        /// CustomerSearch prefills the blank customer. After that the customer is normalised and
        /// the permissions are read.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            this.stateList = new StateList();
            // Loads the state names into the picker in alphabetical order.
            this.States.Reset(this.stateList.StatesList.OrderBy(state => state));
            await this.GetRelationshipTypes();
            await this.GetOpportunityLists();

            if (initData is Opportunity opportunity)
            {
                this.opportunityId = opportunity.id;
            }
            else if (initData is CustomerRelationshipMessage)
            {
                this.customerRelationshipMessage = initData as CustomerRelationshipMessage;
                this.customerRelationships = this.customerRelationshipMessage.CustomerRelationships;
                this.opportunityId = this.customerRelationshipMessage.OpportunityId;

                // A message without a relationship, or whose relationship has no customer, leaves
                // the constructor's blank customer in place, so the page adds a new person.
                if (this.customerRelationshipMessage.CustomerRelationship != null
                    && this.customerRelationshipMessage.CustomerRelationship.Customer != null)
                {
                    this.Customer = this.customerRelationshipMessage.CustomerRelationship.Customer;
                    this.RaisePropertyChanged("Customer");
                    // FirstOrDefault returns null when no loaded type has that id; the user must
                    // then pick a type, because ValidateInputs requires one.
                    this.SelectedRelationshipType = this.RelationshipTypes.FirstOrDefault(x => x.Id == this.customerRelationshipMessage.CustomerRelationship.RelationshipTypeId);
                    this.customerRelationship = this.customerRelationshipMessage.CustomerRelationship;
                }
            }
            else if (initData is CustomerSearch)
            {
                var search = initData as CustomerSearch;
                // The search text is split into a phone, an email and a name, which are written
                // onto the blank customer's first phone row, first email row and name fields.
                this.ParseSearch(search.SearchString);
            }

            // Normalisation applied to the customer that was loaded or prefilled. The county is
            // copied from PostalAddress, the customer gets at least one phone with the default
            // type, CheckPhoneTypes runs, the customer gets at least one email row, and the zip
            // code is looked up when there is a zip but no county.
            if (this.Customer != null)
            {
                if (this.Customer.PostalAddress != null)
                {
                    this.Customer.County = this.Customer.PostalAddress.County;
                }

                if (this.Customer.Phones == null || this.Customer.Phones.Count <= 0)
                {
                    this.Customer.Phones = new List<Phone>()
                    {
                        new Phone()
                        {
                            // A new Phone is created only to read its PhoneTypes list. Throughout
                            // this class index 3 is the default type and index 0 counts as no type
                            // selected.
                            PhoneType = new Phone().PhoneTypes[3],
                        },
                    };
                }

                this.CheckPhoneTypes();

                if (this.Customer.EmailAddresses == null || this.Customer.EmailAddresses.Count <= 0)
                {
                    this.Customer.EmailAddresses = new List<EmailAddress>()
                    {
                        new EmailAddress(),
                    };
                }

                // ZipCodeCompleted is async void and is not awaited, so the county, city and state
                // may be filled in after InitializeData has already returned.
                if (this.Customer.Zip != null && string.IsNullOrEmpty(this.Customer.County))
                {
                    this.ZipCodeCompleted();
                }
            }

            // Runs after opportunityId has been set, because several of the flags are granted
            // whenever that id is 0.
            this.CheckPermissions();

            return true;
        }

        public override async Task<bool> ReturnData(object returnedData)
        {
            // Scan License
            this.EnableLicenseScanOverride = false;
            // A scan result turns the override back on inside ProcessLicenseScan, so the reset
            // just above only holds for other kinds of returned data.
            if (returnedData is LicenseScanResult data)
            {
                this.ProcessLicenseScan(data);
            }

            // Search Customer
            if (returnedData is TrimmedCustomer customer)
            {
                // With this cleared, UpdateCustomer's delete check no longer sees an existing
                // relationship for the customer that was just picked.
                this.customerRelationship = null;
                // The returned customer must carry a CustomerId, because .Value on a null nullable
                // throws InvalidOperationException.
                var customerId = customer.CustomerId.Value;
                await this.GetCustomerData(customerId);
                // The same normalisation as in InitializeData, applied to the customer just
                // loaded; when GetCustomerData fails, the customer shown before stays in place.
                if (this.Customer != null)
                {
                    if (this.Customer.PostalAddress != null)
                    {
                        this.Customer.County = this.Customer.PostalAddress.County;
                    }

                    if (this.Customer.Phones == null || this.Customer.Phones.Count <= 0)
                    {
                        this.Customer.Phones = new List<Phone>()
                        {
                            new Phone()
                            {
                                PhoneType = new Phone().PhoneTypes[3],
                            },
                        };
                    }

                    this.CheckPhoneTypes();

                    if (this.Customer.EmailAddresses == null || this.Customer.EmailAddresses.Count <= 0)
                    {
                        this.Customer.EmailAddresses = new List<EmailAddress>()
                        {
                            new EmailAddress(),
                        };
                    }

                    if (this.Customer.Zip != null && string.IsNullOrEmpty(this.Customer.County))
                    {
                        this.ZipCodeCompleted();
                    }
                }
            }

            return true;
        }

        private async Task GetRelationshipTypes()
        {
            // A null Results leaves the collection as it was; the call assumes that the response
            // object itself is never null.
            var results = await this.relationshipTypeEndpoint.GetAsync(false);
            if (results.Results != null)
            {
                this.RelationshipTypes.Reset(results.Results.ToList());
            }
        }

        private async Task GetOpportunityLists()
        {
            // The up types, the positions (as on the details page, without those of code None) and
            // the sources of the opportunity's pickers; a list whose Results are null stays empty.
            var upTypes = await this.upTypeEndpoint.GetAsync(false);
            if (upTypes.Results != null)
            {
                this.UpTypes.Reset(upTypes.Results.ToList());
            }

            var positions = await this.positionEndpoint.GetAsync(false);
            if (positions.Results != null)
            {
                this.Positions.Reset(positions.Results.Where(x => x.PositionCode != PositionCodes.None).ToList());
            }

            var sources = await this.sourceEndpoint.GetAsync(false);
            if (sources.Results != null)
            {
                this.UpSources.Reset(sources.Results.ToList());
            }
        }

        /// <summary>
        /// IsLoadingData is set during the fetch and cleared after it, on both the success and the
        /// failure path. A response with a null Result sets Customer to null, and ReturnData's null
        /// check then skips the normalisation.
        /// </summary>
        private async Task GetCustomerData(int customerId)
        {
            try
            {
                this.IsLoadingData = true;

                var results = await this.customerEndpoint.GetAsync(customerId);
                if (results != null)
                {
                    this.Customer = results.Result;
                    this.RaisePropertyChanged(nameof(this.Customer));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller goes on with whichever
                // customer was set before.
                this.LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        this.Logger.CallerFullName(
                            this.GetType(),
                            nameof(this.GetCustomerData)),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the customer data")));
            }

            this.IsLoadingData = false;
        }

        /// <summary>
        /// Sets IsPreferred to false on every phone other than the one passed in, and leaves that
        /// phone as it is. The != test compares the Phone instances themselves, not their numbers.
        /// </summary>
        public void RemovePrimaries(Phone Phone)
        {
            if (this.Customer != null && this.Customer.Phones != null)
            {
                foreach (Phone item in this.Customer.Phones)
                {
                    if (item != Phone)
                    {
                        item.IsPreferred = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the license scanner with the current customer and opportunity, allowing any device
        /// orientation. A LicenseScanResult returned to this page is handled in ReturnData.
        /// </summary>
        private async void ScanLicense()
        {
            var args = new LicenseScannerPageModel.InitArgs
            {
                Customer = this.Customer,
                Opportunity = this.Opportunity,
            };

            await this.NavigationService.PushPage(
                PageModelHelper.ResolvePageModel<LicenseScannerPageModel, LicenseScannerPageModel.InitArgs>(args, true),
                orientation: DeviceOrientations.FullSensor);
        }

        /// <summary>
        /// Processes the license scan.
        /// </summary>
        /// <param name="licenseScan">The license scan.</param>
        private void ProcessLicenseScan(LicenseScanResult licenseScan)
        {
            try
            {
                // The override is turned on before the customer fields change, so the CanEdit
                // notifications are raised before the scanned values arrive. An exception partway
                // through leaves the fields assigned before it in place and is only logged.
                this.EnableLicenseScanOverride = true;
                this.Customer.LicenseScanResult = licenseScan;
                this.Customer.DriversLicenseNumber = licenseScan.DriversLicenseNumber;
                this.Customer.DriversLicenseExpiration = licenseScan.DriversLicenseExpirationDate;
                // The face image bytes are stored as a Base64 string, and a missing image stores
                // null.
                this.Customer.FaceImageAsBase64 = licenseScan.FaceImage != null ? Convert.ToBase64String(licenseScan.FaceImage) : null;
                this.Customer.DriversLicenseState = licenseScan.DriversLicenseState;
                // The state id comes from the StateList built in InitializeData and is stored as
                // text.
                this.Customer.DriversLicenseStateId = this.stateList.GetStateId(licenseScan.DriversLicenseState).ToString();
                this.Customer.Suffix = licenseScan.NameSuffix;
                this.Customer.FirstName = licenseScan.NameFirst;
                this.Customer.MiddleName = licenseScan.NameMiddle;
                this.Customer.LastName = licenseScan.NameLast;
                this.Customer.Street1 = licenseScan.Address;
                this.Customer.Street2 = licenseScan.Address2;
                this.Customer.City = licenseScan.City;
                this.Customer.State = licenseScan.State;
                this.Customer.Zip = licenseScan.Zip;
                this.Customer.County = licenseScan.County;
                // Convert.ToDateTime turns a null date of birth into DateTime.MinValue and throws
                // on a value it cannot parse; that exception ends the processing before CompanyId
                // and the zip lookup.
                this.Customer.Birthday = Convert.ToDateTime(licenseScan.DateOfBirth);
                this.Customer.CompanyId = this.ClientService.CurrentUser.CurrentCompanyId;
                // The lookup runs unawaited and can overwrite the county, city and state from the
                // scan with the lookup's values, or with the one the user picks when the zip
                // matches several.
                this.ZipCodeCompleted();
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex,
                    this.Logger.CallerFullName(this.GetType(), nameof(this.ProcessLicenseScan)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "process the license scan data")));
            }
        }

        /// <summary>
        /// Async void wrapper so that the save can be bound to a command; SaveCustomer catches and
        /// logs its own exceptions.
        /// </summary>
        private async void SaveCustomerClick()
        {
            await this.SaveCustomer();
        }

        private async Task SaveCustomer(bool checkOpptyPrimaryChanged = false, bool reassignActivities = false)
        {
            // Set to true only on the existing-customer paths, after the page has been popped. The
            // new-customer branch returns right after its pop without setting it, so only the
            // existing-customer paths reach the Dispose in finally.
            var success = false;

            try
            {
                this.IsLoadingData = true;

                // Read only when the license-scan override is on, to build the audit comment.
                var licenseScanResult = this.Customer.LicenseScanResult;

                if (await this.ValidateInputs())
                {
                    if (this.EnableLicenseScanOverride)
                    {
                        // In Verify mode with an AuthResultType of R, the comment becomes "Update
                        // by License Scan, Scan Result R"; any other scan mode gives just "Update
                        // by License Scan".
                        this.Customer.AuditComments = licenseScanResult.ScanMode == LicenseScanResult.ScanModes.Verify
                            ? $"{"Update by License Scan"}, {$"Scan Result {licenseScanResult.AuthResultType}"}"
                            : "Update by License Scan";
                    }

                    // Blank phone and email rows are dropped only after validation has passed, so
                    // they never reach the server.
                    this.RemoveExtraEmailsAndPhones();
                    JsonConvert.SerializeObject(this.Customer);
                    CustomerRelationship response = null;

                    // A new customer gets a new PostalAddress built from the flat address fields
                    // when a zip is present, and no PostalAddress at all when the zip is empty.
                    // Country is always set to 1.
                    if (this.Customer.IsNewCustomer)
                    {
                        if (string.IsNullOrEmpty(this.Customer.Zip) == false)
                        {
                            this.Customer.PostalAddress = new PostalAddress();
                            this.Customer.PostalAddress.Street1 = this.Customer.Street1;
                            this.Customer.PostalAddress.Street2 = this.Customer.Street2;
                            this.Customer.PostalAddress.City = this.Customer.City;
                            this.Customer.PostalAddress.State = this.Customer.State;
                            this.Customer.PostalAddress.StateId = this.stateList.GetStateId(this.Customer.State);
                            this.Customer.PostalAddress.County = this.Customer.County;
                            this.Customer.PostalAddress.Country = 1;
                            this.Customer.PostalAddress.Zip = this.Customer.Zip;
                        }
                        else
                        {
                            this.Customer.PostalAddress = null;
                        }

                        // A null result leaves the page open; the finally block then only clears
                        // the loading flag.
                        response = await this.CreateCustomer();
                        if (response != null)
                        {
                            // The relationship created on the server is passed back to the
                            // previous page.
                            await this.NavigationService.PopPage(response);

                            return;
                        }
                    }
                    else
                    {
                        // For an existing customer, the existing PostalAddress object is reused
                        // when there is one, so only its address fields are overwritten.
                        if (string.IsNullOrEmpty(this.Customer.Zip) == false)
                        {
                            if (this.Customer.PostalAddress == null)
                            {
                                this.Customer.PostalAddress = new PostalAddress();
                            }

                            this.Customer.PostalAddress.Street1 = this.Customer.Street1;
                            this.Customer.PostalAddress.Street2 = this.Customer.Street2;
                            this.Customer.PostalAddress.City = this.Customer.City;
                            this.Customer.PostalAddress.State = this.Customer.State;
                            this.Customer.PostalAddress.StateId = this.stateList.GetStateId(this.Customer.State);
                            this.Customer.PostalAddress.County = this.Customer.County;
                            this.Customer.PostalAddress.Country = 1;
                            this.Customer.PostalAddress.Zip = this.Customer.Zip;
                        }
                        else
                        {
                            this.Customer.PostalAddress = null;
                        }

                        // The adding and removing flags are not exclusive. If both are set, both
                        // updates run and only the removing branch closes the page. A failed update
                        // keeps the page open.
                        if (!this.adding && !this.removing)
                        {
                            if (await this.UpdateCustomer() == null)
                            {
                                return;
                            }

                            // response is only assigned on the new-customer path, so it is still
                            // null here and every pop on this path returns null to the previous
                            // page.
                            await this.NavigationService.PopPage(response);
                            success = true;
                        }
                        // After phones or emails have been added, one update is sent. If a removal
                        // is also pending, the page stays open so that the next block can send the
                        // stubs in a second update.
                        if (this.adding)
                        {
                            if (await this.UpdateCustomer() == null)
                            {
                                return;
                            }

                            // The flag is cleared only after a successful update, so a failed
                            // update leaves it set for the next attempt.
                            this.adding = false;
                            if (!this.removing)
                            {
                                await this.NavigationService.PopPage(response);
                                success = true;
                            }
                        }
                        // The id-only stubs queued by the remove handlers (CustomerPhones and
                        // CustomerEmailAddresses) are sent after the remaining phones and emails,
                        // so the edits to those are saved with the removals.
                        if (this.removing)
                        {
                            // For example, with phones A and B and B removed, Phones holds [A] and
                            // CustomerPhones holds [stub with B's id], so the update sends [A,
                            // stub]. When adding was also set, this is the second update of the
                            // save.
                            this.Customer.Phones = this.Customer.Phones.Concat(this.CustomerPhones).ToList();
                            this.Customer.EmailAddresses = this.Customer.EmailAddresses.Concat(this.CustomerEmailAddresses).ToList();
                            if (await this.UpdateCustomer() == null)
                            {
                                return;
                            }

                            this.removing = false;

                            await this.NavigationService.PopPage(response);
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the save is logged only; because success is false, the
                // page model is not disposed and the user can try again.
                success = false;
                this.LogException(
                    new ExceptionLoggingInfo(
                        ex,
                        this.Logger.CallerFullName(
                            this.GetType(),
                            nameof(this.SaveCustomer)),
                            string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the customer data")));
            }
            finally
            {
                // The cleanup runs only after a successful existing-customer save. AuditComments
                // is cleared before Dispose, because Dispose sets Customer to null. IsLoadingData
                // is cleared on every path.
                if (success)
                {
                    this.EnableLicenseScanOverride = false;

                    if (this.Customer != null)
                    {
                        this.Customer.AuditComments = null;
                    }

                    this.Dispose();
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Validates the inputs needed to save the customer.
        /// </summary>
        /// <returns><c>true</c> if all inputs are valid.</returns>
        private async Task<bool> ValidateInputs()
        {
            // Every failing check adds a line to one message, so the user sees all missing fields
            // in a single alert.
            var inputValid = true;
            var missingFields = "Please complete the following fields:\n";

            // A null customer fails validation without showing an alert.
            if (this.Customer == null)
            {
                return false;
            }

            // Only the last name is required; the first name may be empty.
            if (string.IsNullOrEmpty(this.Customer.LastName))
            {
                missingFields += " - Last Name\n";
                inputValid = false;
            }

            if (this.SelectedRelationshipType == null)
            {
                missingFields += " - Relationship type\n";
                inputValid = false;
            }

            // if any address fields are filled out then they all must be
            if (!string.IsNullOrWhiteSpace(this.Customer.City)
                || !string.IsNullOrWhiteSpace(this.Customer.Zip)
                || !string.IsNullOrWhiteSpace(this.Customer.State)
                || !string.IsNullOrWhiteSpace(this.Customer.County))
            {
                // For example, entering only the city "Springfield" adds the lines for Zip, State
                // and County and fails validation. Values that contain only whitespace count as
                // empty.
                if (string.IsNullOrWhiteSpace(this.Customer.Zip))
                {
                    missingFields += "- Zip\n";
                    inputValid = false;
                }

                if (string.IsNullOrWhiteSpace(this.Customer.City))
                {
                    missingFields += "- City\n";
                    inputValid = false;
                }

                if (string.IsNullOrWhiteSpace(this.Customer.State))
                {
                    missingFields += "- State\n";
                    inputValid = false;
                }

                if (string.IsNullOrWhiteSpace(this.Customer.County))
                {
                    missingFields += "- County\n";
                    inputValid = false;
                }
            }

            if (this.Customer.Phones != null &&
                this.Customer.Phones.Count > 0)
            {
                // Every phone row is checked, including blank ones, and each bad row adds its own
                // line, so two untyped rows list "- PhoneType" twice.
                foreach (var phone in this.Customer.Phones)
                {
                    if (phone.PhoneType == null || phone.PhoneType == phone.PhoneTypes[0])
                    {
                        missingFields += "- PhoneType\n";
                        inputValid = false;
                    }
                }
            }

            // Check all of the emails to ensure that they are valid.  This is done
            // AFTER the required fields are done as to not confuse the specific email
            // validation logic below.
            if (this.Customer.EmailAddresses != null &&
                this.Customer.EmailAddresses.Count > 0)
            {
                foreach (var email in this.Customer.EmailAddresses)
                {
                    // Empty email rows are skipped here; SaveCustomer removes them after
                    // validation.
                    if (string.IsNullOrEmpty(email.Email) == false)
                    {
                        if (this.IsValidEmail(email.Email) == false)
                        {
                            missingFields += "- " + email.Email + " Invalid Email\n";
                            inputValid = false;
                        }
                    }
                }
            }

            if (!inputValid)
            {
                // The alert is awaited, so the save continues only after the user has closed it.
                await this.CoreMethods.DisplayAlert("Missing Information", missingFields, "OK");
            }

            return inputValid;
        }

        /// <summary>
        /// Returns true only when both the current and the original opportunity have an id above 0
        /// and a sales-team list, both lists have a primary member, and those members' EmployeeIds
        /// differ. For example, an original primary of 7 and an updated primary of 9 give true.
        /// </summary>
        private bool HasOpptyPrimaryChanged()
        {
            // New Oppty not changing anything
            if (!(this.Opportunity?.id > 0) || this.Opportunity?.SalesTeamEmployees == null)
            {
                return false;
            }

            if (!(this.originalOppty?.id > 0) || this.originalOppty?.SalesTeamEmployees == null)
            {
                return false;
            }

            var originalOpptyPrimarySTE = this.originalOppty.SalesTeamEmployees.FirstOrDefault(e => e.IsOpportunityPrimary);

            if (originalOpptyPrimarySTE == null)
            {
                return false;
            }

            var updatedPrimaryEmployee = this.Opportunity.SalesTeamEmployees.FirstOrDefault(e => e.IsOpportunityPrimary);

            if (updatedPrimaryEmployee == null)
            {
                return false;
            }

            return (originalOpptyPrimarySTE.EmployeeId == updatedPrimaryEmployee.EmployeeId) ? false : true;
        }

        /// <summary>
        /// Runs the save again, passing on whether the user confirmed that activities should be
        /// reassigned.
        /// </summary>
        private async void ConfirmReassignCallback(bool confirmed)
        {
            await this.SaveCustomer(reassignActivities: confirmed);
        }

        /// <summary>
        /// Removes any phones and eail addresses that have empty values.
        /// </summary>
        private void RemoveExtraEmailsAndPhones()
        {
            // remove additional records that are not populated.
            this.Customer.Phones = this.Customer.Phones.Where(x => string.IsNullOrEmpty(x.FullNumber) == false).ToList();
            this.Customer.EmailAddresses = this.Customer.EmailAddresses.Where(x => string.IsNullOrEmpty(x.Email) == false).ToList();
        }

        /// <summary>
        /// Removes any sales team members that have missing data (Position combo or Sales Person combo).
        /// </summary>
        private void RemoveExtraSalesPersons()
        {
            // remove additional records that are not populated.
            this.Opportunity.SalesTeamEmployees = this.Opportunity.SalesTeamEmployees
                .Where(x => x.Position != null && x.Employee != null).ToList();
        }

        /// <summary>
        /// Updates the customer.
        /// </summary>
        /// <returns>The update customer task.</returns>
        private async Task<ALNOVIACustomer> UpdateCustomer()
        {
            // Puts the customer, replaces Customer with the server's copy, and may delete the old
            // relationship. It then always puts a new relationship and returns that relationship's
            // customer. It returns null when the customer PUT or the relationship PUT fails.
            // Exceptions are not caught here; SaveCustomer's handler logs them.
            var results = await this.customerEndpoint.PutAsync(this.Customer);
            if (results != null && results.Result != null)
            {
                this.Customer = results.Result;
                // The old relationship is deleted when it exists with RelationshipTypeId 0, and
                // also whenever the selected type has Id 0.
                if ((this.customerRelationship != null && this.customerRelationship.RelationshipTypeId == 0) || this.SelectedRelationshipType.Id == 0)
                {
                    await this.customerRelationshipEndpoint.DeleteAsync(this.customerRelationship);
                }

                // Links the saved customer to the opportunity and to the current customer of the
                // init message; the nullable id is cast to int.
                var newrel = new CustomerRelationship
                {
                    Customer = this.Customer,
                    Opportunityid = this.opportunityId,
                    RelationshipTypeId = this.SelectedRelationshipType.Id,
                    PersonId = (int)this.customerRelationshipMessage.CurrentCustomer.id.Value,
                };

                var relationship = await this.customerRelationshipEndpoint.PutAsync(newrel);
                if (relationship != null && !relationship.RequestFailed)
                {
                    return relationship.Result.Customer;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates the customer.
        /// </summary>
        /// <returns>The create customer task.</returns>
        private async Task<CustomerRelationship> CreateCustomer()
        {
            // The customer is not put separately here; it is sent inside the new relationship, and
            // the relationship the server returns is handed back. Any failure is logged and gives
            // null.
            try
            {
                var newrel = new CustomerRelationship
                {
                    Customer = this.Customer,
                    Opportunityid = this.opportunityId,
                    RelationshipTypeId = this.SelectedRelationshipType.Id,
                    PersonId = (int)this.customerRelationshipMessage.CurrentCustomer.id.Value,
                };

                var relationship = await this.customerRelationshipEndpoint.PutAsync(newrel);
                if (relationship != null && !relationship.RequestFailed)
                {
                    return relationship.Result;
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex,
                    this.Logger.CallerFullName(this.GetType(), nameof(this.CreateCustomer)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "create the customer")));
            }

            return null;
        }

        private void AddCustomerPhone()
        {
            if (this.Customer == null)
            {
                return;
            }

            // A null phone list starts from an empty one. The rebuilt list holds the old rows plus
            // one blank Phone, and it replaces Customer.Phones as a new list instance.
            List<Phone> phones = this.Customer.Phones?.ToList() ?? new List<Phone>();

            phones.Add(new Phone());
            this.Customer.Phones = new List<Phone>(phones);
            // Makes the next existing-customer save take the adding path; a null customer returns
            // earlier without setting it.
            adding = true;
        }

        private void AddCustomerEmail()
        {
            try
            {
                // There is no null check on EmailAddresses here: ToList on a null list throws, the
                // exception is logged, and adding stays unchanged.
                List<EmailAddress> emails = this.Customer.EmailAddresses.ToList();

                emails.Add(new EmailAddress());
                this.Customer.EmailAddresses = new List<EmailAddress>(emails);
                adding = true;
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex,
                    this.Logger.CallerFullName(this.GetType(), nameof(this.AddCustomerEmail)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "add the email address")));
            }
        }

        private async void RemovePhoneClicked(Phone Phone)
        {
            if (await this.CoreMethods.DisplayAlert("Removing Phone Number", "Are you sure you want to remove " + Phone.FullNumber + "?", "Yes", "No"))
            {
                // The match is made by FullNumber, so when two rows share a number the stub takes
                // the id of the first one.
                var index = this.Customer.Phones.FindIndex(x => string.Equals(x.FullNumber, Phone.FullNumber));
                long theId = 0;
                if (index != -1)
                {
                    // A phone not yet saved has a null id, which is queued as 0.
                    theId = this.Customer.Phones[index].id ?? 0;
                }

                // An id-only stub queues the phone for deletion. SaveCustomer sends these stubs after
                // the remaining phones when the removing flag is set.
                this.CustomerPhones.Add(new Phone() { id = theId });
                // The stub is queued even when no row matched, and then carries id 0.
                this.Customer.Phones.Remove(Phone);
                if (this.Customer.Phones.Count <= 0)
                {
                    // The form always keeps at least one phone row; removing the last phone leaves
                    // one blank Phone.
                    this.Customer.Phones.Add(new Phone());
                }

                // The list is replaced with a new instance that holds the same rows, and removing
                // is set so that the next save sends the queued stubs.
                this.Customer.Phones = new List<Phone>(this.Customer.Phones);
                this.removing = true;
            }
        }

        /// <summary>
        /// Bound to the phone's preferred toggle through RemovePrimaryPhonesCommand. Every other
        /// phone gets IsPreferred set to false, which leaves at most the passed phone marked as
        /// preferred.
        /// </summary>
        public void RemovePrimaryPhones(Phone Phone)
        {
            if (this.Customer != null && this.Customer.Phones != null)
            {
                foreach (Phone item in this.Customer.Phones)
                {
                    if (item != Phone)
                    {
                        item.IsPreferred = false;
                    }
                }
            }
        }

        /// <summary>
        /// Every email other than the one passed in gets IsPrimary set to false, which leaves at
        /// most that one marked as primary.
        /// </summary>
        public void RemovePrimaryEmails(EmailAddress Email)
        {
            if (this.Customer != null && this.Customer.EmailAddresses != null)
            {
                foreach (EmailAddress item in this.Customer.EmailAddresses)
                {
                    if (item != Email)
                    {
                        item.IsPrimary = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the removing email button click.
        /// </summary>
        private async void RemoveEmailClicked(EmailAddress Email)
        {
            if (await this.CoreMethods.DisplayAlert("Removing Email Address", "Are you sure you want to remove " + Email.Email + "?", "Yes", "No"))
            {
                // The match is made by Email text, so with duplicate addresses the id comes from
                // the first one.
                var index = this.Customer.EmailAddresses.FindIndex(x => string.Equals(x.Email, Email.Email));
                // Unlike the phone handler, the id stays nullable. An unsaved email is queued with
                // a null id, and an address that matched no row is queued with id 0.
                long? theId = 0;
                if (index != -1)
                {
                    theId = this.Customer.EmailAddresses[index].id;
                }

                this.CustomerEmailAddresses.Add(new EmailAddress() { id = theId });
                this.Customer.EmailAddresses.Remove(Email);
                if (this.Customer.EmailAddresses.Count <= 0)
                {
                    // The form always keeps at least one email row; removing the last email leaves
                    // a blank one.
                    this.Customer.EmailAddresses.Add(new EmailAddress());
                }

                this.Customer.EmailAddresses = new List<EmailAddress>(this.Customer.EmailAddresses);
                this.removing = true;
            }
        }

        /// <summary>
        /// Handles the text change for the phones.
        /// </summary>
        private void PhoneTextEntryChanged(Phone phone)
        {
            // For example, typing into an untyped row sets the default type at index 3, and
            // clearing the number back to null sets the type at index 0. An empty string is not
            // null, so it keeps the row's current type or gets the default one.
            if (phone.PhoneNumber != null)
            {
                if (phone.PhoneType == null || phone.PhoneType == phone.PhoneTypes[0])
                {
                    phone.PhoneType = phone.PhoneTypes[3];
                }
            }
            else
            {
                phone.PhoneType = phone.PhoneTypes[0];
            }
        }

        /// <summary>
        /// Check if the phone types are there for the existing customer.
        /// </summary>
        private void CheckPhoneTypes()
        {
            // Any phone with a null type, or with the index-0 type, gets the default type at index
            // 3, so phones loaded without a type pass ValidateInputs.
            if (this.Customer != null &&
                this.Customer.Phones != null &&
                this.Customer.Phones.Count > 0)
            {
                foreach (var phone in this.Customer.Phones)
                {
                    if (phone.PhoneType == null || phone.PhoneType == phone.PhoneTypes[0])
                    {
                        phone.PhoneType = phone.PhoneTypes[3];
                    }
                }
            }
        }

        /// <summary>
        /// Process the lookup for when the zip has been completed.
        /// </summary>
        private async void ZipCodeCompleted()
        {
            // Runs unawaited from its callers. A zip of at least five characters, such as "12345"
            // or "12345-6789", is looked up, and a shorter one is ignored. A null Zip throws
            // inside the try and is only logged.
            try
            {
                if (this.Customer.Zip.Length >= 5)
                {
                    var response = await this.zipCodeEndpoint.GetAsync(
                        new ZipCodeLookupQuery() { Zip = this.Customer.Zip });
                    if (response != null && !response.RequestFailed && response.Results != null && response.Results.Count() > 0)
                    {
                        // With several matches the user picks an entry of the form "City, State
                        // County". IndexOf maps the chosen text back to the result with the same
                        // position; for example, tapping the second entry selects Results[1].
                        // Identical entries resolve to the first of them.
                        if (response.Results.Count() > 1)
                        {
                            var counties = new List<string>();
                            foreach (var item in response.Results)
                            {
                                counties.Add(
                                    item.City + ", " + item.State + " " +
                                    item.County);
                            }

                            var selectedCounty = await this.CoreMethods.DisplayActionSheet(
                                "Select County", null, null, counties.ToArray());
                            ZipCodeLookup selectedZip;
                            if (!string.IsNullOrEmpty(selectedCounty))
                            {
                                selectedZip = response.Results[counties.IndexOf(selectedCounty)];
                            }
                            else
                            {
                                // When the sheet is dismissed without a choice, the first result
                                // is used.
                                selectedZip = response.Results[0];
                            }

                            if (selectedZip != null)
                            {
                                // we have it on the customer object
                                this.Customer.County = selectedZip.County;
                                this.Customer.City = selectedZip.City;
                                this.Customer.State = selectedZip.State;
                            }
                        }
                        else
                        {
                            // A single match is applied without asking the user.
                            var selectedZip = response.Results[0];

                            this.Customer.County = selectedZip.County;
                            this.Customer.City = selectedZip.City;
                            this.Customer.State = selectedZip.State;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex,
                    this.Logger.CallerFullName(this.GetType(), nameof(this.ZipCodeCompleted)),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "lookup the zip code")));
            }
        }

        private void CheckPermissions()
        {
            // Each flag checks the impersonated user's permissions. Phone, email and sales-team
            // editing are also granted when no opportunity id was supplied.
            this.CanResetDNE = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.ResetDNE);
            this.CanEditDNC = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.CanEditDNC);
            this.CanEditCellDnt = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.CanEditCellDnt);
            this.CanEditCustomerPhone = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.CanEditCustomerPhone) ||
                this.opportunityId == 0;
            this.CanEditCustomerEmail = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.CanEditCustomerEmail) ||
                this.opportunityId == 0;
            this.CanCompleteOtherUserTasks = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.CanCompleteOtherUserTasks);
            this.CanAdminSalesTeam = this.PermissionService.HavePermissionImpersonatedUser(Util.ServiceInterfaces.Permissions.SalesTeamAdmin) ||
                this.opportunityId == 0;
        }

        private bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }

        private void ParseSearch(string search)
        {
            if (!string.IsNullOrEmpty(search))
            {
                List<string> parsedNumbers = new List<string>();
                // Matches ten digits with optional parentheses around the first three and an
                // optional dash, dot or space between the groups. Each match overwrites the first
                // phone row, so the last one wins, and its text is then cut out of the search
                // string.
                Regex regex = new Regex(@"\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})");
                var results = regex.Matches(search);
                foreach (Match m in results)
                {
                    if (m.Groups[0].Value.Length > 0)
                    {
                        parsedNumbers.Add(m.Groups[0].Value);
                        this.Customer.Phones[0].FullNumber = m.Groups[0].Value;
                        search = search.Replace(m.Groups[0].Value, "");
                    }
                }

                // Each email match overwrites the first email row and is cut from the search
                // string before the name parsing starts.
                Regex regex2 = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.IgnoreCase);
                var emailResults = regex2.Matches(search);
                foreach (Match m in emailResults)
                {
                    this.Customer.EmailAddresses[0].Email = m.Value;
                    search = search.Replace(m.Value, "");
                }

                // Runs of spaces are collapsed, and then all digits and hyphens are removed, so a
                // name like "Mary-Ann" becomes "MaryAnn".
                search = Regex.Replace(search, " {2,}", " ");
                search = Regex.Replace(search, @"[\d-]", string.Empty);
                string[] nameArray = search.Trim().Split(null);

                if (nameArray.Length > 0)
                {
                    // The first token becomes the first name only if it consists of letters alone,
                    // so a token like "O'Brien" is left out.
                    if (!string.IsNullOrEmpty(nameArray[0]) && Regex.IsMatch(nameArray[0], @"^[a-zA-Z]+$"))
                    {
                        this.Customer.FirstName = nameArray[0];
                    }
                }

                // Tokens after the second are dropped; "Ann Marie Lee" gives FirstName Ann and
                // LastName Marie.
                if (nameArray.Length > 1)
                {
                    if (!string.IsNullOrEmpty(nameArray[1]) && Regex.IsMatch(nameArray[0], @"^[a-zA-Z]+$"))
                    {
                        this.Customer.LastName = nameArray[1];
                    }
                }
            }
        }

        private async void SearchButtonClicked()
        {
            // This requires the page to have been opened with a CustomerRelationshipMessage.
            // Otherwise the field is null and the search is not opened.
            if (this.customerRelationshipMessage == null)
            {
                return;
            }

            // The message, with the search text copied into it, becomes the search page's
            // argument. A TrimmedCustomer returned to this page is handled in ReturnData.
            this.customerRelationshipMessage.SearchString = this.SearchString;

            var args = new SearchCustomerPageModel.InitArgs
            {
                CustomerRelationshipSearchModel = this.customerRelationshipMessage,
            };
            await this.NavigationService.PushPage(
                PageModelHelper.ResolvePageModel<SearchCustomerPageModel, SearchCustomerPageModel.InitArgs>(args, true));
        }

        private void CopyAddressClicked()
        {
            // Without a message that carries a current customer, nothing is copied.
            if (this.customerRelationshipMessage != null && this.customerRelationshipMessage.CurrentCustomer != null)
            {
                this.Customer.Address = this.customerRelationshipMessage.CurrentCustomer.Address;
                this.Customer.City = this.customerRelationshipMessage.CurrentCustomer.City;
                this.Customer.State = this.customerRelationshipMessage.CurrentCustomer.State;
                this.Customer.Zip = this.customerRelationshipMessage.CurrentCustomer.Zip;
                this.Customer.County = this.customerRelationshipMessage.CurrentCustomer.County;
                this.Customer.Street1 = this.customerRelationshipMessage.CurrentCustomer.Street1;
                this.Customer.Street2 = this.customerRelationshipMessage.CurrentCustomer.Street2;
                // When the current customer has a PostalAddress, the same object is assigned to
                // this customer, and the county is then taken from that address instead of from
                // the flat field.
                if (this.customerRelationshipMessage.CurrentCustomer.PostalAddress != null)
                {
                    this.Customer.PostalAddress = this.customerRelationshipMessage.CurrentCustomer.PostalAddress;
                    this.Customer.County = this.customerRelationshipMessage.CurrentCustomer.PostalAddress.County;
                }
            }
        }
    }
}
