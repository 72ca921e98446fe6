/*
 * Builds analytics events for an activity that is created or completed, tied to a customer and an
 * opportunity. Each static factory works out the AppCenter name, the Amplitude name or both from
 * the activity and the event type. It passes null for the name it does not want to the protected
 * constructor, which hands everything to the opportunity-event base under the CustJourney
 * category. GetEventProps later adds activity fields to the base properties, using the same
 * branches that pick the Amplitude name.
 */
using System.Collections.Generic;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Models.Logging
{
  public class ActivityLoggingInfo : OpptyEventLoggingInfo
  {
    public enum EventTypes
    {
      Created,
      Completed
    }

    public Activity Activity { get; set; }
    public EventTypes EventType { get; set; }

    /// <summary>
    /// Protected, so outside code builds instances through the factories below. Unlike the
    /// credit-app and customer-journey events, the last base argument here is null rather than a
    /// name-and-id string.
    /// </summary>
    protected ActivityLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Activity activity, EventTypes eventType, string eventName, string amplitudeEventName) 
      : base(customer, 
            opptyId, 
            oppty, 
            eventName, 
            amplitudeEventName, 
            Constants.Logging.Events.CustJourney, 
            true,
            null)
    {
      Activity = activity;
      EventType = eventType;
    }

    /// <summary>
    /// Sets both names so one instance can serve both platforms. The Amplitude name can still be
    /// null, for example on a Created event whose activity involves no appointment.
    /// </summary>
    public static ActivityLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Activity activity, EventTypes eventType)
    {
      return new ActivityLoggingInfo(customer,
                                     opptyId,
                                     oppty,
                                     activity,
                                     eventType,
                                     GetAppCenterEventName(activity, eventType),
                                     GetAmplitudeEventName(activity, eventType));
    }

    /// <summary>
    /// AppCenter only: the Amplitude name goes in as null.
    /// </summary>
    public static ActivityLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Activity activity, EventTypes eventType)
    {
      return new ActivityLoggingInfo(customer,
                                     opptyId,
                                     oppty,
                                     activity,
                                     eventType,
                                     GetAppCenterEventName(activity, eventType),
                                     null);
    }

    /// <summary>
    /// Amplitude only: GetAppCenterEventName is not called, so a null activity reaches
    /// GetAmplitudeEventName, which returns null for it.
    /// </summary>
    public static ActivityLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Activity activity, EventTypes eventType)
    {
      return new ActivityLoggingInfo(customer,
                                     opptyId,
                                     oppty,
                                     activity,
                                     eventType,
                                     null,
                                     GetAmplitudeEventName(activity, eventType));
    }


    /// <summary>
    /// Joins the Task event constant, the activity type and the event type with dots. Completing an
    /// Appointment gives the Task constant followed by ".Appointment.Completed".
    /// </summary>
    static string GetAppCenterEventName(Activity activity, EventTypes eventType)
    {
      return $"{Constants.Logging.Events.Task}.{activity.Type}.{eventType}";
    }

    /// <summary>
    /// Created maps to AppointmentSet when the activity is a manual appointment or when its next
    /// activity is an appointment. Completed always maps to TaskCompleted. A null activity, or a
    /// Created event matching neither case, yields null.
    /// </summary>
    static string GetAmplitudeEventName(Activity activity, EventTypes eventType)
    {
      if (activity == null)
        return null;

      if (eventType == EventTypes.Created)
      {
        if (activity.Type == ActivityTypes.Appointment && activity.IsManualTask)
          return Constants.Logging.AmplitudeEvents.AppointmentSet;

        if (activity.NextActivityType == ActivityTypes.Appointment)
          return Constants.Logging.AmplitudeEvents.AppointmentSet;
      }

      if (eventType == EventTypes.Completed)
        return Constants.Logging.AmplitudeEvents.TaskCompleted;

      return null;
    }

    public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
    {
      var props = base.GetEventProps(platform, detailed);

      if (Activity != null)
      {
        // Mirrors the Created branches of GetAmplitudeEventName. A manual appointment reports its
        // own type, owner and due date; a following appointment reports the next type, employee
        // and due date. When both conditions hold, both blocks run and the same three keys are
        // written twice, in that order.
        if (EventType == EventTypes.Created)
        {
          if (Activity.Type == ActivityTypes.Appointment && Activity.IsManualTask)
          {
            props.AddProp("ActivityType", Activity.Type.ToString());
            // A missing owner is handed to AddProp as a null value, not skipped.
            props.AddProp("AssignedToId", Activity.CurrentOwnerId.HasValue ? Activity.CurrentOwnerId.Value.ToString() : null);
            props.AddProp(nameof(Activity.DueDate), FormatDate(platform, Activity.DueDate));
          }

          if (Activity.NextActivityType == ActivityTypes.Appointment)
          {
            props.AddProp("ActivityType", Activity.NextActivityType.ToString());
            props.AddProp("AssignedToId", Activity.NextEmployeeId.HasValue ? Activity.NextEmployeeId.Value.ToString() : null);
            props.AddProp("DueDate", FormatDate(platform, Activity.NextDueDate));
          }
        }

        // Reports the activity's own type, who completed it and when, with the date formatted for
        // the target platform by FormatDate.
        if (EventType == EventTypes.Completed)
        {
          props.AddProp("ActivityType", Activity.Type.ToString());
          props.AddProp(nameof(Activity.CompletedById), Activity.CompletedById.ToString());
          props.AddProp(nameof(Activity.CompletedDate), FormatDate(platform, Activity.CompletedDate));
        }
      }

      return props;
    }
  }
}
