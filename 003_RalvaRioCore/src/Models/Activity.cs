/*
 * Defines the activity data carried between the app and a JSON service, plus two related shapes: a
 * comment posted against an opportunity, and a read-only history row with display helpers.
 * Activity extends BaseBindableObject, but only its UserComments, NoShow, HighPriority and
 * NextHighPriority setters raise change notifications, so bindings to any other property will not
 * refresh when it changes. ActivityHistory derives its display date, time, color and salesperson
 * from Category. "Scheduled" rows show due details and all other rows show completion details. It
 * also exposes Name as its log value.
 */
using System;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net.Http;
using System.ComponentModel;
using RalvaRio.Core;
using Xamarin.Forms;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using System.Linq.Expressions;
using RalvaRio.Util.ClassInterfaces.Notifications;

namespace RalvaRio.Core.Models
{
	/// <summary>
	/// [JsonObject] without arguments keeps Json.NET's opt-out mode, so every public property is
	/// serialized, including those without [JsonProperty]. Among the properties here, that
	/// attribute only changes the JSON name of Id, to "id".
	/// </summary>
	[JsonObject]
	public class Activity : BaseBindableObject
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty]
        public DateTime? ActiveDate { get; set; }
        [JsonProperty]
        public DateTime? ClosedDate { get; set; }
        public int CompanyId { get; set; }
        public int? CompletedById { get; set; }
        public DateTime? CompletedDate { get; set; }
        public Boolean CompletedDateDirty { get; set; }
        [JsonProperty]
        public int? CreateTaskId { get; set; }
        [JsonProperty]
        public int? CreatorId { get; set; }
        [JsonProperty]
        public int? CurrentOwnerId { get; set; }
        [JsonProperty]
        public int? CustomerId { get; set; }
        [JsonProperty]
        public int? DepartmentId { get; set; }
        [JsonProperty]
        public DateTime? DueDate { get; set; }
        [JsonProperty]
        public DateTime? EntryDate { get; set; }
        [JsonProperty]
        public DateTime? LastEditDate { get; set; }
        [JsonProperty]
        public int? EmailMessageId { get; set; }
        [JsonProperty]
        public string Name { get; set; }
        [JsonProperty]
        public int? OpportunityId { get; set; }
        [JsonProperty]
        public int? ReassignedToId { get; set; }
        [JsonProperty]
        public long? ReferenceId { get; set; }
        [JsonProperty]
        public DateTime? SentToCallCenterDate { get; set; }
        [JsonProperty]
        public int? ServiceOpportunityId { get; set; }
        [JsonProperty]
        public int? SourceId { get; set; }
        [JsonProperty]
        public ActivityStatus Status { get; set; }
        [JsonProperty]
        public int? StatusId { get; set; }
        [JsonProperty]
        public int? SubSourceId { get; set; }
        [JsonProperty]
        public DateTime? SurveyClosedDate { get; set; }
        [JsonProperty]
        public string SurveyComments { get; set; }
        [JsonProperty]
        public string SurveyDisposition { get; set; }
        [JsonProperty]
        public ActivityTypes Type { get; set; }
        [JsonProperty]
        public DateTime? UserCommentDate { get; set; }
        private string userComments;
        [JsonProperty]
        public string UserComments
        {
            get
            { return userComments; }
            // The setter raises the change notification on every assignment, even when the new
            // value equals the old one.
            set
            {
                userComments = value;
                RaisePropertyChanged(() => UserComments);
            }
        }
        [JsonProperty]
        public int? WorkflowId { get; set; }

        [JsonProperty]
        public int? NextEmployeeId { get; set; }
        [JsonProperty]
        public string NextUserComments { get; set; }
        public ActivityTypes NextActivityType { get; set; }
        public DateTime? NextDueDate { get; set; }
        /// <summary>
        /// Backing field for NoShow; like UserComments, its setter notifies on every assignment.
        /// </summary>
        private Boolean noShow;
        public Boolean NoShow
        {
            get
            {
                return noShow;
            }
            set
            {
                noShow = value;
                RaisePropertyChanged(() => NoShow);
            }
        }
        public StatusItem StatusItem { get; set; }
        /// <summary>
        /// Backing field for HighPriority; the setter notifies bindings on each assignment.
        /// </summary>
        private Boolean highPriority;
        public Boolean HighPriority
        {
            get
            {
                return highPriority;
            }
            set
            {
                highPriority = value;
                RaisePropertyChanged(() => HighPriority);
            }
        }
        /// <summary>
        /// Backing field for NextHighPriority; the setter notifies bindings on each assignment.
        /// </summary>
        private Boolean nextHighPriorty;
        public Boolean NextHighPriority
        {
            get
            {
                return nextHighPriorty;
            }
            set
            {
                nextHighPriorty = value;
                RaisePropertyChanged(() => NextHighPriority);
            }
        }

        public long? DesklogVisitId { get; set; }
        public bool? LeftShowroom { get; set; }
        [JsonProperty]
        public int? DefaultTemplateId { get; set; }
        public bool IsManualTask { get; set; }

    }
    /// <summary>
    /// Comment payload tied to an opportunity; TypeId starts at 1 unless the caller sets another
    /// value.
    /// </summary>
    public class ActivityComment
    {
        public int OpportunityId { get; set; }
        public byte TypeId { get; set; } = 1;
        public string Comment { get; set; }
    }
    public class ActivityHistory: RalvaRio.Util.ClassInterfaces.Logging.ILogItem
    {
        /// <summary>
        /// Groups a constant history row name.
        /// </summary>
        public struct Names
        {
            public const string SignDocument = "Sign Document";
        }

        public long id { get; set; }
        public int? EmailMessageId { get; set; }
        public int Order { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public int TaskTypeID { get; set; }
        public DateTime CompletedDate { get; set; }
        public string CompletedDateFormatted { get; set; }
        public DateTime ClosedDate { get; set; }
        public DateTime DueDate { get; set; }

        public string DueDateFormatted { get; set; }
        public int AssignedToId { get; set; }
        public string AssignedTo { get; set; }
        public string CompletedBy { get; set; }
        public string Comment { get; set; }
        public int OpptyId { get; set; }
        public DateTime OpptyDateIn { get; set; }
        public string OpptyDateInFormatted { get; set; }
        public string OpptyUpType { get; set; }
        public string OpptySource { get; set; }
        public string OpptyStatus { get; set; }
        public string OpptySubStatus { get; set; }
        public string OpptyPrimarySalesperson { get; set; }

        /// <summary>
        /// False for both null and empty Comment, true once it has at least one character.
        /// </summary>
        public bool HasComments
        {
            get
            {
                return !string.IsNullOrEmpty(Comment);
            }
        }
        public string Outcome { get; set; }
        /// <summary>
        /// Category must equal "Scheduled" exactly, using case-sensitive ordinal ==, for DueDate to
        /// be chosen; any other Category, or null, falls back to CompletedDate.
        /// </summary>
        public DateTime DisplayDate
        {
            get
            {
                if (Category == "Scheduled")
                    return DueDate;

                return CompletedDate;
            }
        }
        /// <summary>
        /// Only scheduled rows get a time. A DueDate at 14:05 formats as "2:05 PM" under an English
        /// culture, because h is the 12-hour clock and tt the AM/PM designator. Other rows return
        /// null, which hides the time through IsDisplayTimeVisible.
        /// </summary>
        public string DisplayTime
        {
            get
            {
                if (Category == "Scheduled")
                    return DueDate.ToString("h:mm tt");

                return null;
            }
        }
        public bool IsDisplayTimeVisible
        {
            get
            {
                return !string.IsNullOrEmpty(DisplayTime);
            }
        }

        /// <summary>
        /// Red marks an appointment due today whose time has already passed. With now at 10:00, a
        /// DueDate of today 09:00 gives red, while a DueDate tomorrow gives the theme's highlighted
        /// color. Earlier days, non-appointment types and rows without a DisplayTime all fall
        /// through to the theme's dark text color.
        /// </summary>
        public Color DisplayTimeColor
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayTime))
                {
                    if (TaskTypeID == (int)ActivityTypes.Appointment)
                    {
                        if (DueDate.Date >= DateTime.Now.Date)
                        {
                            if (DueDate < DateTime.Now)
                                return Color.Red;
                            else
                                return ServiceHelper.AppService.Theme.HighlightedTextColor;
                        }
                    }
                }

                return ServiceHelper.AppService.Theme.DarkTextColor;
            }
        }
        /// <summary>
        /// Scheduled rows show the assignee and other rows show who completed the task, matching
        /// the date that DisplayDate picks.
        /// </summary>
        public string DisplaySalesperson
        {
            get
            {
                if (Category == "Scheduled")
                    return AssignedTo;
                else
                    return CompletedBy;
            }
        }

        /// <summary>
        /// Exposes Name as the ILogItem log value.
        /// </summary>
        public string LogValue { get
            {
                return Name;
            } }
    }
}
