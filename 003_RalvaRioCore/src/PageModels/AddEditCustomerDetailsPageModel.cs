/*
 * Collects a customer's details to add or edit them and, for a new opportunity, also its up type,
 * source, sub-source and sales team, then saves both. Init turns the init data into a Customer and
 * maybe an Opportunity, adds blank phone and e-mail rows, and sets the title. The lists are
 * fetched only when the opportunity is new. SaveClicked checks the names, drops empty rows, builds
 * the postal address, posts or puts the customer, then posts or puts the opportunity under the
 * saved customer's id, and pops the page with the customer. Dispose releases the endpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using ExceptionMessages = RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Adds a customer (from the search text or a scanned licence), edits one, or adds an
    /// opportunity to one (a Prospect: the customer with the opportunity to save). A new
    /// opportunity takes its up type, source, sub-source and sales team here
    /// (AddEditOpportunityInformationView, AddEditSalesPersonViewItem).
    /// </summary>
    public class AddEditCustomerDetailsPageModel : DataAwarePageModel
    {
        /// <summary>
        /// These endpoints are created in the constructor and released and set to null in Dispose.
        /// </summary>
        private IEndpointService<ALNOVIACustomer> customerEndpoint;
        private IEndpointService<UpType> upTypeEndpoint;
        private IEndpointService<Source> sourceEndpoint;
        private IEndpointService<Position> positionEndpoint;
        private IEndpointService<SalesPerson> employeeEndpoint;
        private ALNOVIACustomer customer;
        private Source selectedUpSource;
        private SubSource selectedSubSource;
        private bool subSourcesVisible;

        public ALNOVIACustomer Customer
        {
            get => customer;
            // IsNewCustomer is raised here too because it is computed from the customer's id.
            // SaveClicked replaces Customer with the server's copy, so a posted customer stops
            // counting as new.
            set { customer = value; RaisePropertyChanged(nameof(Customer)); RaisePropertyChanged(nameof(IsNewCustomer)); }
        }

        /// <summary>
        /// Set only by Init from a Prospect and by SaveClicked with the saved copy. It stays null
        /// for a plain customer add or edit, and the save then skips the opportunity.
        /// </summary>
        public Opportunity Opportunity { get; private set; }

        /// <summary>
        /// A null id or id 0 means new: SaveClicked posts such a customer and puts any other.
        /// </summary>
        public bool IsNewCustomer => Customer?.id == null || Customer.id == 0;

        /// <summary>The opportunity's part of the page shows for a new opportunity only.</summary>
        public bool IsNewOpportunity => Opportunity != null && Opportunity.id == 0;

        /// <summary>
        /// Picker lists. LoadOpportunityLists fills each of them through Reset, except SubSources,
        /// which follows SelectedUpSource.
        /// </summary>
        public SmartCollection<UpType> UpTypes { get; } = new SmartCollection<UpType>();
        public SmartCollection<Source> UpSources { get; } = new SmartCollection<Source>();
        public SmartCollection<SubSource> SubSources { get; } = new SmartCollection<SubSource>();
        public SmartCollection<Position> Positions { get; } = new SmartCollection<Position>();
        public SmartCollection<SalesTeamEmployee> SalesTeamEmployees { get; } = new SmartCollection<SalesTeamEmployee>();

        public Source SelectedUpSource
        {
            get => selectedUpSource;
            set
            {
                selectedUpSource = value;
                RaisePropertyChanged(nameof(SelectedUpSource));
                // A chosen source offers its own sub-sources.
                SubSources.Reset(value?.SubSources ?? new List<SubSource>());
                // The previous source's sub-source is dropped, so SaveClicked stores no sub-source
                // until one is chosen from the new list.
                SelectedSubSource = null;
                // The sub-source picker shows only when the source has at least one sub-source; a
                // null source gives an empty list and hides it.
                SubSourcesVisible = SubSources.Any();
            }
        }

        public SubSource SelectedSubSource
        {
            get => selectedSubSource;
            set { selectedSubSource = value; RaisePropertyChanged(nameof(SelectedSubSource)); }
        }

        public bool SubSourcesVisible
        {
            get => subSourcesVisible;
            set { subSourcesVisible = value; RaisePropertyChanged(nameof(SubSourcesVisible)); }
        }

        public ICommand SaveClickedCommand { get; }
        public ICommand CancelClickedCommand { get; }
        public ICommand AddPhoneClickCommand { get; }
        public ICommand AddEmailClickCommand { get; }
        public ExtendedCommand<SalesTeamEmployee> RemoveEmployeeClickCommand { get; }
        public ICommand EmployeePositionChangedCommand { get; }

        /// <summary>
        /// Cancel pops the page with no result, while a successful save pops it with the saved
        /// customer.
        /// </summary>
        public AddEditCustomerDetailsPageModel() : base("Customer Details")
        {
            customerEndpoint = ClientService.AppEndpoint<ALNOVIACustomer>("Customer");
            upTypeEndpoint = ClientService.AppEndpoint<UpType>("UpTypes");
            sourceEndpoint = ClientService.AppEndpoint<Source>("Sources");
            positionEndpoint = ClientService.AppEndpoint<Position>("Positions");
            employeeEndpoint = ClientService.AppEndpoint<SalesPerson>("Employees");
            SaveClickedCommand = new ExtendedCommand(SaveClicked);
            CancelClickedCommand = new ExtendedCommand(async () => await NavigationService.PopPage());
            AddPhoneClickCommand = new ExtendedCommand(AddPhone);
            AddEmailClickCommand = new ExtendedCommand(AddEmail);
            RemoveEmployeeClickCommand = new ExtendedCommand<SalesTeamEmployee>(RemoveEmployee);
            EmployeePositionChangedCommand = new ExtendedCommand<SalesTeamEmployee>(EmployeePositionChanged);
        }

        public override void Init(object initData)
        {
            // The init data picks the mode. A Prospect brings the customer and the opportunity. A
            // bare customer (a scanned one, say) is used as given. A search, or any other data
            // including null, starts a new customer in the user's current company.
            switch (initData)
            {
                case Prospect prospect:
                    Customer = prospect.Customer;
                    Opportunity = prospect.Opportunity;
                    break;
                case ALNOVIACustomer scanned:
                    Customer = scanned;
                    break;
                case CustomerSearch search:
                    // The search text fills the name: its first word the first name, the rest the
                    // last name.
                    var words = (search.SearchString ?? "").Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    // Example: "  Mary Ann Smith " is trimmed and split in at most two parts,
                    // giving FirstName "Mary" and LastName "Ann Smith". One word leaves LastName
                    // null, and empty or null search text leaves both names null.
                    Customer = new ALNOVIACustomer
                    {
                        FirstName = words.Length > 0 ? words[0] : null,
                        LastName = words.Length > 1 ? words[1] : null,
                        CompanyId = ClientService.CurrentUser.CurrentCompanyId
                    };
                    break;
                default:
                    Customer = new ALNOVIACustomer { CompanyId = ClientService.CurrentUser.CurrentCompanyId };
                    break;
            }
            // One empty phone and e-mail to type into when the customer has none.
            if (Customer.Phones == null || Customer.Phones.Count == 0)
                Customer.Phones = new List<Phone> { new Phone { PhoneType = new Phone().PhoneTypes[3], IsPreferred = true } };
            if (Customer.EmailAddresses == null || Customer.EmailAddresses.Count == 0)
                Customer.EmailAddresses = new List<EmailAddress> { new EmailAddress { IsPrimary = true } };
            // IsNewOpportunity is computed and the Opportunity setter raises nothing, so the
            // change is announced here once Opportunity is known.
            RaisePropertyChanged(nameof(IsNewOpportunity));
            // The data is loaded (InitializeData) once the customer and opportunity are known.
            base.Init(initData);
            // The new-opportunity title wins, so a Prospect whose customer is also new still shows
            // "New Opportunity".
            PageTitle = IsNewOpportunity ? "New Opportunity" : IsNewCustomer ? "Add Customer" : "Edit Customer";
        }

        /// <summary>
        /// For a customer add or edit nothing is fetched and the page reports itself ready.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            if (IsNewOpportunity)
            {
                await LoadOpportunityLists();
            }
            return true;
        }

        /// <summary>
        /// The up types, sources and positions to choose from; the signed-in employee starts the
        /// sales team as its primary salesperson, in his primary position.
        /// </summary>
        private async Task LoadOpportunityLists()
        {
            // If any fetch throws, it is logged and the lists filled up to that point stay.
            // IsLoadingData is cleared in every case.
            try
            {
                IsLoadingData = true;
                var upTypes = await upTypeEndpoint.GetAsync();
                // A null response or null results gives an empty list instead of an exception.
                UpTypes.Reset(upTypes?.Results ?? new UpType[0]);
                // An up type chosen by the caller (ServiceEquity's SERV) is the list's own item.
                if (Opportunity.UpType != null)
                    Opportunity.UpType = UpTypes.FirstOrDefault(t => t.id == Opportunity.UpType.id) ?? Opportunity.UpType;
                // Opportunity has a private setter that raises nothing, so the swapped UpType is
                // announced by raising Opportunity itself. When no list item has the caller's id,
                // the caller's object is kept.
                RaisePropertyChanged(nameof(Opportunity));
                var sources = await sourceEndpoint.GetAsync();
                UpSources.Reset(sources?.Results ?? new Source[0]);
                var positions = await positionEndpoint.GetAsync();
                // Positions whose code is PositionCodes.None are left out of the picker.
                Positions.Reset((positions?.Results ?? new Position[0]).Where(p => p.PositionCode != PositionCodes.None));

                // A null team becomes an empty list, so the Add below, RemoveEmployee and the
                // Reset always have a list to work on.
                if (Opportunity.SalesTeamEmployees == null)
                    Opportunity.SalesTeamEmployees = new List<SalesTeamEmployee>();
                // Only an empty team gets the signed-in employee; a team brought in with the
                // Prospect is kept as it is.
                if (!Opportunity.SalesTeamEmployees.Any())
                {
                    var me = (await employeeEndpoint.GetAsync(ClientService.CurrentUser.CurrentUserId))?.Result;
                    if (me != null)
                    {
                        // The employee's PrimaryPosition text is matched to a position name,
                        // ignoring case: "sales manager" finds "Sales Manager". With no match,
                        // Position and PositionCode stay null.
                        var position = Positions.FirstOrDefault(p => p.Name.Equals(me.PrimaryPosition, StringComparison.OrdinalIgnoreCase));
                        Opportunity.SalesTeamEmployees.Add(new SalesTeamEmployee
                        {
                            EmployeeId = me.id,
                            EmployeeName = me.FullName,
                            Position = position,
                            PositionCode = position?.PositionCode,
                            IsOpportunityPrimary = true,
                            IsPositionPrimary = true
                        });
                    }
                }
                // The displayed list starts as a copy of the opportunity's team; RemoveEmployee
                // removes from both so they stay equal.
                SalesTeamEmployees.Reset(Opportunity.SalesTeamEmployees);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(LoadOpportunityLists)), string.Format(ExceptionMessages.GenericExceptionFormat, "load the opportunity's lists")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>A customer needs a first and a last name.</summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(Customer?.FirstName) && !string.IsNullOrWhiteSpace(Customer?.LastName);

        /// <summary>The fields missing for a save, in the app's alert wording; empty when none.</summary>
        public string MissingFields
        {
            // Example: with both names blank this returns " - First Name\n - Last Name\n", which
            // SaveClicked appends to its alert text.
            get
            {
                var missing = "";
                if (string.IsNullOrWhiteSpace(Customer?.FirstName))
                    missing += " - First Name\n";
                if (string.IsNullOrWhiteSpace(Customer?.LastName))
                    missing += " - Last Name\n";
                return missing;
            }
        }

        private void AddPhone()
        {
            // A new list of the old rows plus one blank phone replaces Customer.Phones instead of
            // changing it in place. The added phone is not marked preferred, unlike the one Init
            // adds.
            Customer.Phones = new List<Phone>(Customer.Phones) { new Phone { PhoneType = new Phone().PhoneTypes[3] } };
        }

        private void AddEmail()
        {
            Customer.EmailAddresses = new List<EmailAddress>(Customer.EmailAddresses) { new EmailAddress() };
        }

        /// <summary>
        /// Removes from the opportunity's team and from the displayed list; a null opportunity or
        /// team is skipped.
        /// </summary>
        private void RemoveEmployee(SalesTeamEmployee employee)
        {
            Opportunity?.SalesTeamEmployees?.Remove(employee);
            SalesTeamEmployees.Remove(employee);
        }

        private void EmployeePositionChanged(SalesTeamEmployee employee)
        {
            // The picker sets Position; its code is copied so the saved team member carries a
            // matching PositionCode, or null when no position is chosen.
            employee.PositionCode = employee.Position?.PositionCode;
        }

        /// <summary>
        /// async void: every error after the check is caught and logged below, so the page stays
        /// open with what was typed.
        /// </summary>
        private async void SaveClicked()
        {
            var missing = MissingFields;
            // A blank first or last name stops the save with an alert, and nothing is sent.
            if (missing.Length > 0)
            {
                DisplayAlert("Missing Information", "Please complete the following fields:\n" + missing);
                return;
            }

            try
            {
                IsLoadingData = true;
                // Rows left empty are not saved.
                Customer.Phones = Customer.Phones.Where(p => !string.IsNullOrWhiteSpace(p.FullNumber)).ToList();
                Customer.EmailAddresses = Customer.EmailAddresses.Where(e => !string.IsNullOrWhiteSpace(e.Email)).ToList();
                // With a ZIP the address fields make the postal address, as the co-buyer page does.
                if (!string.IsNullOrEmpty(Customer.Zip))
                {
                    // An existing postal address is reused, and all its fields are overwritten
                    // from the customer's flat fields, blanks included. StateId is looked up from
                    // the State text.
                    Customer.PostalAddress = Customer.PostalAddress ?? new PostalAddress();
                    Customer.PostalAddress.Street1 = Customer.Street1;
                    Customer.PostalAddress.Street2 = Customer.Street2;
                    Customer.PostalAddress.City = Customer.City;
                    Customer.PostalAddress.State = Customer.State;
                    Customer.PostalAddress.StateId = new StateList().GetStateId(Customer.State);
                    Customer.PostalAddress.County = Customer.County;
                    Customer.PostalAddress.Country = 1;
                    Customer.PostalAddress.Zip = Customer.Zip;
                }
                var response = IsNewCustomer ? await customerEndpoint.PostAsync(Customer) : await customerEndpoint.PutAsync(Customer);
                // A missing result or a failed request is raised as an exception, so the catch
                // logs it instead of closing the page.
                if (response?.Result == null || response.RequestFailed)
                    throw new Exception("The request failed while trying to save the customer.");
                // The server's copy replaces the one typed in; a posted customer now has the id
                // used below.
                Customer = response.Result;

                if (Opportunity != null)
                {
                    // The opportunity is tied to the saved customer's id, which a newly posted
                    // customer has only from this point.
                    Opportunity.CustomerId = (int)Customer.id.Value;
                    // Source, sub-source and primary salesperson are written only for a new
                    // opportunity; an existing one keeps its own. The primary is the first team
                    // member flagged IsOpportunityPrimary, such as the signed-in employee added on
                    // load.
                    if (IsNewOpportunity)
                    {
                        Opportunity.SourceId = SelectedUpSource?.Id;
                        Opportunity.SourceName = SelectedUpSource?.Name;
                        Opportunity.SubSourceId = SelectedSubSource?.id;
                        Opportunity.PrimarySalespersonId = Opportunity.SalesTeamEmployees?.FirstOrDefault(e => e.IsOpportunityPrimary)?.EmployeeId;
                    }
                    // IsNewOpportunity is still read from the unsaved opportunity's id 0, so a new
                    // one is posted.
                    var saved = IsNewOpportunity ? await OpportunityQuery.PostOpportunityAsync(Opportunity) : await OpportunityQuery.PutOpportunityAsync(Opportunity);
                    if (saved == null)
                        throw new Exception("The request failed while trying to save the opportunity.");
                    Opportunity = saved;
                }

                // If the opportunity save throws, Customer already holds the server's copy. A
                // second Save then puts the customer instead of posting it again.
                await NavigationService.PopPage(Customer);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(SaveClicked)), string.Format(ExceptionMessages.GenericExceptionFormat, "save the customer")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Releases the endpoints only on the first dispose with disposing true, before the base
        /// class runs.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
            {
                customerEndpoint?.Dispose();
                customerEndpoint = null;
                upTypeEndpoint?.Dispose();
                upTypeEndpoint = null;
                sourceEndpoint?.Dispose();
                sourceEndpoint = null;
                positionEndpoint?.Dispose();
                positionEndpoint = null;
                employeeEndpoint?.Dispose();
                employeeEndpoint = null;
            }
            base.Dispose(disposing);
        }
    }
}
