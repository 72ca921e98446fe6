/*
 * Builds the query string for fetching framework settings for an app type and platform.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.DeviceInfo.Abstractions;

namespace RalvaRio.Core.Queries
{
    public class FrameworkSettingsQuery : IQuery
    {
        public enum Methods
        {
            Get
        }

        public Methods Method { get; set; }
        public AppTypes AppType { get; set; }
        public Platform Platform { get; set; }

        public string BuildUrl()
        {
            var url = string.Empty;
            switch (Method)
            {
                case Methods.Get:
                    // Both enums are cast to int, so their numeric values are sent, for example
                    // "?app=2&platform=1", not their names.
                    url = string.Format("{0}?app={1}&platform={2}", url, (int)AppType, (int)Platform);
                    break;
            }

            return url;
        }
    }
}
