/*
 * Logs customer-journey step events as a page appears and disappears, for subclasses that supply
 * the step and the customer and opportunity to report. Each appearance marks the step Starting,
 * stamps an enter time (the start time only the first time) and logs a CreateAppCenterEvent entry,
 * while the CreateAmplitudeEvent start entry goes out only on the first appearance. Each
 * disappearance logs a completed entry timed from that appearance, plus an amplitude completion
 * timed from the first appearance, but only once after IsStepCompleted turns from false to true.
 * Every event from one instance carries the same TrackingId, and a step of Unknown turns all of
 * this off.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Logging;
using static RalvaRio.Util.Helpers.Constants;
using CustomerJourney = RalvaRio.Util.Helpers.Constants.CustomerJourney;

namespace RalvaRio.Core.PageModels
{
    public abstract class CustomerJourneyStepPageModel : Util.PageModels.DataAwarePageModel
    {
        private bool isStepCompleted;
        /// <summary>
        /// Stays true until the first appearance with a known step, so the amplitude start event is
        /// sent at most once per instance.
        /// </summary>
        private bool isStarting = true;
        /// <summary>
        /// Set when IsStepCompleted turns from false to true and cleared at the next disappearance,
        /// so each such change yields one amplitude completion event.
        /// </summary>
        private bool isCompleting = false;

        protected CustomerJourney.StepStates StepState { get; set; }

        /// <summary>
        /// Reset on every appearance, while StepStartTime keeps the first appearance's time.
        /// </summary>
        protected DateTime? StepEnterTime { get; private set; } = null;
        protected DateTime? StepStartTime { get; private set; } = null;

        protected bool IsStepCompleted
        {
            get => isStepCompleted;
            set
            {
                // Setting true twice arms isCompleting only once, but setting false and then true
                // again arms it anew.
                if (value && !isStepCompleted)
                {
                    isCompleting = true;
                }
                isStepCompleted = value;
            }
        }

        /// <summary>
        /// Created once per page-model instance, so the events of all appearances of this page can
        /// be tied together.
        /// </summary>
        protected Guid TrackingId { get; } = Guid.NewGuid();

        protected abstract CustomerJourney.Steps Step { get; }
        protected abstract ALNOVIACustomer LoggingCustomer { get; }
        protected abstract long? LoggingOpptyId { get; }
        protected abstract Opportunity LoggingOppty { get; }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // With an Unknown step nothing is logged and no times or flags change, so isStarting
            // stays true.
            if (Step == CustomerJourney.Steps.Unknown)
            {
                return;
            }

            this.StepState = CustomerJourney.StepStates.Starting;
            this.StepEnterTime = DateTime.UtcNow;
            if (!this.StepStartTime.HasValue)
            {
                this.StepStartTime = DateTime.UtcNow;
            }

            var startingAppCenterDetails = CustomerJourneyEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Step, CustomerJourney.StepStates.Starting, false);
            startingAppCenterDetails.TrackingId = this.TrackingId;
            startingAppCenterDetails.EventTime = this.StepEnterTime.Value;
            Logger.LogEvent(startingAppCenterDetails);

            // Only the first appearance reaches this.
            if (this.isStarting)
            {
                var startingAmplitudeDetails = CustomerJourneyEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Step, CustomerJourney.StepStates.Starting, false);
                startingAmplitudeDetails.TrackingId = this.TrackingId;
                startingAmplitudeDetails.EventTime = this.StepEnterTime.Value;
                Logger.LogEvent(startingAmplitudeDetails);
            }

            this.isStarting = false;
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);

            if (Step == CustomerJourney.Steps.Unknown)
            {
                return;
            }

            this.StepState = CustomerJourney.StepStates.Completed;
            var endTime = DateTime.UtcNow;
            // Entered 10:00, left 10:05, re-entered 10:20, left 10:23: duration is 3 minutes and
            // totalDuration is 23 minutes.
            var duration = endTime - this.StepEnterTime.Value;
            var totalDuration = endTime - this.StepStartTime.Value;

            var appCenterCompleteDetails = CustomerJourneyEventLoggingInfo.CreateAppCenterEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Step, CustomerJourney.StepStates.Completed, IsStepCompleted);
            appCenterCompleteDetails.Duration = duration;
            appCenterCompleteDetails.TrackingId = this.TrackingId;
            appCenterCompleteDetails.EventTime = endTime;
            Logger.LogEvent(appCenterCompleteDetails);

            // The app-center entry above goes out on every disappearance; this one only after
            // completion was newly set.
            if (this.isCompleting)
            {
                var amplitudeCompleteDetails = CustomerJourneyEventLoggingInfo.CreateAmplitudeEvent(LoggingCustomer, LoggingOpptyId, LoggingOppty, Step, CustomerJourney.StepStates.Completed, IsStepCompleted);
                amplitudeCompleteDetails.Duration = totalDuration;
                amplitudeCompleteDetails.TrackingId = this.TrackingId;
                amplitudeCompleteDetails.EventTime = endTime;
                Logger.LogEvent(amplitudeCompleteDetails);
            }

            // Cleared either way, so leaving the page again does not repeat the completion event.
            this.isCompleting = false;
        }
    }
}
