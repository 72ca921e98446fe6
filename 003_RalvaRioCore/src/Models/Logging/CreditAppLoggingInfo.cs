/*
 * Builds analytics events for a credit application: whether it was the FiveLiner or Full kind, and
 * whether it completed or failed. The three factories choose which of the AppCenter and Amplitude
 * names to compute and pass null for the other. The constructor forwards them to the
 * opportunity-event base under the CreditApp category. GetEventProps adds the application kind for
 * every platform and the outcome for AppCenter only.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Models.Logging
{
  public class CreditAppLoggingInfo : OpptyEventLoggingInfo
  {
    public enum AppTypes
    {
      FiveLiner,
      Full
    }

    public enum EventTypes
    {
      Completed,
      Failed
    }

    public AppTypes AppType { get; set; }

    public EventTypes EventType { get; set; }

    /// <summary>
    /// The last base argument joins the Amplitude name and the opportunity id with a hyphen, and a
    /// null on either side adds nothing. An AppCenter-only event for opportunity 42 passes "-42".
    /// </summary>
    protected CreditAppLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, AppTypes appType, EventTypes eventType, string eventName, string amplitudeEventName)
      : base(customer,
            opptyId,
            oppty,
            eventName,
            amplitudeEventName,
            Constants.Logging.Events.CreditApp,
            true,
            $"{amplitudeEventName}-{opptyId}")
    {
      EventType = eventType;
      AppType = appType;
    }

    public static CreditAppLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, AppTypes appType, EventTypes eventType)
    {
      return new CreditAppLoggingInfo(customer,
                                       opptyId,
                                       oppty,
                                       appType,
                                       eventType,
                                       GetAppCenterName(eventType),
                                       GetAmplitudeEventName(eventType));
    }

    public static CreditAppLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, AppTypes appType, EventTypes eventType)
    {
      return new CreditAppLoggingInfo(customer,
                                       opptyId,
                                       oppty,
                                       appType,
                                       eventType,
                                       GetAppCenterName(eventType),
                                       null);
    }

    public static CreditAppLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, AppTypes appType, EventTypes eventType)
    {
      return new CreditAppLoggingInfo(customer,
                                       opptyId,
                                       oppty,
                                       appType,
                                       eventType,
                                       null,
                                       GetAmplitudeEventName(eventType));
    }

    private static string GetAppCenterName(EventTypes eventType)
    {
      return $"{Constants.Logging.Events.CreditApp}.{eventType}";
    }

    /// <summary>
    /// Only Completed has an Amplitude name. Failed gets null, so CreateAmplitudeEvent with Failed
    /// carries no event name at all.
    /// </summary>
    private static string GetAmplitudeEventName(EventTypes eventType)
    {
      if (eventType == EventTypes.Completed)
        return Constants.Logging.AmplitudeEvents.CreditAppCompleted;

      return null;
    }

    /// <summary>
    /// AppType is added for every platform. EventType is added only for AppCenter, because on
    /// Amplitude only Completed events have a name.
    /// </summary>
    public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
    {
      var props = base.GetEventProps(platform, detailed);

      props.AddProp(nameof(AppType), AppType.ToString());

      if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
        props.AddProp(nameof(EventType), EventType.ToString());

      return props;
    }
  }
}
