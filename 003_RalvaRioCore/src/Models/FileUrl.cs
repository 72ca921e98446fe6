/*
 * Builds a download address for a file from a base address, a token and a file name.
 */
namespace RalvaRio.Core.Models
{
    using System.Net;

    public class FileUrl
    {
        public string Token { get; set; }

        public string FileName { get; set; }

        public string FriendlyExceptionMessage { get; set; }

        public string BuildUrl(string baseUrl)
        {
            // The base address is used exactly as given, so it needs a trailing slash. Only the
            // token is URL-encoded. For example, base "B/", token "a b" and name "f.pdf" give
            // "B/Files/GetFileByToken/a+b/f.pdf".
            return baseUrl + "Files/GetFileByToken/" + WebUtility.UrlEncode(this.Token) + "/" + this.FileName;
        }
    }
}
