/*
 * Builds analytics events for a customer-journey step: which step it is, whether it started or
 * ended, and whether it ended complete. The factories take the AppCenter name from the step alone
 * and the Amplitude name from step, state and completion, passing null for any platform not
 * requested. The constructor switches logging off unless the base's User has premium. TrackingId,
 * EventTime and Duration are never set by a constructor or factory, so callers assign them before
 * GetEventProps reads them.
 */
using System;
using System.Collections.Generic;

using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Models.Logging
{
  public class CustomerJourneyEventLoggingInfo : OpptyEventLoggingInfo
  {
    public Guid TrackingId { get; set; }
    public Constants.CustomerJourney.Steps Step { get; set; }
    public Constants.CustomerJourney.StepStates StepState { get; set; }
    /// <summary>
    /// Until a caller assigns them, EventTime stays DateTime.MinValue and Duration stays
    /// TimeSpan.Zero, and they are reported with those values.
    /// </summary>
    public DateTime EventTime { get; set; }
    public TimeSpan Duration { get; set; } = TimeSpan.Zero;
    public bool IsComplete { get; set; }

    /// <summary>
    /// The last base argument is the Amplitude name and the opportunity id joined by a hyphen, as
    /// in the credit-app events.
    /// </summary>
    protected CustomerJourneyEventLoggingInfo(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, 
                                              Constants.CustomerJourney.Steps step, Constants.CustomerJourney.StepStates stepState, bool isComplete,
                                              string eventName, string amplitudeEventName) 
      : base(customer, 
            opptyId, 
            oppty, 
            eventName, 
            amplitudeEventName, 
            Constants.Logging.Events.CustJourney, 
            true, 
            $"{amplitudeEventName}-{opptyId}")
    {
      Step = step;
      StepState = stepState;
      IsComplete = isComplete;
      // Runs after the base constructor, so it reads whatever User the base holds. A null User, or
      // a HasPremium that is not true, gives true and suppresses the event.
      SuppressLogging = User?.HasPremium != true;
    }

    public static CustomerJourneyEventLoggingInfo CreateCombinedEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Constants.CustomerJourney.Steps step, Constants.CustomerJourney.StepStates stepState, bool isComplete)
    {
      return new CustomerJourneyEventLoggingInfo(customer,
                                                 opptyId,
                                                 oppty,
                                                 step,
                                                 stepState,
                                                 isComplete,
                                                 GetAppCenterName(step),
                                                 GetAmplitudeName(step, stepState, isComplete)
                                                 );
    }

    public static CustomerJourneyEventLoggingInfo CreateAppCenterEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Constants.CustomerJourney.Steps step, Constants.CustomerJourney.StepStates stepState, bool isComplete)
    {
      return new CustomerJourneyEventLoggingInfo(customer,
                                                 opptyId,
                                                 oppty,
                                                 step,
                                                 stepState,
                                                 isComplete,
                                                 GetAppCenterName(step),
                                                 null
                                                 );
    }

    public static CustomerJourneyEventLoggingInfo CreateAmplitudeEvent(ALNOVIACustomer customer, long? opptyId, Opportunity oppty, Constants.CustomerJourney.Steps step, Constants.CustomerJourney.StepStates stepState, bool isComplete)
    {
      return new CustomerJourneyEventLoggingInfo(customer,
                                                 opptyId,
                                                 oppty,
                                                 step,
                                                 stepState,
                                                 isComplete,
                                                 null,
                                                 GetAmplitudeName(step, stepState, isComplete)
                                                 );
    }

    static string GetAppCenterName(Constants.CustomerJourney.Steps step)
    {
      return $"{Constants.Logging.Events.CustJourney}.{step}";
    }

    static string GetAmplitudeName(Constants.CustomerJourney.Steps step, Constants.CustomerJourney.StepStates stepState, bool isComplete)
    {
      // These steps aren't supposed to generate any events.
      if (step == Constants.CustomerJourney.Steps.Unknown || 
          step == Constants.CustomerJourney.Steps.RecommendedVehicles || 
          step == Constants.CustomerJourney.Steps.FloatingCompanion)
        return null;

      // The name is the step's enum description plus a suffix. A step described as D gives "D Step
      // Started" here and "D Step Completed" below. An Ended step with isComplete false, or any
      // other state, falls through to null.
      if (stepState == Constants.CustomerJourney.StepStates.Started)
        return $"{Util.Helpers.UtilsHelper.EnumUtility.GetDescription(step)} Step Started";

      if (stepState == Constants.CustomerJourney.StepStates.Ended && isComplete)
        return $"{Util.Helpers.UtilsHelper.EnumUtility.GetDescription(step)} Step Completed";

      return null;
    }

    public override Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true)
    {
      var props = base.GetEventProps(platform, detailed);

      props.AddProp(nameof(TrackingId), TrackingId.ToString());

      // AppCenter gets every journey field as raw ToString text. Amplitude gets EventTime through
      // FormatDate, and Duration only once the step is complete. Any other platform gets only
      // TrackingId on top of the base properties.
      if (platform == LoggingInfo.AnalyticsPlatforms.AppCenter)
      {
        props.AddProp(nameof(Step), Step.ToString());
        props.AddProp(nameof(StepState), StepState.ToString());
        props.AddProp(nameof(EventTime), EventTime.ToString());
        props.AddProp(nameof(Duration), Duration.ToString());
        props.AddProp(nameof(IsComplete), IsComplete.ToString());
      }

      if(platform == LoggingInfo.AnalyticsPlatforms.Amplitude)
      {
        props.AddProp(nameof(EventTime), FormatDate(platform, EventTime));

        if (IsComplete)
          props.AddProp(nameof(Duration), Duration.ToString());
      }

      return props;
    }
  }
}
