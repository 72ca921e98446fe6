/*
 * Contract for objects that supply analytics data as string property maps per platform and as
 * numeric measures; every method takes a detailed flag that defaults to true.
 */
using System.Collections.Generic;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Util.ClassInterfaces.Logging
{
    public interface IAnalyticsInfo
    {
        Dictionary<string, string> GetEventProps(LoggingInfo.AnalyticsPlatforms platform,
            bool detailed = true);

        Dictionary<string, string> GetUserProps(LoggingInfo.AnalyticsPlatforms platform, bool detailed = true);
        /// <summary>
        /// Only this method gives the platform a default, AppCenter, so callers may omit it here
        /// but not on the event or user calls.
        /// </summary>
        Dictionary<string, string> GetAllProps(LoggingInfo.AnalyticsPlatforms platform = LoggingInfo.AnalyticsPlatforms.AppCenter, bool detailed = true);
        Dictionary<string, double> GetMeasures(bool detailed = true);
    }
}
