/*
 * Code-behind for a page of insurance and personal entry fields. Each text-changed handler passes
 * the entry's old and new text to a UtilsHelper validator and writes the result back: the zip
 * result goes to the zip entry itself, and every other result goes to a property on the bound
 * customer model. The six insurance handlers do nothing while InsuranceTab is loading or
 * Customer.Insurance is null. The credit beacon and SSN handlers check PersonalTab and
 * Customer.Personal instead. The integer and decimal validators are bounded by min and max values
 * read from the same model object they write to.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using RalvaRio.Util.Helpers;
using RalvaRio.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class InsuranceOtherPage : BasePage
    {
        /// <summary>
        /// Because of the 'as' cast this is null when BindingContext is unset or of another type,
        /// so every handler reaches it through null-conditional access and returns early instead of
        /// throwing.
        /// </summary>
        InsuranceOtherPageModel pageModel => BindingContext as InsuranceOtherPageModel;
        #region Constructor
        public InsuranceOtherPage()
        {
            InitializeComponent();

            // GridLength.Star gives the content row a proportional share of the remaining height
            // rather than sizing it to its content.
            ContentRowHeight = GridLength.Star;
        }
        #endregion



        #region Event Handlers
        void Zip_OnTextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            // Edits made while the tab is loading are left as they are. The null check on
            // Insurance also keeps the handler from dereferencing a missing record further down.
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;

            // The result goes straight back to the entry rather than to the model. Setting Text to
            // a different value raises TextChanged again, so the validator runs a second time with
            // its own output as the new text.
            ZipControl.Entry.Text = UtilsHelper.ZipUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue);
        }
        void Phone_OnTextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;

            pageModel.Customer.Insurance.PhoneDisplayText = UtilsHelper.PhoneUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue);
        }
        void CollisionDeductible_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;

            // The deductibles use the integer validator and the limits use the decimal one. The
            // bounds are read fresh from Insurance on each change, so range changes on the model
            // take effect on the next keystroke.
            pageModel.Customer.Insurance.CollDeductible = UtilsHelper.IntUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, pageModel.Customer.Insurance.CollisionDeductibleMinValue, pageModel.Customer.Insurance.CollisionDeductibleMaxValue);
        }
        void CollisionLimit_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;

            pageModel.Customer.Insurance.CollLimit = UtilsHelper.DecimalUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, pageModel.Customer.Insurance.CollisionLimitMinValue, pageModel.Customer.Insurance.CollisionLimitMaxValue);
        }
        void ComprehensiveDeductible_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;
            
            pageModel.Customer.Insurance.CompDeductible = UtilsHelper.IntUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, pageModel.Customer.Insurance.ComprehensiveDeductibleMinValue, pageModel.Customer.Insurance.ComprehensiveDeductibleMaxValue);
        }
        void ComprehensiveLimit_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.InsuranceTab?.IsLoading == true || pageModel?.Customer?.Insurance == null)
                return;

            pageModel.Customer.Insurance.CompLimit = UtilsHelper.DecimalUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, pageModel.Customer.Insurance.ComprehensiveLimitMinValue, pageModel.Customer.Insurance.ComprehensiveLimitMaxValue);
        }
        void CreditBeacon_TextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            // The personal fields are guarded by the personal tab and record, not the insurance
            // ones. A null Insurance therefore does not block these two handlers.
            if (pageModel?.PersonalTab?.IsLoading == true || pageModel?.Customer?.Personal == null)
                return;

            pageModel.Customer.Personal.CreditBeacon = UtilsHelper.IntUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue, pageModel.Customer.Personal.CreditBeaconMinValue, pageModel.Customer.Personal.CreditBeaconMaxValue);
        }
        void SSN_OnTextChanged(EntryWithLabel sender, ExtendedEntry entry, TextChangedEventArgs e)
        {
            if (pageModel?.PersonalTab?.IsLoading == true || pageModel?.Customer?.Personal == null)
                return;
            
            pageModel.Customer.Personal.SSNDisplayText = UtilsHelper.SSNUtility.ValidateTextChange(e.OldTextValue, e.NewTextValue);
        }
        #endregion
    }
}
