/*
 * Code-behind for the login page. After each layout pass, it reports the width of the active
 * theme's form container to its page model.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class LoginPage : BasePage
    {
        /// <summary>
        /// Null whenever the BindingContext is not a LoginPageModel.
        /// </summary>
        LoginPageModel pageModel { get { return BindingContext as LoginPageModel; } }
        public LoginPage () {
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Layout can run before a page model is bound; it is skipped then.
            if (pageModel == null) { return; }

            pageModel.LoginFormWidth = pageModel.CurrentTheme == Util.Helpers.Constants.AppThemes.ThemeTypes.BraneRen
                ? BraneRenFormContainer.Width
                : ALNOVIAFormContainer.Width; 
        }
    }
}
