/*
 * Builds a path for a list lookup by list type id.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class ListItemQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            Get
        }

        public Methods Method { get; set; }

        public int ListTypeId { get; set; }

        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Method)
            {
                case Methods.Get:
                    // Get gives "/N", so ListTypeId 3 gives "/3". Any other Method value returns
                    // an empty string.
                    url = string.Format("{0}/{1}", url, this.ListTypeId);
                    break;
            }

            return url;
        }
    }
}
