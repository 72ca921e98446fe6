/*
 * JSON-serializable record that registers a user's device for push notifications, including which
 * event types it includes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace RalvaRio.Util.Models
{
	[JsonObject]
	public class NotificationSubscribers
	{
		/// <summary>
		/// The string id is separate from the integer Id, and both are set in the constructor.
		/// </summary>
		public string id { get; set; }

		public int Id { get; set; }
		public int CompanyId { get; set; }
		public int ChildCompanyId { get; set; }
		public int UserId { get; set; }
		public string Name { get; set; }
		public string Context { get; set; }
		public string DeviceId { get; set; }
		public int Platform { get; set; }
		public string Token { get; set; }
		public List<NotificationSubscription> Subscriptions { get; set; }
		public bool IsActive { get; set; }
		public DateTime EntryDate { get; set; }

        public int NotificationTypeId { get; set; }
        public int NotificationSubscriberTypeId { get; set; }
        public int ApplicationId { get; set; }
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gives every string and the list a non-null default, numeric fields 0, both notification
        /// type ids 3316 and EntryDate the local construction time.
        /// </summary>
        public NotificationSubscribers()
		{
			this.id = "";
			this.Id = 0;
			this.CompanyId = 0;
			this.ChildCompanyId = 0;
			this.UserId = 0;
			this.Name = "";
			this.Context = "";
			this.Subscriptions = new List<NotificationSubscription>();
			this.DeviceId = "";
			this.Platform = 0;
			this.Token = "";
			this.IsActive = false;
			this.NotificationTypeId = 3316;
			this.NotificationSubscriberTypeId = 3316;
			this.EntryDate = DateTime.Now;
            ApplicationId = 0;
            ApplicationName = "";
        }

		/// <summary>
		/// Replaces any existing subscriptions instead of appending to them.
		/// </summary>
		public void SetDefaultNotificationSubscriptionsList()
		{
			Subscriptions = new List<NotificationSubscription>();

            // Each of the five default entries uses the same number for id and EventType, and
            // every one is included.
            Subscriptions.Add(new NotificationSubscription { id = 3314, EventType = 3314, Name = "New Lead", Include = true });
            Subscriptions.Add(new NotificationSubscription { id = 4341, EventType = 4341, Name = "New Email", Include = true });
            Subscriptions.Add(new NotificationSubscription { id = 4416, EventType = 4416, Name = "Reply Email", Include = true });
            Subscriptions.Add(new NotificationSubscription { id = 4342, EventType = 4342, Name = "New Quote", Include = true });
            Subscriptions.Add(new NotificationSubscription { id = 4351, EventType = 4351, Name = "Modified Quote", Include = true });
        }
	}
}
