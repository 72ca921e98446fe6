/*
 * Popup page model that shows one ActivityHistory record. Init takes the record from the
 * navigation data and closes the popup when the data is not an ActivityHistory. The Done command
 * closes the popup as well. CompletedDate exposes the record's date only when it is later than
 * DateTime.MinValue.
 */
using System;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
	public class ActivityHistoryDetailsPageModel : BasePageModel
	{
		ActivityHistory activity;

		public ActivityHistory Activity
		{
			get { return activity; }
			set
			{
				activity = value;
				RaisePropertyChanged(nameof(Activity));
			}
		}

		public DateTime? CompletedDate
		{
			get
			{
				DateTime? date = null;

				// A null Activity, or a CompletedDate equal to DateTime.MinValue, makes the
				// comparison false, so the result stays null and no date is shown.
				if (Activity?.CompletedDate > DateTime.MinValue)
				{
					date = Activity.CompletedDate;
				}

				return date;
			}
		}

		ICommand doneClickedCommand;
		public ICommand DoneClickedCommand
		{
			get { return doneClickedCommand; }
			set { doneClickedCommand = value; this.RaisePropertyChanged(() => this.DoneClickedCommand); }
		}

		public ActivityHistoryDetailsPageModel() : base("Unknown Page", false)
		{
			DoneClickedCommand = new ExtendedCommand(DoneClicked);
		}

		public override async void Init(object initData)
		{
			base.Init(initData);

			// The "as" cast gives null for null data or any other type, which then closes the
			// popup at once.
			Activity = initData as ActivityHistory;

			if (Activity == null)
			{
				await NavigationService.PopPopupPage();
			}
		}

		public override void Dispose(bool disposing)
		{
			if (IsDisposed == false)
			{
				if (disposing == true)
				{
					DoneClickedCommand = null;
				}
			}
			base.Dispose(disposing);
		}

		async void DoneClicked()
		{
			await NavigationService.PopPopupPage();
		}
	}
}
