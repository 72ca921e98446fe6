/*
 * Builds "?panel=...&issubstep=N". The panel name is appended as given and the sub-step value is
 * sent as an integer.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class CustomerJourneyStepsQuery : IQuery
    {
        public string Panel { get; set; }
        public int IsSubStep { get; set; }


        public string BuildUrl()
        {
            string url = "";

            url += "?panel=" + this.Panel;
            url += "&issubstep=" + this.IsSubStep.ToString();

            return url;
        }
    }

}
