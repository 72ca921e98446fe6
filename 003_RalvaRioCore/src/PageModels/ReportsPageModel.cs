/*
 * Shows reports fetched from the "Reports" endpoint as expandable groups, with a Favorites group
 * on top, and lets the user open a report in a web view or toggle whether it is a favorite.
 * InitializeData loads the list through GetReports, which keeps only the reports the user is
 * permitted to see. FavoriteClicked first calls the endpoint, then edits the Favorites group and
 * the report's category group in place instead of reloading. A shared expanded flag sets the state
 * of each new group and chooses the toggle icon. Failures are logged rather than rethrown, and
 * IsLoadingData is cleared in each finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Core.Rules;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    #region ReportsPageModel

    public class ReportsPageModel : DataAwarePageModel
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and used for the list, add-favorite and remove-favorite
        /// calls; Dispose releases it and sets it to null.
        /// </summary>
        IEndpointService<ReportCategoryItem> reportsEndpoint;

        #endregion

        #region Properties

        /// <summary>
        /// Shared expansion state; it starts as true, so the groups from the first load are open.
        /// </summary>
        private bool _isExpanded = true;

        /// <summary>
        /// Set once the view appears; on iOS it switches the icon getters to the names without the
        /// "fas-" prefix.
        /// </summary>
        private bool isUserInterfaceInitialized = false;

        /// <summary>
        /// Shows the collapse icon while the groups are expanded, because the next tap collapses
        /// them.
        /// </summary>
        public string ExpandCollapseIcon => isExpanded ? collapseIcon : expandIcon;

        private string expandIcon
        {
            get
            {
                var icon = "fas-angle-double-down";

                if (Device.RuntimePlatform == Device.iOS && isUserInterfaceInitialized)
                {
                    icon = "angle-double-down";
                }

                return icon;
            }
        }

        private string collapseIcon
        {
            get
            {
                var icon = "fas-angle-double-up";

                if (Device.RuntimePlatform == Device.iOS && isUserInterfaceInitialized)
                {
                    icon = "angle-double-up";
                }

                return icon;
            }
        }

        private bool isExpanded
        {
            get => this._isExpanded;
            // The icon is computed and has no setter, so this setter is what notifies the view
            // that it changed.
            set
            {
                this._isExpanded = value;
                this.RaisePropertyChanged(() => ExpandCollapseIcon);
            }
        }

        List<ExpandableGrouping<string, ReportMenuItem>> reportsList;
        public List<ExpandableGrouping<string, ReportMenuItem>> ReportsList
        {
            get => this.reportsList;
            set
            {
                this.reportsList = value;
                this.RaisePropertyChanged();
            }
        }

        ExtendedCommand expandCollapseCommand;
        public ExtendedCommand ExpandCollapseCommand
        {
            get => this.expandCollapseCommand;
            set
            {
                this.expandCollapseCommand = value;
                this.RaisePropertyChanged();
            }
        }

        ExtendedCommand<ReportMenuItem> reportClickedCommand;
        public ExtendedCommand<ReportMenuItem> ReportClickedCommand
        {
            get => this.reportClickedCommand;
            set
            {
                this.reportClickedCommand = value;
                this.RaisePropertyChanged();
            }
        }

        ExtendedCommand<ReportMenuItem> favoriteClickedCommand;
        public ExtendedCommand<ReportMenuItem> FavoriteClickedCommand
        {
            get => this.favoriteClickedCommand;
            set
            {
                this.favoriteClickedCommand = value;
                this.RaisePropertyChanged();
            }
        }

        #endregion

        #region Constructors

        public ReportsPageModel()
        {
            // Uses ClientService from the base class, so that service must already be set when
            // this constructor body runs.
            this.reportsEndpoint = this.ClientService.AppEndpoint<ReportCategoryItem>("Reports");

            this.ExpandCollapseCommand = new ExtendedCommand(ExpandCollapse);
            this.ReportClickedCommand = new ExtendedCommand<ReportMenuItem>(ViewReport, commandHasInterlock: true);
            this.FavoriteClickedCommand = new ExtendedCommand<ReportMenuItem>(FavoriteClicked, commandHasInterlock: true);

            this.PageTitle = "Reports";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Always returns true because GetReports catches and logs its own errors; after a failed
        /// load, ReportsList is left unchanged.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            await GetReports();

            return true;
        }

        #region Dispose

        public override void Dispose(bool disposing)
        {
            // The IsDisposed check stops resources from being released twice, while base.Dispose
            // is still called on every call.
            if (!this.IsDisposed)
            {
                if (disposing)
                {
                    this.reportsEndpoint?.Dispose();
                    this.reportsEndpoint = null;

                    this.ReportsList?.Dispose();
                    this.ReportsList = null;
                    
                    this.ExpandCollapseCommand = null;
                    this.ReportClickedCommand = null;
                    this.FavoriteClickedCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // No change is raised for ExpandCollapseIcon here, so the view shows the iOS icon name
            // only when the icon is next re-read, for example after a toggle.
            isUserInterfaceInitialized = true;
        }

        /// <summary>
        /// Flips the shared state and applies it to every group, so groups a user toggled one by
        /// one are all brought back into line. If ReportsList is still null only the shared state
        /// flips, and groups built later by GetReports use it.
        /// </summary>
        public void ExpandCollapse()
        {
            isExpanded = !isExpanded;
            // Falling back to an empty list lets a toggle made before loading flip only the shared
            // flag.
            foreach (var group in this.ReportsList ?? new List<ExpandableGrouping<string, ReportMenuItem>>())
            {
                group.IsExpanded = isExpanded;
            }
        }

        public async Task GetReports()
        {
            try
            {
                this.IsLoadingData = true;

                var response = await this.reportsEndpoint.GetAsync(new ReportQuery() { Method = ReportQuery.Methods.List });

                // A null response, a failed response and null Results all throw; the catch below
                // logs the error.
                if (response?.Success != true || response.Results == null)
                {
                    throw new Exception($"There was an unknown exception while trying to get the reports list.");
                }

                var categories = response.Results.ToList();

                var favorites = new List<ReportMenuItem>();
                var list = new List<ExpandableGrouping<string, ReportMenuItem>>();

                foreach (var category in categories)
                {
                    // Favorites are collected from every category, even ones dropped later, and
                    // CopyAsFavorite gives the Favorites group its own objects, separate from the
                    // category entries.
                    favorites.AddRange(category.ReportList
                        .FindAll(ri => ri.Favorite)
                        .Select(ri => ri.CopyAsFavorite()));

                    var reports = category.ReportList.FindAll(r => IsReportVisible(r));

                    // Categories with no visible reports get no group, but the Favorites group
                    // below is always added, even when it is empty.
                    if (reports.Any())
                    {
                        list.Add(new ExpandableGrouping<string, ReportMenuItem>(category.Category, reports, this.isExpanded));
                    }
                }

                // Favorites are sorted by Name and put at index 0. For example, category A = {x
                // (favorite)} and category B = {} produce [Favorites: copy of x, A: x].
                list.Insert(0, new ExpandableGrouping<string, ReportMenuItem>("Favorites", favorites.OrderBy(f => f.Name), this.isExpanded));

                // Assigning through the property raises the change that makes the view rebind.
                this.ReportsList = list.ToList();
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "retrieve the reports list"),
                    true));
            }
            finally
            {
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Returns true at the first rule that matches. Favorites and AllVisible reports are always
        /// shown, and each other flag also needs its own permission. For example, WebAllVisible
        /// without ReportsSalesAll fails, but ManagerVisible with ReportsSales still returns true.
        /// </summary>
        private bool IsReportVisible(ReportMenuItem reportMenuItem)
        {
            if (reportMenuItem.Favorite)
            {
                return true;
            }
            if (reportMenuItem.AllVisible)
            {
                return true;
            }
            if (reportMenuItem.WebAllVisible && UserRules.HasPermission(Permissions.ReportsSalesAll))
            {
                return true;
            }
            if (reportMenuItem.WebSpecialistVisible && UserRules.HasPermission(Permissions.ReportsSalesSpecialist))
            {
                return true;
            }
            if (reportMenuItem.SpecialistVisible && UserRules.HasPermission(Permissions.ReportsSalesSelf))
            {
                return true;
            }
            if (reportMenuItem.ManagerVisible && UserRules.HasPermission(Permissions.ReportsSales))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs as async void, so the caller cannot observe errors; the catch below is where they
        /// end up.
        /// </summary>
        private async void ViewReport(ReportMenuItem reportMenuItem)
        {
            try
            {
                // Removes every "../" in the link, so "../../Reports/Sales.aspx" becomes
                // "Reports/Sales.aspx".
                var reportUrlPath = reportMenuItem.LinkURL.Replace("../", string.Empty);

                var toolbarItems = new List<WebViewPageModel.ToolbarItem>()
                {
                    new WebViewPageModel.ExportToolbarItem(),
                    new WebViewPageModel.PrintToolbarItem(),
                    new WebViewPageModel.BrowserToolbarItem(WebViewPageModel.ToolbarItem.ActionTypes.OpenCurrentUrlInBrowser),
                    new WebViewPageModel.RefreshToolbarItem()
                };
                var initArgs = new WebViewPageModel.InitArgs()
                {
                    PageTitle = "Reports",
                    PageType = WebViewPageModel.WebPageTypes.CRMReport,
                    Url = reportUrlPath,
                    ToolbarItems = toolbarItems,
                    IndicatorLoadingTimeout = Device.RuntimePlatform == Device.Android ? TimeSpan.FromSeconds(2) : TimeSpan.Zero
                };

                await this.NavigationService.PushPage(
                    PageModelHelper.ResolvePageModel<WebViewPageModel, WebViewPageModel.InitArgs>(initArgs), null);
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "navigate to the report"), true));
            }
        }

        private async void FavoriteClicked(ReportMenuItem reportMenuItem)
        {
            try
            {
                this.IsLoadingData = true;

                // The new state is the opposite of the current one: adding uses PostAsync and
                // removing uses DeleteAsync.
                var isFavorite = !reportMenuItem.Favorite;

                if (isFavorite)
                {
                    var response = await this.reportsEndpoint.PostAsync(new ReportQuery() { Method = ReportQuery.Methods.AddFavorite, ReportId = reportMenuItem.ID });

                    if (response?.Success != true)
                    {
                        throw new Exception($"There was an unknown exception while trying to add the favorite.");
                    }
                }
                else
                {
                    var response = await this.reportsEndpoint.DeleteAsync(new ReportQuery() { Method = ReportQuery.Methods.RemoveFavorite, ReportId = reportMenuItem.ID });

                    if (response?.Success != true)
                    {
                        throw new Exception($"There was an unknown exception while trying to remove the favorite.");
                    }
                }

                // The local flag changes only after the server reports success, because a failed
                // call throws before reaching this line.
                reportMenuItem.Favorite = isFavorite;

                // First throws when no group matches, for example when no category group holds
                // this ID, and the catch logs that error after the server call has already
                // succeeded.
                var favoritesGrouping = this.reportsList.First(rc => ReportCategoryItem.IsFavoritesCategory(rc.Grouping.Key)).Grouping;
                var originalGrouping = this.reportsList.First(rc => ReportCategoryItem.IsOriginalCategory(rc.Grouping.Key) && rc.Grouping.Any(ri => ri.ID == reportMenuItem.ID)).Grouping;

                // The tapped item is the Favorites copy, so the copy is removed and the flag is
                // cleared on the matching entry in its category.
                if (reportMenuItem.IsInFavoritesCategory)
                {
                    favoritesGrouping.Remove(reportMenuItem);
                    originalGrouping.First(ri => ri.ID == reportMenuItem.ID).Favorite = false;
                }
                else if (reportMenuItem.Favorite)
                {
                    // Inserts a separate copy so that the Favorites group and the category group
                    // never share an item.
                    var favoriteReportMenuItem = reportMenuItem.CopyAsFavorite();

                    // Insert it into the Favorites list
                    var beforeReportMenuItem = favoritesGrouping.LastOrDefault(ri => ri.Name.CompareTo(reportMenuItem.Name) < 0);
                    // Inserting after the last item whose name sorts lower keeps Favorites ordered
                    // by Name. For example, adding "Beta" to [Alpha, Delta] finds Alpha at index 0
                    // and inserts at 1, giving [Alpha, Beta, Delta]. If nothing sorts lower, the
                    // copy goes first.
                    if (beforeReportMenuItem == null)
                    {
                        // Insert at the start of the list
                        favoritesGrouping.Insert(0, favoriteReportMenuItem);
                    }
                    else
                    {
                        // Insert after the specific report
                        favoritesGrouping.Insert(favoritesGrouping.IndexOf(beforeReportMenuItem) + 1, favoriteReportMenuItem);
                    }
                }
                else
                {
                    // Remove it from the Favorites list
                    favoritesGrouping.RemoveAll(ri => ri.ID == reportMenuItem.ID);
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType()),
                    string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "update the favorite status"),
                    true));
            }
            finally
            {
                // Runs on success and on failure, so the loading indicator never stays on.
                this.IsLoadingData = false;
            }
        }

        #endregion
    }

    #endregion
}
