/*
 * A popup page model that edits one inventory vehicle photo, which is passed to the constructor.
 * Save sends the photo to the VehiclePhoto endpoint as a one-element array and then closes the
 * popup. Cancel only closes the popup.
 */
using System;
using System.Threading.Tasks;

using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
	public class VehiclePhotoEditPageModel : DataAwarePageModel
	{
		IEndpointService<VehicleInvetoryPhoto[]> vehiclePhotoEndpoint;

		private VehicleInvetoryPhoto photo;

		public VehicleInvetoryPhoto Photo
		{
			get { return photo; }
			set
			{
				photo = value;
				RaisePropertyChanged(nameof(Photo));
			}
		}

		public System.Windows.Input.ICommand SaveClickedCommand { get; }
		public System.Windows.Input.ICommand CancelClickedCommand { get; }

		public VehiclePhotoEditPageModel(VehicleInvetoryPhoto Photo)
		{
			this.Photo = Photo;
			vehiclePhotoEndpoint = ClientService.AppEndpoint<VehicleInvetoryPhoto[]>("VehiclePhoto");

			SaveClickedCommand = new Xamarin.Forms.Command(SaveClicked);
			CancelClickedCommand = new Xamarin.Forms.Command(CancelClicked);
		}

		public async override Task<bool> InitializeData(object initData)
		{
			// The constructor has already assigned Photo, so it is null here only when the caller
			// passed null; the method still returns true after closing.
			if (Photo == null)
			{
				// Didn't get the photo properly, so close the popup.
				await NavigationService.PopPopupPage();
			}

			return true;
		}

		async void CancelClicked()
		{
			await NavigationService.PopPopupPage();
		}

		async void SaveClicked()
		{
			// The popup closes only after the PUT finishes; if PutAsync throws, PopPopupPage is
			// never reached.
			await vehiclePhotoEndpoint.PutAsync(new VehicleInvetoryPhoto[] { Photo });
			await NavigationService.PopPopupPage();

			return;
		}
	}
}
