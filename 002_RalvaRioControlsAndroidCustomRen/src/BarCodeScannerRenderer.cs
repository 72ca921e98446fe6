using Android.Content;
using Android.Widget;
using RelativeLayout = Android.Widget.RelativeLayout;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.BarCodeScanner), typeof(RalvaRio.Controls.Android.CustomRenderers.BarCodeScannerRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    /// <summary>
    /// Hosts the camera scanner: the Grid gets a full-size native layout, which is passed on in a
    /// start message.
    /// </summary>
    public class BarCodeScannerRenderer : ViewRenderer<Grid, RelativeLayout>
    {
        // ////////////////////////////////////////////
        // Private Variables
        // ////////////////////////////////////////////
        
        private RelativeLayout scannerContainer;

        // ////////////////////////////////////////////
        // Constructor
        // ////////////////////////////////////////////

        public BarCodeScannerRenderer(Context context) : base(context)
        {
        }

        // ////////////////////////////////////////////
        // Override Methods
        // ////////////////////////////////////////////

        protected override void OnElementChanged(ElementChangedEventArgs<Grid> e)
        {
            base.OnElementChanged(e);

            // ReSharper disable once RedundantCheckBeforeAssignment
            if (this.Element == null)
            {
                return;
            }

            // In any other page mode the Grid gets no native control of its own.
            if (Constants.BarCodeScanner.PageMode != Constants.BarCodeScanner.PageModes.Camera)
            {
                return;
            }

            this.scannerContainer = new RelativeLayout(this.Context)
            {
                ContentDescription = "BarCodeScannerContainer",
                LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent),
            };
            // Highest Z so the scanner container draws above its siblings.
            this.scannerContainer.SetZ(float.MaxValue);
            this.SetNativeControl(this.scannerContainer);

            var message = new BarCodeScannerMessage(BarCodeScannerMessage.ActionTypes.Start)
            {
                ScannerContainer = this.scannerContainer
            };

            // Sent only once the container is the native control; receivers must subscribe with
            // this exact message type and string.
            MessagingCenter.Send(message, "BarCodeScannerMessage");
        }
    }
}
