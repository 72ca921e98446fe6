/*
 * Backs a popup that edits the sell rate of one quote-grid row. The constructor stores the row
 * index, term and residual, and shows the rate as text with a "%" suffix. Save strips the "%" and
 * parses the text; a bad rate only sets ValidationMessage, which HasErrors reads. A good rate is
 * sent as an EditableQuoteRow on MessagingCenter under "QuoteGridUpdate", and then the popup is
 * closed.
 */
using System;
using RalvaRio.Util.PageModels;
using System.Windows.Input;
using Xamarin.Forms;
using FreshMvvm;
using RalvaRio.Core.Models;

namespace RalvaRio.Core.PageModels
{
    public class EditQuoteGridPopupPageModel : BasePageModel
    {
        #region Commands

        public ICommand SaveButtonClickedCommand { get; }

        #endregion

        #region Private Properties

        /// <summary>
        /// A sentinel for "no error". HasErrors is true for any other ValidationMessage value.
        /// </summary>
        const string NO_ERRORS = "NO_ERRORS";

        #endregion

        #region Public Properties

        public int Index { get; set; }

        public int Term { get; set; }

        string sellRate { get; set; }

        public string SellRate { get { return sellRate; } set { sellRate = value; RaisePropertyChanged("SellRate"); } }

        public decimal ResidualFactor { get; set; }

        public bool ShowResidual { get; set; }

        string validationMessage = NO_ERRORS;

        public string ValidationMessage 
        { 
            get 
            { 
                return validationMessage; 
            } 
            set 
            { 
                validationMessage = value; 
                RaisePropertyChanged("ValidationMessage"); 
                // HasErrors is computed from ValidationMessage, so its change is raised here too.
                this.RaisePropertyChanged<bool>(() => HasErrors);
            } 
        }

        public bool HasErrors { get { return ValidationMessage != NO_ERRORS; } }

        #endregion

        #region Constructors

        public EditQuoteGridPopupPageModel() :
            base()
        {
            SaveButtonClickedCommand = new Command(SaveButtonClicked);
        }

        public EditQuoteGridPopupPageModel(int index, int Term, decimal SellRate, decimal ResidualFactor, bool ShowResidual) :
            base()
        {
            Index = index;
            this.Term = Term;
            // A rate of 4.5 is shown as "4.5%". The current culture formats it, and TryParse in
            // SaveButtonClicked reads it back with that same culture.
            this.SellRate = SellRate.ToString() + "%";
            this.ResidualFactor = ResidualFactor;
            this.ShowResidual = ShowResidual;

            SaveButtonClickedCommand = new Command(SaveButtonClicked);
        }

        #endregion

        #region Methods

        async void SaveButtonClicked()
        {
            // Reset before validating, so an earlier error clears once the input is valid.
            ValidationMessage = NO_ERRORS;

            decimal sellRate = 0;
            // "4.5%" becomes "4.5" and parses to 4.5. Empty text, or text such as "abc", sets the
            // message and keeps the popup open.
            if (string.IsNullOrWhiteSpace(SellRate)
                || !decimal.TryParse(SellRate.Replace("%", string.Empty), out sellRate))
            {
                ValidationMessage = "Please enter a valid rate.";

                return;
            }

            // Sends the parsed decimal rather than the text. Index, Term and ResidualFactor are
            // passed as they were when the popup was built.
            MessagingCenter.Send<EditableQuoteRow>(new EditableQuoteRow(Index, Term, sellRate, ResidualFactor), "QuoteGridUpdate");

            await NavigationService.PopPopupPage();
        }

        #endregion
    }
}
