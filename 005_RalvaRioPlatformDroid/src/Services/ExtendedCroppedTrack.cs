/*
 * Wraps mp4parser's cropped track so that sample durations and sync samples still come back when
 * the base class throws, logging each exception. Durations fall back to the source track's first
 * duration repeated across all samples. Sync samples fall back to scanning each sample's
 * dependency flags.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using Java.Lang;

namespace RalvaRio.Platform.Droid.Services
{
    public class ExtendedCroppedTrack : Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack
    {
        /// <summary>
        /// Values follow the two-bit sample_depends_on field of ISO base media sample dependency
        /// flags; only NoOthers is checked here.
        /// </summary>
        public enum SampleDependsOnTypes
        {
            Unknown = 0,
            Others = 1,
            NoOthers = 2,
            Reserved = 3,
        }

        /// <summary>
        /// Kept so the duration fallback can read the uncropped source track.
        /// </summary>
        private Com.Googlecode.Mp4parser.Authoring.ITrack originalTrack;

        public ExtendedCroppedTrack(Com.Googlecode.Mp4parser.Authoring.ITrack track, long p1, long p2) : base(track, p1, p2)
        {
            originalTrack = track;
        }

        public override long[] GetSampleDurations()
        {
            // Returned empty if both attempts below fail.
            var durations = new long[] { };
            try
            {
                durations = base.GetSampleDurations();
                return durations;
            }
            catch (System.Exception ex)
            {
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetSampleDurations)), null, false, 0, null));
            }
            try
            {
                // Assumes a constant sample duration. For example, a first source duration of 1000
                // and 30 cropped samples give thirty entries of 1000. A source with no durations
                // throws here, and that exception is logged.
                var defaultDuration = originalTrack.GetSampleDurations()[0];
                durations = new long[Samples.Count];
                System.Array.Fill(durations, defaultDuration);
            }
            catch (System.Exception ex)
            {
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetSampleDurations)), null, false, 0, null));
            }
            return durations;
        }

        public override long[] GetSyncSamples()
        {
            // Sample 1 alone is the result if the base call and the scan both fail.
            var syncSamples = new long[] { 1 };
            try
            {
                var samples = base.GetSyncSamples();
                // A null result is turned into an exception so it takes the fallback path.
                if (samples == null)
                {
                    throw new System.Exception("Could not get track sync samples from base class.");
                }
                syncSamples = samples;
                return syncSamples;
            }
            catch (System.Exception ex)
            {
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetSyncSamples)), null, false, 0, null));
            }
            try
            {
                var syncSamplesList = new List<long>();
                // Sync sample numbers are 1-based, so flags [2,1,1,2] give {1,4}.
                long sampleDescriptionIndex = 1;
                foreach (var sample in SampleDependencies)
                {
                    if (sample.SampleDependsOn == (int)SampleDependsOnTypes.NoOthers)
                    {
                        syncSamplesList.Add(sampleDescriptionIndex);
                    }
                    ++sampleDescriptionIndex;
                }
                syncSamples = syncSamplesList.ToArray();
                return syncSamples;
            }
            catch (System.Exception ex)
            {
                ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(GetSyncSamples)), null, false, 0, null));
            }
            return syncSamples;
        }
    }
}
