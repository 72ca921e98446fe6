/*
 * Turns a stored message body into an HtmlWebViewSource for display. Text that starts with an XML
 * declaration goes through a fixed chain of text replacements. The chain flattens the tags into
 * "label: value" lines, adds bold underlined section headings and turns line breaks into HTML
 * breaks. Empty text yields an empty HTML document, and any other text is used as HTML unchanged.
 * The view source is rebuilt on every read of Source, so changing Text takes effect on the next
 * read.
 */
namespace RalvaRio.Core.Models
{
    using System.Text.RegularExpressions;
    using RalvaRio.Util.PageModels;
    using Newtonsoft.Json;
    using Xamarin.Forms;

    public class EmailBody : BaseBindableObject
    {
        public long id { get; set; }

        public int CompanyId { get; set; }

        public int ChildCompanyId { get; set; }

        public bool IsFetch { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Marked JsonIgnore so the computed view source is never serialized with the stored
        /// fields.
        /// </summary>
        [JsonIgnore]
        public HtmlWebViewSource Source
        {
            get
            {
                HtmlWebViewSource source;

                // Null and empty Text both give "<html></html>", so a view bound to Source always
                // receives a well-formed document.
                if (string.IsNullOrEmpty(this.Text))
                {
                    source = new HtmlWebViewSource
                    {
                        Html = "<html></html>"
                    };
                }
                else if (this.Text.StartsWith("<?xml"))
                {
                    var html = "";
                    // Closing tags are replaced first, so each value ends its own line before the
                    // angle brackets are stripped further down. For example, "<city>Austin</city>"
                    // becomes "<city>Austin" followed by a CRLF.
                    html = Regex.Replace(this.Text, @"(</.*?>)", "\r\n");
                    html = html.Replace("<?xml version=\"1.0\" ?>", "");
                    html = html.Replace("<?adf version=\"1.0\" ?>", "");
                    html = html.Replace("<adf>", "");
                    html = html.Replace("</adf>", "");
                    // Runs of two or more whitespace characters, including an inserted CRLF that
                    // follows indentation, collapse to one CRLF.
                    html = Regex.Replace(html, @"\s\s+", "\r\n");
                    html = Regex.Replace(html, @"<(.*?) [^part=](.*?)>", "<$1>");
                    // Each remaining opening tag becomes a label. For example, "<city>Austin"
                    // becomes "city: Austin".
                    html = Regex.Replace(html, "<(.*?)>", "$1: ");
                    // Any angle brackets still left after the tag passes are removed outright.
                    html = Regex.Replace(html, "<", "");
                    html = Regex.Replace(html, ">", "");
                    // The full-name form gets a fixed label before the more general name patterns
                    // below run, so it survives them.
                    html = html.Replace("name part=\"full\":", "full name: ");
                    // A name label that carries a type attribute is relabelled with just that
                    // type. For example, name x type="y": becomes "y: ".
                    html = Regex.Replace(html, "name (.*?) type=\"(.*?)\":", "$2: ");
                    // Name-part labels that are still left at this point are dropped entirely.
                    html = Regex.Replace(html, "name part=\"(.*?)\":", "");
                    // Any other label with a type attribute keeps only its tag text. For example,
                    // phone type="z": becomes "phone:".
                    html = Regex.Replace(html, "(.*?) type=\"(.*?)\":", "$1:");
                    html = html.Replace("contact: full name: .*?\r\n", "");
                    // The known section labels are replaced with bold, underlined headings, each
                    // wrapped in CRLFs so that it sits on a line of its own.
                    html = html.Replace("prospect:", "\r\n<b><u>Prospect Information:</u></b>\r\n");
                    html = html.Replace("customer: ", "\r\n<b><u>Customer:</u></b>\r\n");
                    html = html.Replace("vehicle:", "\r\n<b><u>Vehicle Wanted Information:</u></b>\r\n");
                    html = html.Replace("vendor:", "\r\n<b><u>Vendor:</u></b>\r\n");
                    html = html.Replace("finance:", "\r\n<b><u>Purchasing Information:</u></b>\r\n");
                    html = html.Replace("timeframe:", "\r\n<b><u>Timeframe Information:</u></b>\r\n");
                    html = html.Replace("comments:", "\r\n<b><u>Customer Comments Information:</u></b>\r\n");
                    html = html.Replace("vendorname:", "vendor name:");
                    html = html.Replace("provider:", "\r\n<b><u>Provider:</u></b>\r\n");
                    // These replacements strip the CDATA marker and its brackets, so only the
                    // enclosed text remains.
                    html = html.Replace("![CDATA[", "");
                    html = html.Replace("[", "");
                    html = html.Replace("]", "");
                    html = html.Replace("?xml:", "");
                    html = html.Replace("?adf:", "");
                    html = html.Replace("/:", ":\r\n");
                    html = html.Replace("?ADF:", ":\r\n");
                    // This runs last so that every CRLF, whether from the source or inserted
                    // above, becomes an HTML line break.
                    html = html.Replace("\r\n", "<br>");

                    source = new HtmlWebViewSource
                    {
                        Html = html
                    };
                }
                else
                {
                    // Text that is not XML is assumed to be HTML already and is passed through
                    // untouched.
                    source = new HtmlWebViewSource
                    {
                        Html = this.Text
                    };
                }

                return source;
            }
        }
    }
}
