/*
 * Code-behind for the eBrochure personalize page. It gives the content row a star height. When the
 * binding context is no longer a PersonalizePageModel, it disposes the rich text control.
 */
using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages.eBrochure
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalizePage : BasePage
    {
        public PersonalizePage()
        {
            InitializeComponent();
            BindingContextChanged += PersonalizePage_BindingContextChanged;
            ContentRowHeight = GridLength.Star;
        }

        private void PersonalizePage_BindingContextChanged(object sender, EventArgs e)
        {
            // This runs on every binding context change, including a change to null, so the
            // control is disposed whenever the page model goes away.
            if(pageModel == null)
            {
                RichTextControl?.Dispose();
            }
        }

		private PersonalizePageModel pageModel
		{
			get { return BindingContext as PersonalizePageModel; }
		}
    }
}
