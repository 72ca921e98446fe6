/*
 * Common request outcome flags plus an optional exception.
 */
using System;

namespace RalvaRio.Util.Models
{
    public class BaseResponse
    {
        public bool RequestCanceled { get; set; }
        public bool RequestFailed { get; set; }
        public Exception Exception { get; set; }

    }
}
