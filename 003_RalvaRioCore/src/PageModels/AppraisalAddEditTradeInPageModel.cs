/*
 * Exposes year-changed and save commands for a trade-in edit screen, created in Init before base
 * initialization. The year-changed handler does nothing, and save only navigates back without
 * storing any data.
 */
using RalvaRio.Util.Attributes;
using RalvaRio.Util.PageModels;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class AppraisalAddEditTradeInPageModel : BasePageModel
	{
		public ICommand YearChangedCommand { get; set; }
		public ICommand SaveClickedCommand { get; set; }

		public override void Init(object initData)
        {
			YearChangedCommand = new Command(YearChanged);
			SaveClickedCommand = new Command(SaveClicked);
			base.Init(initData);
        }

		private void YearChanged()
        {

        }

		private async void SaveClicked()
        {
			await NavigationService.PopPage();
        }

		public AppraisalAddEditTradeInPageModel() : base("Unknown Page") { }
    }
}
