/*
 * Builds the request path for fetching a PDF through the helper controller.
 */
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class HelperQuery : IQuery
    {
        //methods available from service
        public enum Methods
        {
            GetPDF
        }
        public Methods Method { get; set; }
        public string PDFUrl { get; set; }

        public string BuildUrl()
        {
            var controller = "Helper";
            var url = string.Empty;

            switch (Method)
            {
                case Methods.GetPDF:
                    // PDFUrl goes through StringUtility.ToBase64, then that result's Data goes
                    // through UriUtils.Base64UrlEncode. Unlike most queries here, the result
                    // starts with the controller name and has no leading slash, as in
                    // "Helper/GetPDF/File.pdf?base64Url=...".
                    var b64 = StringUtility.ToBase64(PDFUrl);
                    var encoded = UriUtils.Base64UrlEncode(b64.Data);
                    url = $"{controller}/{Method}/File.pdf?base64Url={encoded}";
                    break;
            }

            return url;
        }
    }
}
