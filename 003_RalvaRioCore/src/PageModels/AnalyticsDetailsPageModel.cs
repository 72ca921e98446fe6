/*
 * Downloads custom events from the Application Insights REST API for a chosen time span and lets
 * the user narrow them by user name or event code. Picking a time span runs FilterLastXDays, which
 * fetches synchronously, deserializes the OData response into Result and DisplayAnalytics, and
 * rebuilds UserList and EventTypeList. Picking a user or event code replaces DisplayAnalytics with
 * matching rows from Result, newest first, and clears the other selection. The constructor
 * preselects a time span, so the first fetch happens during construction.
 */
using RalvaRio.Core.DataProviders;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Forms.Maps;
using Xamarin.Forms;
using Newtonsoft.Json;
using Microsoft.CSharp;
using RalvaRio.Util.Attributes;
using static RalvaRio.Core.PageModels.AnalyticsDetailsPageModel;

namespace RalvaRio.Core.PageModels
{
	public class AnalyticsDetailsPageModel : DataAwarePageModel
	{
		private List<Insights_RootObject> result;
		private bool isAnalyticsData;

		private List<Insights_RootObject> displayAnalytics;
		private List<User> userList;
		private User selectedUser;
		private List<EventType> eventTypeList;

		private List<LastXDay> lastXDaysList;
		private LastXDay selectedLastXDays;
		private EventType selectedEventType;
		private bool isDisplayMessage;
		private string message;
		/// <summary>
		/// Placeholders are filled as application id, "events", "customEvents" and a SelectValue
		/// query such as "timespan=PT60M".
		/// </summary>
		private const string URL = "https://api.applicationinsights.io/v1/apps/{0}/{1}/{2}?{3}";
		private HttpResponseMessage response;

		/// <summary>
		/// Nothing is loaded here; the data arrives through the SelectedLastXDays assignment in the
		/// constructor.
		/// </summary>
		public override async Task<bool> InitializeData(object initData)
		{
			return await Task.FromResult(true);
		}

		public bool IsAnalyticsData
		{
			get { return isAnalyticsData; }
			set
			{
				isAnalyticsData = value;
				RaisePropertyChanged();
			}
		}

		public List<Insights_RootObject> Result
		{
			get { return result; }
			set 
			{ 
				result = value;
				RaisePropertyChanged("Result");
			}
		}

		public List<Insights_RootObject> DisplayAnalytics
		{
			get { return displayAnalytics; }
			set 
			{
				displayAnalytics = value;
				RaisePropertyChanged("DisplayAnalytics");
			}
		}

		public User SelectedUser
		{
			get { return selectedUser; }
			set
			{
				selectedUser = value;
				// Filters straight away and raises no change notification for SelectedUser itself.
				FilterUser();
			}
		}
		public List<EventType> EventTypeList
		{
			get { return eventTypeList; }
			set
			{
				eventTypeList = value;
				RaisePropertyChanged("EventTypeList");
			}
		}

		public List<LastXDay> LastXDaysList
		{
			get { return lastXDaysList; }
			set 
			{
				lastXDaysList = value;
				RaisePropertyChanged("LastXDaysList");
			}
		}

		public LastXDay SelectedLastXDays
		{
			get { return selectedLastXDays; }
			set
			{
				selectedLastXDays = value;
				// Each assignment starts a new network request.
				FilterLastXDays(selectedLastXDays);
			}
		}

		public EventType SelectedEventType
		{
			get { return selectedEventType; }
			set
			{
				selectedEventType = value;

				// FilterUser sets this to null; the check keeps that reset from running an event
				// filter.
				if (selectedEventType != null)
				{
					FilterEvent();
				}
			}
		}


