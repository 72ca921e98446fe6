/*
 * Holds one received push notification as plain settable fields, plus two values derived from
 * them. EventType turns the raw EventTypeId into an enum member and falls back to Invalid for
 * unknown ids. PlaySound depends only on whether Sound has text.
 */
using System;
using static RalvaRio.Util.CustomAttributes.EnumAttributes;

namespace RalvaRio.Util.Models
{
    /// <summary>
    /// A push notification as the platform receives it. The event type comes from EventTypeId;
    /// an id that names no known event type is Invalid.
    /// </summary>
    public class PushNotification
    {
        public const string DEFAULT_VALUE = "default";

        public enum NotificationEventTypes
        {
            /// <summary>
            /// Members after Invalid number themselves 1 upward in order, so NewLead is 1 and
            /// UnitTest is 17. Inserting or reordering a member shifts which EventTypeId each one
            /// matches.
            /// </summary>
            Invalid = 0,
            [Description("New Lead")] NewLead,
            [Description("New Appointment Show")] NewAppointmentShow,
            [Description("Reschedule Appointment")] RescheduleAppointment,
            [Description("Sold Appointment")] SoldAppointment,
            [Description("Customer Assigned To Appointment")] CustomerAssignedToAppointment,
            [Description("New Text Received")] NewTextReceived,
            [Description("Personalized Message")] PersonalizedMessage,
            [Description("Skate Alert")] SkateAlert,
            [Description("Customer Attained")] CustomerAttained,
            [Description("Customer Progress")] CustomerProgress,
            [Description("Customer Remapped Coach")] CustomerRemappedCoach,
            [Description("Demo Completed")] DemoCompleted,
            [Description("New Cat")] NewCat,
            [Description("Payment Received")] PaymentReceived,
            [Description("Post Show Follow Up")] PostShowFollowUp,
            [Description("Welcome Packet")] WelcomePacket,
            [Description("Unit Test")] UnitTest
        }

        public enum DeliveryTypes
        {
            Foreground,
            Background
        }

        /// <summary>Where tapping the notification leads.</summary>
        public class PushNavigation
        {
            public int UserId { get; set; }
            public long CustomerId { get; set; }
            public string CustomerName { get; set; }
            public long? MessageId { get; set; }
        }

        public string Title { get; set; }
        public string Body { get; set; }
        public string TitleDisplay { get; set; }
        public string BodyDisplay { get; set; }
        public int Badge { get; set; }
        public string Sound { get; set; }
        public string Navigation { get; set; }
        public string Parameter { get; set; }
        public int EventTypeId { get; set; }
        public DeliveryTypes DeliveryType { get; set; }
        public PushNavigation NavigationDetails { get; set; }

        /// <summary>
        /// IsDefined checks the id against the members, so for example 6 gives NewTextReceived,
        /// while 18 or -1 gives Invalid. An id of 0 is defined and yields Invalid directly.
        /// </summary>
        public NotificationEventTypes EventType => Enum.IsDefined(typeof(NotificationEventTypes), EventTypeId)
            ? (NotificationEventTypes)EventTypeId : NotificationEventTypes.Invalid;

        /// <summary>
        /// A null or empty Sound means no sound. Any other text, whatever its value, turns sound
        /// on.
        /// </summary>
        public bool PlaySound => !string.IsNullOrEmpty(Sound);
    }
}
