/*
 * Loads internet leads into one bound list with two tabs, all leads and new leads. All leads come
 * from a date-range query, are reversed, and are narrowed to the impersonated user's entries
 * unless the user is a manager. New leads come from a separate endpoint, are ordered by elapsed
 * time and are converted to DesklogEntry. Each tab's result is cached in a field and reused on tab
 * switches until a refresh clears both caches. InitializeData loads the all tab first, because
 * selectedTab starts at ALL, the enum's default value.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvaRio.Util.PageModels;
using RalvaRio.Core.Models;
using RalvaRio.Util.ServiceInterfaces;
using Briretec.Mobile.Modules.Home.Queries;
using RalvaRio.Util.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Helpers.Constants.Logging;
using System.Linq;
using RalvaRio.Core.Rules;

namespace RalvaRio.Core.PageModels
{
	public class InternetLeadsPageModel : DataAwarePageModel
	{
		public enum TabTypes
		{
			ALL,
			NEW
		}

		IEndpointService<DesklogEntry> allLeadsEndpoint;
		IEndpointService<InternetSalesNewLead> newLeadsEndpoint;

		/// <summary>
		/// Per-tab caches; null means not loaded yet or cleared by Refresh, which makes the next
		/// Get call hit the endpoint again.
		/// </summary>
		List<DesklogEntry> allLeadsList;
		List<DesklogEntry> newLeadsList;

		/// <summary>
		/// Set once in the constructor and not recomputed on refresh, so a page kept open past
		/// midnight keeps its original window.
		/// </summary>
		DateTime startDate;
		DateTime endDate;

		TabTypes selectedTab;

		List<DesklogEntry> leadsList = null;
		public List<DesklogEntry> LeadsList
		{
			get
			{
				return leadsList;
			}
			set
			{
				leadsList = value;
				// ShowLeads, ShowNoLeads and NoLeadsMessage all read LeadsList, so they are
				// re-raised here to keep bound views in step.
				RaisePropertyChanged(nameof(LeadsList));
				RaisePropertyChanged(() => ShowLeads);
				RaisePropertyChanged(() => ShowNoLeads);
				RaisePropertyChanged(() => NoLeadsMessage);
			}
		}

		public bool ShowNoLeads
		{
			get
			{
				// A null list makes both ShowNoLeads and ShowLeads false, because null?.Count
				// compares false, so neither view shows before a load or after a failed fetch.
				if (LeadsList?.Count == 0)
				{
					return true;
				}
				return false;
			}
		}

		public bool ShowLeads
		{
			get
			{
				if (LeadsList?.Count > 0)
				{
					return true;
				}
				return false;
			}
		}

		public string NoLeadsMessage
		{
			get
			{
				if (selectedTab == TabTypes.NEW)
				{
					return "There are no new internet leads.";
				}
				return "There are no internet leads.";
			}
		}

		bool isPullToRefreshing;
		public bool IsPullToRefreshing
		{
			get
			{
				return isPullToRefreshing;
			}
			set
			{
				isPullToRefreshing = value;
				RaisePropertyChanged(nameof(IsPullToRefreshing));
			}
		}

		public bool AllLeadsSelected
		{
			get
			{
				return selectedTab == TabTypes.ALL;
			}
		}

		public bool NewLeadsSelected
		{
			get
			{
				return selectedTab == TabTypes.NEW;
			}
		}

		ExtendedCommand selectTabCommand;
		public ExtendedCommand SelectTabCommand
		{
			get
			{
				return selectTabCommand;
			}
			set
			{
				selectTabCommand = value;
				RaisePropertyChanged(nameof(SelectTabCommand));
			}
		}

		ExtendedCommand pullToRefreshCommand;
		public ExtendedCommand PullToRefreshCommand {
			get
			{
				return pullToRefreshCommand;
			}
			set
			{
				pullToRefreshCommand = value;
				RaisePropertyChanged(nameof(PullToRefreshCommand));
			}
		}

		ExtendedCommand refreshButtonCommand;
		public ExtendedCommand RefreshButtonCommand {
			get
			{
				return refreshButtonCommand;
			}
			set
			{
				refreshButtonCommand = value;
				RaisePropertyChanged(nameof(RefreshButtonCommand));
			}
		}

		public InternetLeadsPageModel()
		{
			// fill in start end date
			startDate = DateTime.Now.Date.AddDays(-3);
			// Last millisecond of today: if today is the 10th, the window runs from the 7th at
			// 00:00:00.000 to the 10th at 23:59:59.999.
			endDate = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
			allLeadsEndpoint = ClientService.AppEndpoint<DesklogEntry>("DesklogEntries");
			newLeadsEndpoint = ClientService.AppEndpoint<InternetSalesNewLead>("InternetSalesNewLead");
			SelectTabCommand = new ExtendedCommand<string>(SelectTab);
			PullToRefreshCommand = new ExtendedCommand(PullToRefresh);
			RefreshButtonCommand = new ExtendedCommand(RefreshButtonClicked);
		}

		public async override Task<bool> InitializeData(object initData)
		{
			await GetAllLeads();
			return true;
		}

		public override void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing)
				{
					allLeadsEndpoint?.Dispose();
					allLeadsEndpoint = null;
					newLeadsEndpoint?.Dispose();
					newLeadsEndpoint = null;
					LeadsList?.Dispose();
					LeadsList = null;
					allLeadsList?.Dispose();
					allLeadsList = null;
					newLeadsList?.Dispose();
					newLeadsList = null;
					SelectTabCommand = null;
					PullToRefreshCommand = null;
					RefreshButtonCommand = null;
				}
			}
			base.Dispose(disposing);
		}

		async Task GetAllLeads(bool isPullToRefresh = false)
		{
			try 
			{
				IsLoadingData = !isPullToRefresh;
				IsPullToRefreshing = isPullToRefresh;
				// A cached list skips the query, so switching back to this tab only reassigns
				// LeadsList in the finally block.
				if (allLeadsList == null)
				{
					DesklogEntryQuery query = new DesklogEntryQuery
					{
						StartDate = startDate,
						EndDate = endDate,
						StatisticsType = 512
					};
					DefaultResponse<DesklogEntry> response = await allLeadsEndpoint.GetAsync(query);
					if (response?.Success == true && response.Results != null)
					{
						// Reverse flips the order the server returned; the non-manager filter
						// below keeps that order.
						allLeadsList = response.Results.Reverse().ToList();
						if (!UserRules.IsManager())
						{
							allLeadsList = allLeadsList.FindAll(de => de.SalespersonId == ClientService.CurrentUser.ImpersonatedUser.id);
						}
					}
					else
					{
						// A failed or empty-result response is routed to the catch block, so it is
						// logged and allLeadsList stays null.
						throw new Exception("There was an unknown exception while trying to retreive the internet leads.");
					}
				}
			}
			catch (Exception ex)
			{
				LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetAllLeads)), string.Format(ExceptionMessages.GenericExceptionFormat, "get the internet leads")));
			}
			finally
			{
				// Only the ALL tab's load writes LeadsList and clears the flags, so a response
				// that finishes after the user switched to NEW does not replace the new-leads
				// list.
				if (selectedTab == TabTypes.ALL)
				{
					LeadsList = allLeadsList;
					IsLoadingData = false;
					IsPullToRefreshing = false;
				}
			}
		}

		async Task GetNewLeads(bool isPullToRefresh = false)
		{
			try {
				IsLoadingData = !isPullToRefresh;
				IsPullToRefreshing = isPullToRefresh;
				if (newLeadsList == null)
				{
					DefaultResponse<InternetSalesNewLead> response = await newLeadsEndpoint.GetAsync();
					if (response?.Success == true && response.Results != null)
					{
						// Built only on success; on failure newLeadsList stays null and the
						// finally block shows a null list.
						newLeadsList = new List<DesklogEntry>();
						// Ascending ElapsedTime, so the smallest elapsed time comes first.
						foreach (InternetSalesNewLead iSale in response.Results.OrderBy(l => l.ElapsedTime))
						{
							newLeadsList.Add(DesklogEntry.CreateFrom(iSale));
						}
					}
					else
					{
						throw new Exception("There was an unknown exception while trying to retreive the new internet leads.");
					}
				}
			}
			catch (Exception ex)
			{
				LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GetNewLeads)), string.Format(ExceptionMessages.GenericExceptionFormat, "get the new internet leads")));
			}
			finally
			{
				// Unlike GetAllLeads, this assigns without checking selectedTab.
				LeadsList = newLeadsList;
				IsLoadingData = false;
				IsPullToRefreshing = false;
			}
		}

		async void SelectTab(string tab)
		{
			// The command parameter must match a member name exactly, "ALL" or "NEW"; any other
			// string makes Enum.Parse throw inside this async void method.
			selectedTab = (TabTypes)Enum.Parse(typeof(TabTypes), tab);
			RaisePropertyChanged(() => AllLeadsSelected);
			RaisePropertyChanged(() => NewLeadsSelected);
			if (selectedTab == TabTypes.NEW)
			{
				await GetNewLeads();
			}
			else
			{
				await GetAllLeads();
			}
		}

		async void PullToRefresh()
		{
			await Refresh(true);
		}

		async void RefreshButtonClicked()
		{
			await Refresh(false);
		}

		/// <summary>
		/// Both caches are cleared, not just the current tab's, so the other tab also refetches
		/// when it is next selected.
		/// </summary>
		async Task Refresh(bool isPullToRefresh)
		{
			// clear out lists & get current for tab
			allLeadsList = null;
			newLeadsList = null;
			if (selectedTab == TabTypes.NEW)
			{
				await GetNewLeads(isPullToRefresh);
			}
			else
			{
				await GetAllLeads(isPullToRefresh);
			}
		}
	}
}
