/*
 * Image button that, whichever constructor creates it, hooks its click to publish a
 * BarCodeScannerMessage with the Close action through Xamarin.Forms MessagingCenter.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Util;

using RalvaRio.Util.Helpers;
using Xamarin.Forms;
using RalvaRio.Core.Models;

namespace RalvaRio.Platform.Droid.NativeViews
{
	public class CMBScannerViewCloseButton : global::Android.Widget.ImageButton 
	{
		public CMBScannerViewCloseButton(Context context) : base(context)
		{
			Initialize();
		}

		public CMBScannerViewCloseButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public CMBScannerViewCloseButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			Click += CloseButton_Click;
		}

	void CloseButton_Click(object sender, EventArgs e)
	{
	    BarCodeScannerMessage message = new BarCodeScannerMessage(BarCodeScannerMessage.ActionTypes.Close); 
	    // Subscribers receive this only if they listen for the message name BarCodeScannerMessage
	    // with BarCodeScannerMessage as the sender type.
	    MessagingCenter.Send(message, "BarCodeScannerMessage");
	}

  }
}
