/*
 * Drives the customer greeting step. It loads the dealer inventory and lets the user narrow it by
 * new/used condition, by price range in thousands, and by make and model. It then saves the choice
 * as the customer's vehicle preference and search filter. InitializeData loads the inventory first
 * and then any saved filter for the customer, restoring its condition, price and make/model
 * selection. FilterInventory rebuilds the make picker from the in-range inventory with per-make
 * counts, and assigning MakeFilter runs FilterInventoryModels to rebuild the model picker the same
 * way, while previousMake and previousModel keep the last non-null choices so each rebuild can
 * reselect them.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Journey step page model for CustomerGreet; the overrides below supply the step and the
    /// customer and opportunity used for logging, and IsStepCompleted is set only after the save
    /// path in ContinueBtnCmdEvent gets through.
    /// </summary>
    public class GreetPageModel : CustomerJourneyStepPageModel
    {
        #region Service Declarations
        /// <summary>
        /// Endpoints for the inventory list and the saved search filter; both are disposed and
        /// cleared in Dispose.
        /// </summary>
        private IEndpointService<InventorySearchTrimmed> trimmedInventoryEndpoint;
        private IEndpointService<NorsaLinSearchFilter> greetEndpoint;

        #endregion

        #region Command Declarations
        private ICommand continueBtnCmd;
        private ICommand customerBtnCmd;
        #endregion

        #region Class/Model Level Declarations
        /// <summary>
        /// Replaced by the customer's saved search filter in GetSearchFilters, whose fields then
        /// restore the selections.
        /// </summary>
        private NorsaLinSearchFilter filter = new NorsaLinSearchFilter();
        private ALNOVIACustomer customer;
        private Opportunity loggingOppty;


        /// <summary>
        /// Last non-null make and model; the setters record them and never clear them, so after a
        /// picker list is rebuilt the matching item (make by KeyId, model by Key) can be reselected
        /// even when the current selection went to null.
        /// </summary>
        private PickerWithLabelItem previousMake;
        private PickerWithLabelItem previousModel;

        private string makeText { get; set; }
        private string modelText { get; set; }
        private bool newFilter { get; set; }
        private bool usedFilter { get; set; }
        private float highPrice { get; set; }
        private float lowPrice { get; set; }
        private float minValue { get; set; }
        private float maxValue { get; set; }
        private string make { get; set; }
        private string model { get; set; }
        private string year { get; set; }
        private PickerWithLabelItem makeFilter { get; set; }
        private PickerWithLabelItem modelFilter { get; set; }
        #endregion

        #region Properties
        public ICommand ContinueBtnCmd { get => continueBtnCmd; set { continueBtnCmd = value; RaisePropertyChanged(() => ContinueBtnCmd); } }
        public ICommand CustomerBtnCmd { get => customerBtnCmd; set { customerBtnCmd = value; RaisePropertyChanged(() => CustomerBtnCmd); } }
        public string MakeText { get => makeText; set { makeText = value; RaisePropertyChanged(() => MakeText); } }
        public string ModelText { get => modelText; set { modelText = value; RaisePropertyChanged(() => ModelText); } }

        /// <summary>
        /// Toggling either condition flag rebuilds the make list at once, keeping the current price
        /// range (fromPrice true); while IsLoadingData is true the rebuild is skipped, so a bulk
        /// restore can set both flags before filtering once.
        /// </summary>
        public bool NewFilter { get => newFilter; set { newFilter = value; RaisePropertyChanged(() => NewFilter); if (!IsLoadingData) FilterInventory(true); } }
        public bool UsedFilter { get => usedFilter; set { usedFilter = value; RaisePropertyChanged(() => UsedFilter); if (!IsLoadingData) FilterInventory(true); } }


        /// <summary>
        /// Selected price range in thousands; inventory prices are compared as value * 1000, so
        /// HighPrice 23.5 admits cars up to 23,500.
        /// </summary>
        public float HighPrice { get => highPrice; set { highPrice = value; RaisePropertyChanged(() => HighPrice); } }
        public float LowPrice { get => lowPrice; set { lowPrice = value; RaisePropertyChanged(() => LowPrice); } }

        /// <summary>
        /// Slider bounds in thousands, set by GetInventory from the cheapest and dearest inventory
        /// items.
        /// </summary>
        public float MinValue { get => minValue; set { minValue = value; RaisePropertyChanged(() => MinValue); } }
        public float MaxValue { get => maxValue; set { maxValue = value; RaisePropertyChanged(() => MaxValue); } }

        public string Make { get => make; set { make = value; RaisePropertyChanged(() => Make); } }
        public string Model { get => model; set { model = value; RaisePropertyChanged(() => Model); } }
        public string Year { get => year; set { year = value; RaisePropertyChanged(() => Year); } }
        /// <summary>
        /// Every assignment, even of the same item, rebuilds the model list through
        /// FilterInventoryModels, which also resets ModelFilter to the item matching previousModel
        /// or to null.
        /// </summary>
        public PickerWithLabelItem MakeFilter { get => makeFilter; set { makeFilter = value; if (value != null) previousMake = value; RaisePropertyChanged(() => MakeFilter); FilterInventoryModels(); } }
        public PickerWithLabelItem ModelFilter { get => modelFilter; set { modelFilter = value; if (value != null) previousModel = value; RaisePropertyChanged(() => ModelFilter); } }
        #endregion

        #region CustomerJourneyStep Override Properties

        protected override Constants.CustomerJourney.Steps Step => Constants.CustomerJourney.Steps.CustomerGreet;
        protected override ALNOVIACustomer LoggingCustomer => customer;
        protected override long? LoggingOpptyId => customer?.OpportunityId;
        protected override Opportunity LoggingOppty => loggingOppty;

        #endregion

        /// <summary>
        /// Full inventory as loaded; TrimmedInventory is reset from it at the start of each
        /// FilterInventory call, so narrowing the filters never removes items for good.
        /// </summary>
        public List<InventorySearchTrimmed> OriginalInventoryTrimmed { get; set; }
        public SmartCollection<InventorySearchTrimmed> TrimmedInventory { get; set; }

        public SmartCollection<PickerWithLabelItem> MakeTypes { get; }
        public SmartCollection<PickerWithLabelItem> ModelTypes { get; }
        public SmartCollection<PickerWithLabelItem> ModelTypesForModel { get; set; }
        public string SelectedModelPlaceholer { get; set; }


        #region Constructor
        /// <summary>
        /// Creates the endpoints, commands and picker collections and sets default ranges and flags
        /// that GetInventory and GetSearchFilters later overwrite. Setting NewFilter here calls
        /// FilterInventory(true) unless loading, and that call does nothing while
        /// OriginalInventoryTrimmed is still null.
        /// </summary>
        public GreetPageModel()
        {
            greetEndpoint = ClientService.AppEndpoint<NorsaLinSearchFilter>("NorsaLinSearchFilter");
            trimmedInventoryEndpoint = ClientService.AppEndpoint<InventorySearchTrimmed>("Inventory");

            ContinueBtnCmd = new ExtendedCommand(ContinueBtnCmdEvent);
            CustomerBtnCmd = new ExtendedCommand(CustomerBtnCmdEvent);

            MakeTypes = new SmartCollection<PickerWithLabelItem>();
            ModelTypes = new SmartCollection<PickerWithLabelItem>();
            ModelTypesForModel = new SmartCollection<PickerWithLabelItem>();
            TrimmedInventory = new SmartCollection<InventorySearchTrimmed>();

            LowPrice = 0;
            HighPrice = 150;

            MinValue = 0;
            MaxValue = 250;

            MakeText = "Makes";
            ModelText = "Models";

            NewFilter = true;
            UsedFilter = false;
        }
        #endregion

        #region InitializeData
        /// <summary>
        /// Requires InitArgs; a null or other argument pops the page and reports failure. The
        /// inventory is loaded before the saved filter because restoring the filter ends with
        /// FilterInventory, which works from OriginalInventoryTrimmed.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            InitArgs initArgs = initData as InitArgs;

            if (initArgs == null)
            {
                await NavigationService.PopPage();
                return false;
            }

            customer = initArgs.Customer;
            loggingOppty = initArgs.Opportunity;
            await GetInventory();
            await GetSearchFilters();

            return true;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the endpoints, inventory and customer objects once and clears the references,
        /// then always defers to the base.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {

                    trimmedInventoryEndpoint?.Dispose();
                    greetEndpoint?.Dispose();
                    OriginalInventoryTrimmed?.Dispose();
                    TrimmedInventory?.Dispose();
                    customer?.Dispose();
                    loggingOppty?.Dispose();

                    trimmedInventoryEndpoint = null;
                    greetEndpoint = null;
                    OriginalInventoryTrimmed = null;
                    TrimmedInventory = null;
                    customer = null;
                    loggingOppty = null;
                    ContinueBtnCmd = null;
                    CustomerBtnCmd = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Commands

        /// <summary>
        /// Opens the profile page for the current customer.
        /// </summary>
        private async void CustomerBtnCmdEvent() => await NavigationService.PushPage(PageModelHelper.ResolvePageModel<CustomerProfilePageModel, ALNOVIACustomer>(customer, true));

        /// <summary>
        /// Saves the greeting choices in order: the preference goes onto the customer object, the
        /// search filter is put to the server, the opportunity gets the Greeting step, and only
        /// then is the step marked complete and the page popped with the customer. Any exception is
        /// logged and the page stays open; IsLoadingData is cleared in both cases.
        /// </summary>
        private async void ContinueBtnCmdEvent()
        {
            IsLoadingData = true;
            try
            {
                CustomerPreferenceModel vehicalPreference = new CustomerPreferenceModel
                {
                    HighPrice = HighPrice,
                    LowPrice = LowPrice,
                    Make = MakeFilter?.Key,
                    Model = ModelFilter?.Key,
                    New = NewFilter,
                    Used = UsedFilter
                };

                customer.VehicalPreference = vehicalPreference;

                // Both flags set or both cleared map to Both; otherwise the one set flag decides.
                NewUsedBoth newUsedBoth = NewUsedBoth.Both;
                if (NewFilter == true && UsedFilter == true || NewFilter == false && UsedFilter == false)
                    newUsedBoth = NewUsedBoth.Both;
                else if (NewFilter == true)
                    newUsedBoth = NewUsedBoth.New;
                else if (UsedFilter == true)
                    newUsedBoth = NewUsedBoth.Used;

                // TryParse leaves 0 when no make is selected or KeyId is not numeric.
                int makeId = 0;
                int.TryParse(MakeFilter?.KeyId, out makeId);

                int modelId = 0;
                int.TryParse(ModelFilter?.Key, out modelId);

                // Condition code stored on the filter: New only is 0, Used only 1, both 2, neither
                // 3. GetSearchFilters reads 0 and 2 back as New and 1 and 2 as Used, so 3 restores
                // with both unchecked.
                int newusedRes = 0;
                if (NewFilter && UsedFilter)
                    newusedRes = 2;
                if (NewFilter && UsedFilter == false)
                    newusedRes = 0;
                if (UsedFilter && NewFilter == false)
                    newusedRes = 1;
                if (!UsedFilter && !NewFilter)
                    newusedRes = 3;

                // Model drops the count suffix from the picker text: in "Civic (3)" the '(' is at
                // index 6, so Substring(0, 5) yields "Civic". Prices go back to whole currency
                // with truncation, so LowPrice 23.5 gives MinPrice 23500. A null OpportunityId
                // makes the int cast throw into the catch.
                NorsaLinSearchFilter newFilter = new NorsaLinSearchFilter
                {
                    id = 0,
                    CustomerId = (int)customer.id,
                    OpportunityId = (int)customer.OpportunityId,
                    NewUsedBoth = newUsedBoth,
                    VehicleConditionId = newusedRes,
                    MakeId = makeId,
                    Model = ModelFilter == null ? null : ModelFilter.DisplayText.Substring(0, (ModelFilter.DisplayText.IndexOf('(') - 1)),
                    MinPrice = (int)(LowPrice * 1000),
                    MaxPrice = (int)(HighPrice * 1000)
                };

                // Update Greeting
                await greetEndpoint.PutAsync(newFilter);

                // Errors inside UpdateOpportunity are logged there and do not stop the step from
                // completing.
                await UpdateOpportunity();

                IsStepCompleted = true;
                await NavigationService.PopPage(customer);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ContinueBtnCmdEvent)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "save the information")));
            }
            IsLoadingData = false;
        }
        #endregion

        #region GetInventory  
        /// <summary>
        /// Loads all inventory, sets the slider bounds from its price extremes, and switches to
        /// Used only when no item is marked "New". The price range is then opened to 0..250, and
        /// FilterInventory() without fromPrice narrows it to the actual in-range minimum and
        /// maximum.
        /// </summary>
        private async Task GetInventory()
        {
            try
            {
                IsLoadingData = true;
                var response = await trimmedInventoryEndpoint.GetAsync();

                // On a failed or empty response OriginalInventoryTrimmed keeps its earlier value.
                if (response != null && !response.RequestFailed && response.Results != null)
                    OriginalInventoryTrimmed = response.Results.ToList();

                // Prices are divided by 1000 so the sliders work in thousands; a cheapest car at
                // 8,900 gives MinValue 8.9.
                MinValue = (float)OriginalInventoryTrimmed.OrderBy(x => x.Price).Select(y => y.Price).FirstOrDefault() / 1000;
                MaxValue = (float)OriginalInventoryTrimmed.OrderByDescending(x => x.Price).Select(y => y.Price).FirstOrDefault() / 1000;

                // The flags are set while IsLoadingData is true, so their setters skip refiltering
                // and FilterInventory below applies them.
                if (OriginalInventoryTrimmed.Any(x => x.NewUsed == "New") == false)
                {
                    NewFilter = false;
                    UsedFilter = true;
                }

                LowPrice = 0;
                HighPrice = 250;
                FilterInventory();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetInventory)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the inventory")));
            }
            IsLoadingData = false;
        }
        #endregion

        #region GetFilters
        /// <summary>
        /// Fetches the customer's saved filter and, only when it has a make, restores condition,
        /// price range and make/model; a filter with MakeId 0 leaves the inventory defaults in
        /// place.
        /// </summary>
        private async Task GetSearchFilters()
        {
            try
            {
                IsLoadingData = true;

                NorsaLinSearchFilterQuery filterQuery = new NorsaLinSearchFilterQuery()
                {
                    customerId = (int)customer.id
                };

                var response = await greetEndpoint.GetAsync(filterQuery);

                if (response != null && !response.RequestFailed && response.Result != null)
                {
                    filter = response.Result;

                    if (filter.MakeId != 0)
                    {
                        // Assigned while IsLoadingData is still true, so these setters do not
                        // refilter; the MakeFilter assignment below runs FilterInventoryModels,
                        // whose finally clears IsLoadingData.
                        NewFilter = (filter.VehicleConditionId == 0 || filter.VehicleConditionId == 2);
                        UsedFilter = (filter.VehicleConditionId == 1 || filter.VehicleConditionId == 2);
                        LowPrice = (float)filter.MinPrice / 1000;
                        var high = (float)filter.MaxPrice / 1000;
                        // The stored maximum is capped at 250 (250,000), the same cap
                        // FilterInventory applies.
                        HighPrice = high > 250 ? 250 : high;

                        // The placeholder item only carries KeyId, so previousMake is set. The
                        // make list is then rebuilt for the restored choices, and the real picker
                        // item with that KeyId replaces it, which rebuilds the models. The restored
                        // model is matched there by Key through previousModel.
                        MakeFilter = new PickerWithLabelItem();
                        MakeFilter.KeyId = filter.MakeId.ToString();
                        ModelFilter = new PickerWithLabelItem();
                        ModelFilter.Key = filter.Model?.ToString();
                        FilterInventory(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // IsLoadingData is reset here and again after the try block.
                IsLoadingData = false;
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetSearchFilters)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the search filters")));
            }
            IsLoadingData = false;
        }
        #endregion

        #region Model Logic
        /// <summary>
        /// Rebuilds the model picker for the selected make. It takes the in-range items of that
        /// make, limits them to one condition when exactly one flag is set, keeps one item per
        /// model name ordered by model, and shows each with its count. With no make selected only
        /// ModelFilter is cleared.
        /// </summary>
        private void FilterInventoryModels()
        {
            try
            {
                IsLoadingData = true;
                if (MakeFilter != null)
                {
                    // The make comparison is case-insensitive and the range is inclusive in whole
                    // currency, so a range of 10..30 admits 10,000 to 30,000.
                    var models = TrimmedInventory.Where(t => t.Make.ToUpper() == MakeFilter?.Key?.ToUpper() && t.Price >= (decimal)LowPrice * 1000 && t.Price <= (decimal)HighPrice * 1000);

                    var modelType = "";

                    // With both conditions or neither, no condition filter applies and modelType
                    // stays empty.
                    if (NewFilter && UsedFilter) { /* No/More Sorting */ }
                    else if (NewFilter)
                    {
                        models = models.Where(t => t.NewUsed == "New");
                        modelType = "New";
                    }
                    else if (UsedFilter)
                    {
                        models = models.Where(t => t.NewUsed == "Used");
                        modelType = "Used";
                    }

                    // Sorts by model, then keeps the first item of each model name, so each model
                    // appears once.
                    models = models.OrderBy(r => r.Model).GroupBy(p => p.Model).Select(g => g.First()).ToList();

                    Dictionary<InventorySearchTrimmed, int> distinctModels = new Dictionary<InventorySearchTrimmed, int>();

                    foreach (var car in models)
                    {
                        if (!String.IsNullOrEmpty(modelType))
                        {
                            // The count matches on model name, price range and the exact
                            // condition, not on make.
                            int count = TrimmedInventory.Where(x => x.Model == car.Model && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000 && x.NewUsed == modelType).Count();
                            distinctModels.Add(car, count);
                        }
                        else
                        {
                            int count = TrimmedInventory.Where(x => x.Model == car.Model && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000).Count();
                            distinctModels.Add(car, count);
                        }
                    }

                    // Models that are blank after trimming are left out. DisplayText carries the
                    // count, as in "Civic (3)", which ContinueBtnCmdEvent strips when saving.
                    var models2 = distinctModels.Where(x => x.Key.Model.Trim() != "").Select(r => new PickerWithLabelItem
                    {
                        Key = r.Key.Model,
                        DisplayText = r.Key.Model + " (" + r.Value.ToString() + ")"
                    });

                    ModelTypes.Reset(models2);

                    // Reselects the remembered model by Key; if it is not in the new list,
                    // FirstOrDefault gives null and ModelFilter clears while previousModel is
                    // kept.
                    if (ModelTypes.Count() > 0 && previousModel != null)
                        ModelFilter = ModelTypes.FirstOrDefault(x => x.Key == previousModel.Key);
                    else
                        ModelFilter = null;

                    ModelText = "Models";
                }
                else
                    ModelFilter = null;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(FilterInventoryModels)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "filter the inventory")));
            }
            finally { IsLoadingData = false; }
        }
        #endregion

        #region Filter
        /// <summary>
        /// Rebuilds TrimmedInventory and the make picker. With fromPrice false the price range is
        /// first snapped to the cheapest and dearest in-range items; with true the user's range is
        /// kept. The make list holds one entry per make, compared case-insensitively, and is
        /// limited to one condition when exactly one flag is set. The remembered make is then
        /// reselected, which in turn rebuilds the models.
        /// </summary>
        public void FilterInventory(bool fromPrice = false)
        {
            try
            {
                IsLoadingData = true;

                if (OriginalInventoryTrimmed != null)
                {
                    TrimmedInventory.Reset(OriginalInventoryTrimmed);

                    // Price >= 0 drops negative prices before the range test.
                    var inventory = TrimmedInventory.Where(x => x.Price >= 0 && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000);

                    if (inventory != null)
                    {
                        if (!fromPrice)
                        {
                            // Snaps the range to the in-range extremes: in a 0..250 range, items
                            // priced 12,000 and 240,500 give LowPrice 12 and HighPrice 240.5, with
                            // the high end capped at 250. With nothing in range, Min throws and
                            // the catch logs it.
                            LowPrice = (float)inventory.Min(x => x.Price) / 1000;
                            var high = (float)inventory.Max(x => x.Price) / 1000;
                            HighPrice = high > 250 ? 250 : high;
                        }

                        // One representative item per upper-cased make, taken after ordering by
                        // make; this list stands when both or neither condition flag is set.
                        var trimmedInv = inventory.OrderBy(r => r.Make).GroupBy(s => s.Make.ToUpper()).Select(t => t.First()).ToList();

                        if (!NewFilter || !UsedFilter)
                        {
                            // New keeps anything not marked "Used", while Used needs that exact
                            // value; the second pass reorders the representatives by make.
                            if (NewFilter)
                            {
                                trimmedInv = inventory.Where(x => x.NewUsed != "Used").ToList().OrderBy(r => r.NewUsed).GroupBy(s => s.Make.ToUpper()).Select(t => t.First()).ToList();
                                trimmedInv = trimmedInv.OrderBy(r => r.Make).GroupBy(s => s.Make.ToUpper()).Select(t => t.First()).ToList();
                            }
                            else if (UsedFilter)
                            {
                                trimmedInv = inventory.Where(x => x.NewUsed == "Used").ToList().OrderBy(r => r.NewUsed).GroupBy(s => s.Make.ToUpper()).Select(t => t.First()).ToList();
                                trimmedInv = trimmedInv.OrderBy(r => r.Make).GroupBy(s => s.Make.ToUpper()).Select(t => t.First()).ToList();
                            }
                        }

                        Dictionary<InventorySearchTrimmed, int> distinctMakes = new Dictionary<InventorySearchTrimmed, int>();

                        foreach (var car in trimmedInv)
                        {
                            // Each make's count comes from TrimmedInventory with the same price
                            // and condition rule as the list, as in "Ford (4)".
                            var val = TrimmedInventory.Where(x => x.Make.ToUpper() == car.Make.ToUpper() && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000).Count();
                            if (!NewFilter || !UsedFilter)
                            {
                                if (NewFilter)
                                    val = TrimmedInventory.Where(x => x.Make.ToUpper() == car.Make.ToUpper() && x.NewUsed != "Used" && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000).Count();
                                else if (UsedFilter)
                                    val = TrimmedInventory.Where(x => x.Make.ToUpper() == car.Make.ToUpper() && x.NewUsed == "Used" && x.Price >= (decimal)LowPrice * 1000 && x.Price <= (decimal)HighPrice * 1000).Count();
                            }

                            distinctMakes.Add(car, val);
                        }

                        // KeyId carries the make id, which previousMake is matched on and which
                        // ContinueBtnCmdEvent parses into MakeId.
                        var makes2 = distinctMakes.Select(r => new PickerWithLabelItem
                        {
                            Key = r.Key.Make,
                            DisplayText = r.Key.Make + " (" + r.Value.ToString() + ")",
                            KeyId = r.Key.MakeId.ToString()
                        });

                        MakeTypes.Reset(makes2);

                        // Assigning MakeFilter here, even to the same item, triggers
                        // FilterInventoryModels.
                        if (MakeTypes.Count() > 0 && previousMake != null)
                            MakeFilter = MakeTypes.FirstOrDefault(x => x.KeyId == previousMake.KeyId);
                        else
                            MakeFilter = null;

                        MakeText = "Makes";
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(FilterInventory)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "filter the inventory")));
            }
            finally { IsLoadingData = false; }
        }
        #endregion

        #region UpdateOpportunity

        /// <summary>
        /// Adds the Greeting sales step to the customer's opportunity, creating the step list if
        /// missing, and puts it back only when the step was not already there, so repeat saves send
        /// nothing. Failures are logged, not thrown.
        /// </summary>
        private async Task UpdateOpportunity()
        {
            try
            {
                if (customer != null)
                {
                    Opportunity opp = await OpportunityQuery.GetOpportunityAsync(customer.id);

                    if (opp != null)
                    {
                        var sendable = opp;
                        if (sendable != null)
                        {
                            if (sendable.SalesSteps == null)
                            {
                                sendable.SalesSteps = new List<int>();
                            }
                            if (!sendable.SalesSteps.Contains((int)Constants.SalesStepType.Greeting))
                            {
                                sendable.SalesSteps.Add((int)Constants.SalesStepType.Greeting); // Greeting Value
                                opp = await OpportunityQuery.PutOpportunityAsync(sendable);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(UpdateOpportunity)), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the opportunity")));
            }
        }

        #endregion

        #region Classes
        /// <summary>
        /// Argument that InitializeData requires: the customer being greeted and the opportunity
        /// used for step logging.
        /// </summary>
        public class InitArgs
        {
            public ALNOVIACustomer Customer { get; set; }
            public Opportunity Opportunity { get; set; }
        }
        #endregion
    }
}
