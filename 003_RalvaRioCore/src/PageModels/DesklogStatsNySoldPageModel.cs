/*
 * A view model for a desk-log statistics page that splits one list of detail entries into
 * per-category lists for four tabs: Sold, Spot, Delivered and Ups. InitializeData must run first;
 * it stores the incoming entries in allEntries and raises change notifications so bindings re-read
 * the category getters, which filter that list on each read. TabClickedCommand switches the active
 * tab through selectedType, and the New/Used toggles drive which of a category's new, used or
 * combined lists is visible. The view reads all of this through bound properties and
 * property-change events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Linq;

namespace RalvaRio.Core.PageModels
{
    public class DesklogStatsNySoldPageModel : DesklogStatsNyBasePageModel
    {
        /// <summary>
        /// Tab identifiers. TabClicked stores the command parameter as is, and the Selected getters
        /// compare it by exact string equality, so a parameter spelled any other way selects no
        /// tab.
        /// </summary>
        public const string SOLD = "Sold";
        public const string SPOT = "Spot";
        public const string DELIVERED = "Delivered";
        public const string UPS = "Ups";

        public SmartCollection<DesklogStatisticsNYDetail> SoldEntries { get; }
        public SmartCollection<DesklogStatisticsNYDetail> SpotEntries { get; }
        public SmartCollection<DesklogStatisticsNYDetail> DeliveredEntries { get; }
        public SmartCollection<DesklogStatisticsNYDetail> UpsEntries { get; }

        public override bool IsCompanyNameVisible => true;
        /// <summary>
        /// Current tab, which the constructor sets to SOLD.
        /// </summary>
        string selectedType;
        /// <summary>
        /// Stays null until InitializeData assigns it. Every category getter below reads its Count,
        /// so those bindings depend on InitializeData having run first.
        /// </summary>
        List<DesklogStatisticsNYDetail> allEntries;
        bool soldNewSelected;
        bool soldUsedSelected;

        public bool SoldNewSelected
        {
            get { return soldNewSelected; }
            // The visibility properties are computed and have no setters, so each toggle change
            // raises them here; without this, bindings would keep showing stale visibility.
            set { soldNewSelected = value; RaisePropertyChanged(nameof(SoldNewSelected));
                RaisePropertyChanged(nameof(AllSoldSelected));
                RaisePropertyChanged(nameof(NewSoldVisible));
                RaisePropertyChanged(nameof(UsedSoldVisible));
                RaisePropertyChanged(nameof(AllSoldVisible));
            }
        }
        public bool SoldUsedSelected
        {
            get { return soldUsedSelected; }
            set { soldUsedSelected = value; RaisePropertyChanged(nameof(SoldUsedSelected));
                RaisePropertyChanged(nameof(AllSoldSelected));
                RaisePropertyChanged(nameof(NewSoldVisible));
                RaisePropertyChanged(nameof(UsedSoldVisible));
                RaisePropertyChanged(nameof(AllSoldVisible));
            }
        }

        /// <summary>
        /// Both toggles on means the combined list is wanted.
        /// </summary>
        public bool AllSoldSelected() { return SoldUsedSelected && SoldNewSelected; }
        /// <summary>
        /// Worked cases: with New on and Used off, only NewSoldVisible is true. With both on, only
        /// AllSoldVisible is true. With both off, all three are false and no sold list shows.
        /// </summary>
        public bool NewSoldVisible { get { return SoldNewSelected && !SoldUsedSelected; } }
        public bool UsedSoldVisible { get { return !SoldNewSelected && SoldUsedSelected; } }
        public bool AllSoldVisible { get { return SoldNewSelected && SoldUsedSelected; } }

        /// <summary>
        /// Spot is left out because it has a single list, SPOT_TODAY, with no new/used split.
        /// </summary>
        public bool NewUsedVisible
        {
            get {
                return selectedType == SOLD || selectedType == DELIVERED || selectedType == UPS;
            }
        }

        /// <summary>
        /// Each category getter filters allEntries by exact Category string and builds a new list
        /// on every read. It returns null when allEntries is empty, and an empty list when entries
        /// exist but none match. An entry whose Category matches none of these strings appears in
        /// no list.
        /// </summary>
        public List<DesklogStatisticsNYDetail> UPS_IN_SHOWROOM_NEW {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "UPS_IN_SHOWROOM_NEW").ToList() : null; }
        }
        public List<DesklogStatisticsNYDetail> UPS_IN_SHOWROOM_USED {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "UPS_IN_SHOWROOM_USED").ToList() : null; }
        }
        /// <summary>
        /// Combined lists keep the order of allEntries, so new and used entries stay interleaved
        /// rather than grouped.
        /// </summary>
        public List<DesklogStatisticsNYDetail> UPS_IN_SHOWROOM_ALL {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "UPS_IN_SHOWROOM_USED" || x.Category == "UPS_IN_SHOWROOM_NEW").ToList() : null; }
        }

        public List<DesklogStatisticsNYDetail> SOLD_WRITE_NEW_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "SOLD_WRITE_NEW_TODAY").ToList() : null; }
        }
        public List<DesklogStatisticsNYDetail> SOLD_WRITE_USED_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "SOLD_WRITE_USED_TODAY").ToList() : null; }
        }
        public List<DesklogStatisticsNYDetail> SOLD_WRITE_ALL_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "SOLD_WRITE_NEW_TODAY" || x.Category == "SOLD_WRITE_USED_TODAY").ToList() : null; }
        }

        public List<DesklogStatisticsNYDetail> DELIVERED_NEW_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "DELIVERED_NEW_TODAY").ToList() : null; }
        }
        public List<DesklogStatisticsNYDetail> DELIVERED_USED_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "DELIVERED_USED_TODAY").ToList() : null; }
        }
        public List<DesklogStatisticsNYDetail> DELIVERED_ALL_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "DELIVERED_NEW_TODAY" || x.Category == "DELIVERED_USED_TODAY").ToList() : null; }
        }

        /// <summary>
        /// Spot has no new/used pair and no combined variant.
        /// </summary>
        public List<DesklogStatisticsNYDetail> SPOT_TODAY {
            get { return allEntries.Count > 0 ? allEntries.Where(x => x.Category == "SPOT_TODAY").ToList() : null; }
        }

        /// <summary>
        /// Each tab flag is true only while selectedType equals its constant, so at most one of the
        /// four is true at a time.
        /// </summary>
        public bool SoldSelected
        {
            get {
                if (selectedType == SOLD) {
                    return true;
                }
                return false;
            }
        }

        public bool SpotSelected
        {
            get
            {
                if (selectedType == SPOT)
                {
                    return true;
                }
                return false;
            }
        }
        public bool DeliveredSelected
        {
            get {
                if (selectedType == DELIVERED)
                {
                    return true;
                }
                return false;
            }
        }
        public bool UpsSelected
        {
            get
            {
                if (selectedType == UPS)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Takes a tab constant as its parameter and runs TabClicked.
        /// </summary>
        public Command<string> TabClickedCommand { get; }


        /// <summary>
        /// The page opens on the Sold tab with both toggles on, so the combined sold list shows
        /// first. While the first setter runs, NewSoldVisible is briefly true until the second
        /// setter finishes.
        /// </summary>
        public DesklogStatsNySoldPageModel()
        {
            TabClickedCommand = new Command<string>(TabClicked);
            selectedType = SOLD;

            SoldEntries = new SmartCollection<DesklogStatisticsNYDetail>();
            SpotEntries = new SmartCollection<DesklogStatisticsNYDetail>();
            DeliveredEntries = new SmartCollection<DesklogStatisticsNYDetail>();
            UpsEntries = new SmartCollection<DesklogStatisticsNYDetail>();

            SoldNewSelected = true;
            SoldUsedSelected = true;
        }

        public override async Task<bool> InitializeData(object initData)
        {

            // initData is accepted in two forms: a plain detail list, or a message Data object
            // whose Ups list is used instead.
            allEntries = initData as List<DesklogStatisticsNYDetail>;
            if (initData is DesklogStatsNyMessage.Data ups) {
                allEntries = ups.Ups;
            }
            // When neither form yields a list (null input or another type), the page pops itself
            // and returns false. A non-null empty list passes this check, and the getters then
            // return null.
            if (allEntries == null) {
                await NavigationService.PopPage();
                return false;
            }
            // Runs only after allEntries is set, so the getters re-read by the view never see the
            // null field.
            BuildLists();
            return true;
        }

        /// <summary>
        /// Builds nothing itself. It only raises change notifications so bindings re-read the
        /// getters, which filter allEntries at that moment. It must be called again whenever
        /// allEntries is replaced.
        /// </summary>
        void BuildLists() {
            RaisePropertyChanged(nameof(UPS_IN_SHOWROOM_NEW));
            RaisePropertyChanged(nameof(UPS_IN_SHOWROOM_USED));
            RaisePropertyChanged(nameof(UPS_IN_SHOWROOM_ALL));
            RaisePropertyChanged(nameof(SOLD_WRITE_NEW_TODAY));
            RaisePropertyChanged(nameof(SOLD_WRITE_USED_TODAY));
            RaisePropertyChanged(nameof(SOLD_WRITE_ALL_TODAY));
            RaisePropertyChanged(nameof(DELIVERED_NEW_TODAY));
            RaisePropertyChanged(nameof(DELIVERED_USED_TODAY));
            RaisePropertyChanged(nameof(DELIVERED_ALL_TODAY));
            RaisePropertyChanged(nameof(SPOT_TODAY));
        }

        /// <summary>
        /// Stores the tab and refreshes every property that depends on it. An unknown value leaves
        /// all four Selected flags and NewUsedVisible false, so no tab appears active.
        /// </summary>
        void TabClicked(string type)
        {
            selectedType = type;
            RaisePropertyChanged(nameof(SpotSelected));
            RaisePropertyChanged(nameof(DeliveredSelected));
            RaisePropertyChanged(nameof(SoldSelected));
            RaisePropertyChanged(nameof(UpsSelected));
            RaisePropertyChanged(nameof(NewUsedVisible));
        }


        /// <summary>
        /// Builds detail entries from an embedded JSON literal instead of from initData. Its
        /// property names match the fields of DesklogStatisticsNYDetail that Json.NET binds to.
        /// </summary>
        List<DesklogStatisticsNYDetail> LoadDummyData() {
            string data = @"[
  {
    ""Category"": ""UPS_IN_SHOWROOM_USED"",
    ""CustomerName"": ""Test, Test"",
    ""PrimarySalesperson"": """",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2018 Harley-Davidson Softail"",
    ""Status"": ""Spot Sold"",
    ""Gross"": 4740.35,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""N"",
    ""PersonId"": 1649610,
    ""DealId"": 2832371,
    ""FriendlyName"": ""UPS NEW""
  },
  {
    ""Category"": ""UPS_IN_SHOWROOM_USED"",
    ""CustomerName"": ""Test, Briretec"",
    ""PrimarySalesperson"": """",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2017 Harley-Davidson Dyna"",
    ""Status"": ""CRM Sold"",
    ""Gross"": 3054.2,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""U"",
    ""PersonId"": 1638021,
    ""DealId"": 2832372,
    ""FriendlyName"": ""UPS USED""
  },
  {
    ""Category"": ""UPS_IN_SHOWROOM_USED"",
    ""CustomerName"": ""Test, ShowroomButton"",
    ""PrimarySalesperson"": ""Doe, Jordan"",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2012 Chevrolet Silverado 1500"",
    ""Status"": ""CRM Sold"",
    ""Gross"": 3307.0,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""U"",
    ""PersonId"": 1452683,
    ""DealId"": 2832375,
    ""FriendlyName"": ""UPS USED""
  },
  {
    ""Category"": ""SOLD_WRITE_USED_MTD"",
    ""CustomerName"": ""Test, Test"",
    ""PrimarySalesperson"": """",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2018 Harley-Davidson Softail"",
    ""Status"": ""Spot Sold"",
    ""Gross"": 4740.35,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""N"",
    ""PersonId"": 1649610,
    ""DealId"": 2832371,
    ""FriendlyName"": ""SOLD/WRITE NEW""
  },
  {
    ""Category"": ""SPOT_TODAY"",
    ""CustomerName"": ""Test, USED"",
    ""PrimarySalesperson"": """",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2018 Harley-Davidson Softail"",
    ""Status"": ""Spot Sold"",
    ""Gross"": 4740.35,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""N"",
    ""PersonId"": 1649610,
    ""DealId"": 2832371,
    ""FriendlyName"": ""SOLD/WRITE NEW""
  },
  {
    ""Category"": ""SPOT_MTD"",
    ""CustomerName"": ""Test, Test"",
    ""PrimarySalesperson"": """",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2018 Harley-Davidson Softail"",
    ""Status"": ""Spot Sold"",
    ""Gross"": 4740.35,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""N"",
    ""PersonId"": 1649610,
    ""DealId"": 2832371,
    ""FriendlyName"": ""SPOT""
  },
  {
    ""Category"": ""DELIVERED_NEW_MTD"",
    ""CustomerName"": ""Test, Alex"",
    ""PrimarySalesperson"": ""Doe, Jordan"",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2018 Harley-Davidson Softail"",
    ""Status"": ""Delivered Sold"",
    ""Gross"": 3497.64,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""N"",
    ""PersonId"": 1641794,
    ""DealId"": 2832374,
    ""FriendlyName"": ""DELIVERED NEW""
  },
  {
    ""Category"": ""DELIVERED_USED_MTD"",
    ""CustomerName"": ""Test1, Sample"",
    ""PrimarySalesperson"": ""Doe, Jordan"",
    ""DeskManager"": ""Manager, Desk"",
    ""VehicleWanted"": ""2009 Harley-Davidson Dyna"",
    ""Status"": ""Delivered Sold"",
    ""Gross"": 3262.09,
    ""Date"": ""2019-12-09T00:00:00"",
    ""NewUsed"": ""U"",
    ""PersonId"": 1464355,
    ""DealId"": 2832373,
    ""FriendlyName"": ""DELIVERED USED""
  }
]";
            // Deserializes the literal as an array, then copies it into a List, the type
            // allEntries holds.
            return JsonConvert.DeserializeObject<DesklogStatisticsNYDetail[]>(data).ToList();

        }

    }
}
