using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Util.Pages;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.PageComponents {

	public partial class RichTextPopupPage : BasePopupPage {

		double richTextControlPortraitHeight = 0;
		double richTextControlLandscapeHeight = 0;

		RichTextPopupPageModel pageModel {
			get { return BindingContext as RichTextPopupPageModel; }
		}

		public RichTextPopupPage() {
			InitializeComponent();

			//This is a fix for the Editor made in https://bugzilla.xamarin.com/show_bug.cgi?id=41545
			RichTextControl.SizeChanged += RichTextControl_SizeChanged;
		}


		private void RichTextControl_SizeChanged(object sender, EventArgs e) {
			//After on iOS 11 the RichTextControl get resized by the autolayout, so we need to get its height
			//When the device is in landscape and after the first portrait change, and vice versa, always set the saved height
			if (Device.RuntimePlatform == Device.iOS) {

				ThreadHelper.InvokeOnMainThread(() => {

					if (ServiceHelper.DeviceOrientation.GetDeviceOrientation() == Util.Models.DeviceOrientations.Landscape) {

						// Only the first positive height in each orientation is captured; once
						// either height is set, later resizes never overwrite it.
						if (RichTextControl.Height > 0 && richTextControlLandscapeHeight == 0) {

							richTextControlLandscapeHeight = RichTextControl.Height;

							double toolbarAdjust = Device.Idiom == TargetIdiom.Phone ? 20 : 0;

							// Derives the portrait height from the landscape one, e.g. landscape
							// 300, screen 1024 by 768, phone 20: portrait = 300 + 1024 - 768 - 20
							// = 536.
							double portraitFixAdjust = ServiceHelper.AppService.ScreenWidth - ServiceHelper.AppService.ScreenHeight - toolbarAdjust;

							richTextControlPortraitHeight = richTextControlLandscapeHeight + portraitFixAdjust;
						}

						// Zero means no height is known yet, so the row keeps its automatic size.
						if (richTextControlLandscapeHeight > 0) {
							EditorGridRow.Height = new GridLength(richTextControlLandscapeHeight);
						}

					} else {

						if (RichTextControl.Height > 0 && richTextControlPortraitHeight == 0) {

							richTextControlPortraitHeight = RichTextControl.Height;

							// Mirror of the landscape case without the phone toolbar offset, e.g.
							// portrait 536, screen 768 by 1024: landscape = 536 - 256 = 280.
							double landscapeFixAdjust = ServiceHelper.AppService.ScreenHeight - ServiceHelper.AppService.ScreenWidth;

							richTextControlLandscapeHeight = richTextControlPortraitHeight - landscapeFixAdjust;
						}

						if (richTextControlPortraitHeight > 0) {
							EditorGridRow.Height = new GridLength(richTextControlPortraitHeight);
						}
					}
				}, 0);
			}
		}
	}
}
