/*
 * Folds an exception's stack trace and those of its inner exceptions into one string.
 */
using System;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Util.Helpers
{
    public static class LoggingHelper
    {
        public static string GetStackTrace(Exception ex, ref string stackTrace)
        {
            if (ex == null) return stackTrace;
            if (!string.IsNullOrEmpty(ex.StackTrace))
            {
                // Each trace is prepended, so outer A then inner B gives "B\nA\n" plus the
                // incoming text. The innermost trace comes first.
                stackTrace = $"{ex.StackTrace}\n{stackTrace}";
            }

            return ex.InnerException == null ? stackTrace : GetStackTrace(ex.InnerException, ref stackTrace);
        }


    }
}