		public List<User> UserList
		{
			get { return userList; }
			set { userList = value;
				RaisePropertyChanged("UserList");
			}
		}
		public bool IsDisplayMessage
		{
			get
			{
				return isDisplayMessage;
			}

			// Raises no change notification of its own; the Message setter keeps it in step with
			// whether Message has text.
			set
			{
				isDisplayMessage = value;
			}
		}

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
				if (string.IsNullOrEmpty(message))
				{
					IsDisplayMessage = false;
				}
				else
				{
					IsDisplayMessage = true;
				}
				RaisePropertyChanged();
			}
		}

		public AnalyticsDetailsPageModel()
		{
			InitLastXDays();
			// Index 1 is the "Last hour" entry, and assigning it runs the first fetch before
			// InitializeData is called.
			SelectedLastXDays = LastXDaysList[1];
		}

		private void InitLastXDays()
		{
			LastXDaysList = new List<LastXDay>();
			// SelectValue uses ISO 8601 durations: PT10M is 10 minutes and PT6H is 6 hours. Days
			// holds the number shown in each label, which is minutes or hours for these four
			// entries.
			LastXDaysList.Add(new LastXDay() { Days = 10, SelectValue = "timespan=PT10M", DisplayText = "Last 10 minutes" });
			LastXDaysList.Add(new LastXDay() { Days = 60, SelectValue = "timespan=PT60M", DisplayText = "Last hour" });
			LastXDaysList.Add(new LastXDay() { Days = 6, SelectValue = "timespan=PT6H", DisplayText = "Last 6 hours" });
			LastXDaysList.Add(new LastXDay() { Days = 24, SelectValue = "timespan=PT24H", DisplayText = "Last 24 hours" });

			// Adds day options for i = 0 to 29. For example, i = 7 gives "timespan=P7D", shown as
			// "Last 7 days".
			for (int i = 0; i < 30; i++)
			{
				LastXDay nLastXDay = new LastXDay() { Days = i, SelectValue = "timespan=P" + i.ToString() + "D", DisplayText = "Last " + i.ToString() + " days" };
				LastXDaysList.Add(nLastXDay);
			}
		}

		private void FilterUser()
		{
			if (SelectedUser == null)
			{
				return;
			}

			List<Insights_RootObject> searchResults = new List<Insights_RootObject>();
			// TimeStamp is a string, so the newest-first order is a string comparison.
			searchResults = (Result.Where(user => user.customDimensions.UserName == SelectedUser.UserName).OrderByDescending(user => user.customDimensions.TimeStamp)).ToList();

			DisplayAnalytics = searchResults;
			// The setter skips FilterEvent for null, so this only clears the picker; the explicit
			// notification updates it in the view.
			SelectedEventType = null;
			RaisePropertyChanged("SelectedEventType");

		}

		private void FilterLastXDays(LastXDay LastXDays)
		{
			// Resets the view state before fetching; setting Message to "" also hides the message
			// area.
			IsLoadingData = true;
			IsAnalyticsData = false;
			Message = "";

			try
			{
				string queryString = LastXDays.SelectValue;

				HttpClient client = new HttpClient();
				client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

				// The API key goes in the x-api-key request header.
				client.DefaultRequestHeaders.Add("x-api-key", AppGlobalData.Current_AzureInsightsAPIkey);

				string combinedUrl = string.Format(URL, AppGlobalData.Current_AzureInsightsApplicationID, "events", "customEvents", queryString);

				// .Result blocks the calling thread until the response arrives, and the body read
				// below blocks in the same way.
				response = client.GetAsync(combinedUrl).Result;
				string strResult;
				if (response.IsSuccessStatusCode)
				{
					strResult = response.Content.ReadAsStringAsync().Result;
				}
				else
				{
					//Get the error message
					Message = "Response Phrase = " + response.ReasonPhrase;
					IsLoadingData = false;
					return;
				}

				// The events sit in the "value" array of the OData response.
				var rootarray = JsonConvert.DeserializeObject<Insights_Odata>(strResult);
				var result2 = rootarray.value;

				DisplayAnalytics = new List<Insights_RootObject>();

				Result = result2;

				DisplayAnalytics = result2;

				// IsAnalyticsData stays false when the API returns zero events.
				if (DisplayAnalytics.Count() > 0)
				{
					IsAnalyticsData = true;
				}

				//get filter topic
				var userList = Result.GroupBy(i => i.customDimensions.UserName).Where(i => !string.IsNullOrEmpty(i.Key))
					.Select(i => new { UserName = i.Key, DisplayText = i.Key, Count = i.Count() }).ToList();

				List<User> users = new List<User>();
				foreach (var f in userList)
				{
					User t = new User() { Count = f.Count, UserName = f.UserName, DisplayText = f.UserName };
					if (f.UserName != null)
					{
						users.Add(t);
					}
				}
				UserList = users;

				//get filter category(Eventcode)
				var EventTypes = Result.GroupBy(i => i.customDimensions.EventCode).Where(i => !string.IsNullOrEmpty(i.Key))
				   .Select(i => new { EventName = i.Key, Count = i.Count() });

				List<EventType> newEventTypes = new List<EventType>();
				foreach (var f in EventTypes)
				{
					EventType t = new EventType() { Code = f.EventName, DisplayText = f.EventName};
					if (f.EventName != null)
					{
						newEventTypes.Add(t);
					}
				}
				EventTypeList = newEventTypes;
			}
			catch (Exception ex)
			{
				Logger.LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(FilterLastXDays)), Constants.Logging.ExceptionMessages.PageInitException, true, 0));
			}


			IsLoadingData = false;
		}

		private void FilterEvent()
		{
			if (SelectedEventType == null)
			{
				return;
			}

			List<Insights_RootObject> searchResults = new List<Insights_RootObject>();
			// Uses the same newest-first string ordering as FilterUser, but matches on event code.
			searchResults = (Result.Where(user => user.customDimensions.EventCode == SelectedEventType.Code).OrderByDescending(user => user.customDimensions.TimeStamp)).ToList();

			DisplayAnalytics = searchResults;
			// The SelectedUser setter calls FilterUser, which returns early for null, so this only
			// clears the user picker.
			SelectedUser = null;
			RaisePropertyChanged("SelectedUser");
		}

		public void GetTelemetry(string appid, string apikey, string queryType, string queryPath, string parameterString)
		{
		}

		/// <summary>
		/// One time-span option: DisplayText is shown in the picker and SelectValue becomes the
		/// query string of the request.
		/// </summary>
		public class LastXDay
		{
			public int Days { get; set; }
			public string SelectValue { get; set; }
			public string DisplayText { get; set; }
		}

		public class EventType
		{
			public string Code { get; set; }
			public string DisplayText { get; set; }
		}
		/// <summary>
		/// One user-filter entry; Count is the number of events for that user name in the last
		/// fetch.
		/// </summary>
		public class User
		{
			public string UserName { get; set; }
			public int Count { get; set; }
			public string DisplayText { get; set; }
		}

		public class GraphEntry
		{
			public string Label { get; set; }
			public float ValueLabel { get; set; }

			public string PageTitle { get; set; }
			public string String1 { get; set; }
			public string String2 { get; set; }
			public string String3 { get; set; }

		}
		/// <summary>
		/// Every dimension is read as a string, including TimeStamp and Duration.
		/// </summary>
		public class Insights_CustomDimensions
		{
			public string FullName { get; set; }
			public string AppVersion { get; set; }
			public string UserName { get; set; }
			public string UserId { get; set; }
			public string DevicePlatform { get; set; }
			public string DeviceName { get; set; }
			public string Manufacturer { get; set; }
			public string OSVersion { get; set; }
			public string DeviceIdiom { get; set; }
			public string CompanyName { get; set; }
			public string DeviceModel { get; set; }
			public string CompanyId { get; set; }
			public string AppBuild { get; set; }
			public string TimeStamp { get; set; }
			public string EventCode { get; set; }
			public string TrackingId { get; set; }
			public string IsComplete { get; set; }
			public string Duration { get; set; }
			public string StepState { get; set; }
			public string EventTime { get; set; }
			public string Step { get; set; }
			public string PageTitle { get; set; }
		}

		public class Insights_CustomEvent
		{
			public string name { get; set; }
		}

		public class Insights_Client
		{
			public string model { get; set; }
			public string os { get; set; }
			public string type { get; set; }
			public string browser { get; set; }
			public string ip { get; set; }
			public string city { get; set; }
			public string stateOrProvince { get; set; }
			public string countryOrRegion { get; set; }
		}

		/// <summary>
		/// One event from the OData value array; lower-case property names line up with the JSON
		/// keys.
		/// </summary>
		public class Insights_RootObject
		{
			public string id { get; set; }
			public Insights_CustomDimensions customDimensions { get; set; }
			public Insights_CustomEvent customEvent { get; set; }
		}
		public class Insights_Odata
		{
			[JsonProperty("@odata.context")]
			public string Context { get; set; }
			public List<Insights_RootObject> value { get; set; }
		}
	}
}
