/*
 * Holds a document link's token and file name and builds its URL.
 */
using System;
using System.Net;

namespace RalvaRio.Core.Models
{
    public class CustomerDocumentUrl
    {

        public string Token { get; set; }

        public string FileName { get; set; }

        public string FriendlyExceptionMessage { get; set; }

        public string BuildUrl(string baseUrl)
        {
            // baseUrl must already end with a slash. Token goes through WebUtility.UrlEncode,
            // which turns spaces into '+'. FileName goes through Uri.EscapeDataString, which turns
            // spaces into %20, and a null FileName gives an empty segment.
            return baseUrl + "CustomerDocuments/" + WebUtility.UrlEncode(Token) + "/" + Uri.EscapeDataString(FileName ?? string.Empty);
        }

    }
}
