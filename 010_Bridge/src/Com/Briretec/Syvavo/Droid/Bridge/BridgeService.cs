/*
 * Wraps the base context through ContextHelper with its Language setting before the service
 * attaches it, and keeps resize dimensions in static properties.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	public partial class BridgeService
	{
        protected override void AttachBaseContext(Context @base)
        {
            Utils.ContextHelper helper = Utils.ContextHelper.Instance(@base);
            base.AttachBaseContext(helper.Wrap(@base, helper.Language));
        }

		public static int ResizeHeight { get; set; }
		public static int ResizeWidth { get; set; }
	}
}
