/*
 * Exposes the Java class com/valridex/acuantcamera/constant/Constants to .NET as a sealed peer
 * type. Its members copy the Java constants: string keys such as "cameraOptions" and "imageUrl",
 * upper-case phrases such as "ALIGN FRONT AND TAP", and integer codes for scan mode, scan side,
 * DPI limits and a camera permission request. Every value is a C# const, so callers compile the
 * literal into their own assembly and reading one makes no JNI call. The integer codes overlap: 0
 * is both BridgeScanModeBasic and BridgeScanSideFront, and 1 is enhanced mode, back side and
 * RequestCameraPermission, so an int alone does not say which group it came from. The only runtime
 * state is the static _members table, which class_ref, ThresholdClass and ThresholdType all read
 * from.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Valridex.Acuantcamera.Constant
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']"
    [global::Android.Runtime.Register ("com/valridex/acuantcamera/constant/Constants", DoNotGenerateAcw=true)]
    public sealed class Constants : global::Java.Lang.Object {
        /// <summary>
        /// Handle of the Java Constants class. It is internal and static, and the new modifier
        /// keeps it apart from any inherited member of the same name rather than overriding it.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                // This reads the same peer type as ThresholdClass, so the two always return the
                // same handle. It depends on _members being set, which C# guarantees because the
                // static initializer runs before the first access to the type's statics.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared peer-member table to the Java.Lang.Object base, so that member lookups
        /// made through the base resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // The suppression covers only this getter. It silences the trimming analyzer's IL2026
            // warning and has no effect at run time.
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
            get { return _members; }
        }

        /// <summary>
        /// Both threshold properties are built from the single _members table, so their Java class
        /// and managed type always describe the same pair.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // The Java class handle, identical to what class_ref returns.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "project")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type recorded in _members, which is typeof(Constants) as passed to its
            // constructor below.
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_BORDER_ENABLED']"
        [Register ("VALRIDEX_EXTRA_BORDER_ENABLED")]
        public const string ValridexExtraBorderEnabled = @"borderEnabled";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_CAMERA_OPTIONS']"
        [Register ("VALRIDEX_EXTRA_CAMERA_OPTIONS")]
        public const string ValridexExtraCameraOptions = @"cameraOptions";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_FACE_CAPTURE_OPTIONS']"
        [Register ("VALRIDEX_EXTRA_FACE_CAPTURE_OPTIONS")]
        public const string ValridexExtraFaceCaptureOptions = @"faceCaptureOptions";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_IMAGE_URL']"
        [Register ("VALRIDEX_EXTRA_IMAGE_URL")]
        public const string ValridexExtraImageUrl = @"imageUrl";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_IS_AUTO_CAPTURE']"
        [Register ("VALRIDEX_EXTRA_IS_AUTO_CAPTURE")]
        public const string ValridexExtraIsAutoCapture = @"isAutoCapture";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='VALRIDEX_EXTRA_PDF417_BARCODE']"
        [Register ("VALRIDEX_EXTRA_PDF417_BARCODE")]
        public const string ValridexExtraPdf417Barcode = @"barCodeString";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_EXTRA_ALIGN_TEXT']"
        [Register ("BRIDGE_EXTRA_ALIGN_TEXT")]
        public const string BridgeExtraAlignText = @"alignText";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_EXTRA_SCAN_MODE']"
        [Register ("BRIDGE_EXTRA_SCAN_MODE")]
        public const string BridgeExtraScanMode = @"scanMode";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_EXTRA_SHOW_SCAN_MODE_BUTTON']"
        [Register ("BRIDGE_EXTRA_SHOW_SCAN_MODE_BUTTON")]
        public const string BridgeExtraShowScanModeButton = @"showScanModeButton";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN']"
        [Register ("BRIDGE_SCAN_ALIGN")]
        public const string BridgeScanAlign = @"ALIGN";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN_BACK']"
        [Register ("BRIDGE_SCAN_ALIGN_BACK")]
        public const string BridgeScanAlignBack = @"ALIGN BACK";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN_FRONT']"
        [Register ("BRIDGE_SCAN_ALIGN_FRONT")]
        public const string BridgeScanAlignFront = @"ALIGN FRONT";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN_TAP']"
        [Register ("BRIDGE_SCAN_ALIGN_TAP")]
        public const string BridgeScanAlignTap = @"ALIGN AND TAP";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN_TAP_BACK']"
        [Register ("BRIDGE_SCAN_ALIGN_TAP_BACK")]
        public const string BridgeScanAlignTapBack = @"ALIGN BACK AND TAP";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_ALIGN_TAP_FRONT']"
        [Register ("BRIDGE_SCAN_ALIGN_TAP_FRONT")]
        public const string BridgeScanAlignTapFront = @"ALIGN FRONT AND TAP";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_MODE_BASIC']"
        [Register ("BRIDGE_SCAN_MODE_BASIC")]
        public const int BridgeScanModeBasic = (int) 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_MODE_ENHANCED']"
        [Register ("BRIDGE_SCAN_MODE_ENHANCED")]
        public const int BridgeScanModeEnhanced = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_SIDE_BACK']"
        [Register ("BRIDGE_SCAN_SIDE_BACK")]
        public const int BridgeScanSideBack = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='BRIDGE_SCAN_SIDE_FRONT']"
        [Register ("BRIDGE_SCAN_SIDE_FRONT")]
        public const int BridgeScanSideFront = (int) 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='MINIMUM_DPI']"
        [Register ("MINIMUM_DPI")]
        public const int MinimumDpi = (int) 20;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='MINIMUM_REQUIRED_DPI']"
        [Register ("MINIMUM_REQUIRED_DPI")]
        public const int MinimumRequiredDpi = (int) 160;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='PIC_FILE_NAME']"
        [Register ("PIC_FILE_NAME")]
        public const string PicFileName = @"pic.jpg";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcamera.constant']/class[@name='Constants']/field[@name='REQUEST_CAMERA_PERMISSION']"
        [Register ("REQUEST_CAMERA_PERMISSION")]
        public const int RequestCameraPermission = (int) 1;

        // This constructor is non-public for non-activity / non-application / non-service / non-broadcastreceiver / non-contentprovider subclasses
        internal Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Created once at type initialization from the JNI class path and the managed type. Every
        /// handle and type property above reads from it, so the path string must match the Java
        /// class exactly for those lookups to resolve.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/constant/Constants", typeof (Constants));
    }
}
