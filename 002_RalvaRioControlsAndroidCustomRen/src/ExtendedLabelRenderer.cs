/*
 * Android renderer for ExtendedLabel that, once both the Forms element and its TextView exist,
 * copies the label's MaxLines onto the TextView and then maps the truncation LineBreakMode values
 * to TextView ellipsizing. SetMaxLines must run first, because SetLineTruncation reads the line
 * limit back from the TextView to decide whether the requested truncation side can be kept.
 */
using Android.Content;
using Android.Text;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidLabel = Android.Widget.TextView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedLabel), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedLabelRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{    
    public class ExtendedLabelRenderer : LabelRenderer
    {
        // ============================================================
        // Convenience Properties
        // ============================================================
        private ExtendedLabel formsLabel => Element as ExtendedLabel;
        private AndroidLabel nativeLabel => Control;
        /// <summary>
        /// True only when Element is an ExtendedLabel and the native TextView has been created; the
        /// customization steps dereference both without further checks.
        /// </summary>
        private bool isLoaded => formsLabel != null && nativeLabel != null;

        // ============================================================
        // Constructor and Initialization
        // ============================================================
        public ExtendedLabelRenderer(Context context) : base(context)
        {
        }

        // ============================================================
        // OnElementChanged Handler
        // ============================================================
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);

            // Skips customization when the element was cleared or is not an ExtendedLabel.
            if (!isLoaded)
            {
                return;
            }

            SetMaxLines();
            SetLineBreak();
        }

        // ============================================================
        // Customization
        // ============================================================
        private void SetMaxLines()
        {
            // MaxLines of 1 or 0 switches the TextView to single-line mode; a negative value means
            // unlimited lines. The value is still passed to SetMaxLines afterwards.
            if (formsLabel.MaxLines >= 0 && formsLabel.MaxLines <= 1)
            {
                nativeLabel.SetSingleLine(true);
            }
            else
            {
                nativeLabel.SetSingleLine(false);
            }

            // For example, MaxLines -1 becomes int.MaxValue, 0 stays 0 and 3 stays 3; int.MaxValue
            // later makes SetLineTruncation choose end ellipsizing.
            nativeLabel.SetMaxLines(formsLabel.MaxLines < 0 ? int.MaxValue : formsLabel.MaxLines);
        }

        private void SetLineBreak()
        {
            // Only the three truncation modes change ellipsizing; wrapping modes such as WordWrap
            // leave the TextView's current Ellipsize untouched.
            if (formsLabel.LineBreakMode == LineBreakMode.HeadTruncation
             || formsLabel.LineBreakMode == LineBreakMode.MiddleTruncation
             || formsLabel.LineBreakMode == LineBreakMode.TailTruncation)
            {
                SetLineTruncation(formsLabel.LineBreakMode);
            }
        }

        private void SetLineTruncation(LineBreakMode mode)
        {
            // With more than one line allowed, the requested side is ignored and the end is
            // ellipsized; for example, MaxLines 3 with HeadTruncation still puts the ellipsis at
            // the end. Only labels limited to 0 or 1 lines get Start or Middle.
            if (nativeLabel.MaxLines > 1)
            {
                nativeLabel.Ellipsize = TextUtils.TruncateAt.End;
                return;
            }

            switch (mode)
            {
                // Any other mode leaves Ellipsize as it was.
                default:
                    break;

                case LineBreakMode.HeadTruncation:
                    nativeLabel.Ellipsize = TextUtils.TruncateAt.Start;
                    break;

                case LineBreakMode.MiddleTruncation:
                    nativeLabel.Ellipsize = TextUtils.TruncateAt.Middle;
                    break;

                case LineBreakMode.TailTruncation:
                    nativeLabel.Ellipsize = TextUtils.TruncateAt.End;
                    break;
            }
        }
    }
}
