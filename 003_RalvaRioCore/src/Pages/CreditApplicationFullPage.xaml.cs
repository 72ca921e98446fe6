/*
 * When the credit web view finishes loading the credit application index page, the page asks for
 * the page's HTML through a MessagingCenter eval request. If that HTML holds any of the known
 * success-message div tags, it tells its page model that the application was submitted. The
 * constructor fills the tag list, and IsPosted does the matching. The page model is read from
 * BindingContext on each use, so it may be null.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Models;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class CreditApplicationFullPage : RalvaRio.Util.Pages.BasePage
    {
        private CreditApplicationFullPageModel pageModel => BindingContext as CreditApplicationFullPageModel;
        /// <summary>
        /// Exact opening tags of the success panels; a match needs the same id, class and attribute
        /// order, ignoring case.
        /// </summary>
        private List<string> successTags = new List<string>();

        public CreditApplicationFullPage()
        {
            InitializeComponent();

            successTags.Add("<div id=\"CreditApplication1_msgRouteOneSuccess_pnlMessage\" class=\"message success\">");
            successTags.Add("<div id=\"CreditApplication1_msgAdventSuccess_pnlMessage\" class=\"message success\">");
            successTags.Add("<div id=\"CreditApplication1_msgDealerTrackSuccess_pnlMessage\" class=\"message success\">");
            successTags.Add("<div id=\"CreditApplication1_msgAdpSuccess_pnlMessage\" class=\"message success\">");
            successTags.Add("<div id=\"CreditApplication1_msgProMaxSuccess_pnlMessage\" class=\"message success\">");
            successTags.Add("<div id=\"CreditApplication1_msgCUDLSuccess_pnlMessage\" class=\"message success\">");
        }

        private void Handle_Navigated(object sender, WebNavigatedEventArgs e)
        {
            string url = e.Url;
            // A case-insensitive substring match, so query strings or a longer prefix on the URL
            // still match.
            if (url.IndexOf("evo2/fresh/brireTec-V45/briretec_track/creditApplication/Index.aspx", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string script = "document.documentElement.innerHTML;";
                // The message carries this web view's id so the eval targets CreditWebView; the
                // lambda is given the script's result string.
                MessagingCenter.Send(new WebViewEvalMessage(CreditWebView.UniqueId.Value, script, (result) => 
                {
                    if (IsPosted(result))
                    {
                        pageModel?.ReportSubmitted();
                    }
                }), "WebViewEvalMessage");
            }
        }

        /// <summary>
        /// Returns false for null or empty HTML; otherwise true as soon as any one tag is found.
        /// </summary>
        private bool IsPosted(string htmlResponse)
        {
            if(string.IsNullOrEmpty(htmlResponse))
            {
                return false;
            }

            foreach (string successDiv in successTags)
            {
                if (htmlResponse.IndexOf(successDiv, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
