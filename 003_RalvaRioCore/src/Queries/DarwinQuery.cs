/*
 * Builds the path and query text for a Darwin service request. Every method except GetViewUrl
 * starts with "/" plus the method's name. StartSession and RestartSession then add the device
 * idiom and platform, and StartSession also adds the opportunity id. GetSalesTool adds the
 * Base64Url segment and a .pdf extension.
 */
using System;
using RalvaRio.Util.Models;
using Plugin.DeviceInfo.Abstractions;

namespace RalvaRio.Core.Queries
{
    public class DarwinQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetViewUrl,
            StartSession,
            RestartSession,
            SaveInterview,
            GetMorePlans,
            GetSalesTool,
            GetQuote,
            Quote
        }

        public Methods Method { get; set; }
        public long OpportunityId { get; set; }
        public String Base64Url { get; set; }
        public Idiom Idiom { get; set; }
        public Platform Platform { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            // GetViewUrl gets no method segment, so it returns an empty string.
            if (Method != Methods.GetViewUrl)
                url = String.Format("{0}/{1}", url, this.Method);

            switch (Method)
            {
                case Methods.StartSession:
                    // Idiom and Platform are formatted by enum name. For example, OpportunityId 42
                    // gives "/StartSession?opportunityId=42&idiom=<idiom name>&platform=<platform
                    // name>".
                    url = string.Format("{0}?opportunityId={1}&idiom={2}&platform={3}", url, this.OpportunityId, this.Idiom, this.Platform);
                    break;
                case Methods.RestartSession:
                    url = string.Format("{0}?idiom={1}&platform={2}", url, this.Idiom, this.Platform);
                    break;
                case Methods.GetSalesTool:
                    // Gives "/GetSalesTool/<Base64Url>.pdf". Methods not matched here keep just
                    // "/<Method>".
                    url = url + "/" + Base64Url + ".pdf";
                    break;
            }

            return url;
        }
    }
}
