/*
 * Builds the path for a file request from its Method.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class FileQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetFileToken
        }

        public Methods Method { get; set; }

        public string BuildUrl()
        {
            var url = "/";

            switch (Method)
            {
                // GetFileToken turns "/" into "/GetFileToken". A Method value outside the switch
                // leaves just "/".
                case Methods.GetFileToken:
                    url = string.Format("{0}{1}", url, Method);
                    break;
            }

            return url;
        }
    }
}
