/*
 * Shows one license scan result passed in through InitArgs, and on close pops its popup page,
 * passing the same Result along with the pop.
 */
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
	public class EnhancedScanResultPageModel : DataAwarePageModel
	{
		public LicenseScanResult Result
		{
			get => result;
			set
			{
				result = value;
				RaisePropertyChanged(nameof(Result));
			}
		}
		/// <summary>
		/// Starts as an empty LicenseScanResult, so the view has an object to bind before
		/// InitializeData runs.
		/// </summary>
		private LicenseScanResult result = new LicenseScanResult();

		public ExtendedCommand CloseCommand
		{
			get => closeCommand;
			set
			{
				closeCommand = value;
				RaisePropertyChanged(() => CloseCommand);
			}
		}
		private ExtendedCommand closeCommand;

		public EnhancedScanResultPageModel()
		{
			CloseCommand = new ExtendedCommand(Close);
		}

		public override void Dispose(bool disposing)
		{
            if (!IsDisposed)
            {
                if (disposing)
                {
					CloseCommand = null;
                }
            }
            base.Dispose(disposing);
		}

		public override Task<bool> InitializeData(object initData)
		{
			// Any other argument, including null, leaves the current Result unchanged.
			if ((initData as InitArgs) is InitArgs cast)
			{
				Result = cast.Result;
			}

			return Task.FromResult(true);
		}

		private async void Close()
		{
			// Result is handed to PopPopupPage as the popped data.
			await NavigationService.PopPopupPage(false, true, Result);
		}

		public class InitArgs
		{
			public LicenseScanResult Result { get; set; }
		}
	}
}
