/*
 * On each text change, reformats the internet price entry and writes the result into the bound
 * page model's eBrochureData, once loading has finished.
 */
using System;
using RalvaRio.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Util.Pages;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Pages.eBrochure
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InternetPricePage : Util.Pages.BasePage
    {
        InternetPricePageModel pageModel => BindingContext as InternetPricePageModel;
         /// <summary>
         /// If the binding context is not an InternetPricePageModel, the null-conditional gives
         /// null, and null == false is false, so eBrochureData is never read from a null model.
         /// </summary>
         bool canValidate => ((Util.PageModels.BasePageModel)pageModel)?.IsLoadingData == false && pageModel.eBrochureData != null;

        public InternetPricePage()
        {
            InitializeComponent();
        }

        void InternetPrice_TextChanged(Object sender, Xamarin.Forms.TextChangedEventArgs e) {
            if (false == canValidate) return;
            pageModel.eBrochureData.InternetPriceDisplay = UtilsHelper.DecimalUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, 0, null);
        }
    }
}
