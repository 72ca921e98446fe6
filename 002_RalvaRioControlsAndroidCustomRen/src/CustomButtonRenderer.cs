/*
 * Applies a CustomButton's MaxLines and LineBreak settings to the native Android button.
 * OnElementChanged acts only once both the element and the native control exist. It sets the line
 * count before the truncation style, because SetLineTruncation reads the native MaxLines to choose
 * between multi-line and single-line ellipsis.
 */
using Android.Content;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using TextView = Android.Widget.TextView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.CustomButton), typeof(RalvaRio.Controls.Android.CustomRenderers.CustomButtonRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class CustomButtonRenderer : ButtonRenderer
    {
        // ////////////////////////////////////////////
        // Private Properties
        // ////////////////////////////////////////////

        private CustomButton formsButton => this.Element as CustomButton;

        private global::Android.Widget.Button nativeButton => this.Control;

        private bool isLoaded => this.formsButton != null && this.nativeButton != null;

        // ////////////////////////////////////////////
        // Constructor
        // ////////////////////////////////////////////

        public CustomButtonRenderer(Context context) 
            : base(context)
        {
        }
        
        // ////////////////////////////////////////////
        // Override Methods
        // ////////////////////////////////////////////

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (!this.isLoaded)
            {
                return; 
            }

            this.SetMaxLines();

            this.SetLineBreak();
        }

        // ////////////////////////////////////////////
        // Private Methods
        // ////////////////////////////////////////////

        private void SetMaxLines()
        {
            // A value of 1 or less, including 0 or a negative number, is treated as single-line.
            // Example: MaxLines 3 gives SetSingleLine(false) followed by SetMaxLines(3).
            if (this.formsButton.MaxLines <= 1)
            {
                this.nativeButton.SetSingleLine(true);
            }
            else
            {
                this.nativeButton.SetSingleLine(false);
            }
            // This comes after SetSingleLine, which adjusts the line limit on its own, so the
            // element's value is the one that remains.
            this.nativeButton.SetMaxLines(formsButton.MaxLines);
        }

        private void SetLineBreak()
        {
            // Only the three truncation modes are applied. Any other mode, or a null LineBreak,
            // leaves Ellipsize unchanged here.
            if (this.formsButton.LineBreak is LineBreakMode.HeadTruncation || this.formsButton.LineBreak is LineBreakMode.MiddleTruncation || this.formsButton.LineBreak is LineBreakMode.TailTruncation)
            {
                this.SetLineTruncation(this.formsButton.LineBreak.Value);
            }
        }

        private void SetLineTruncation(LineBreakMode mode)
        {
            // When more than one line is allowed, every truncation mode becomes end ellipsis; head
            // and middle truncation take effect only on single-line buttons.
            if (this.nativeButton.MaxLines > 1)
            {
                this.nativeButton.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                return;
            }

            switch(mode)
            { 
                case LineBreakMode.HeadTruncation:
                    this.nativeButton.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Start;
                    return;

                case LineBreakMode.MiddleTruncation:
                    this.nativeButton.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Middle;
                    return;

                case LineBreakMode.TailTruncation:
                    this.nativeButton.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                    return;

                default:
                    return;
            }
        }
    }
}
