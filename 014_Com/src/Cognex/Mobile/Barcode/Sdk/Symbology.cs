/*
 * Binds a Java enum of the barcode symbologies the reader knows, including an UNKNOWN constant, as
 * a sealed managed class. Every constant property, the DMCC and Name getters, and the static
 * ValueOf and Values all route through the one _members table built from the Java class name, so
 * that table decides which Java class each JNI lookup reaches. Constants are fetched from Java on
 * each access rather than held in managed fields. ValueOf maps a Java constant name back to a
 * peer, and Values returns every constant the Java enum defines.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk
{
    /// <summary>
    /// DoNotGenerateAcw applies because this wraps an existing Java enum, so no Java callable
    /// wrapper is emitted for it.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/Symbology", DoNotGenerateAcw = true)]
    public sealed class Symbology : Java.Lang.Enum
    {
        /// <summary>
        /// Every constant below follows this pattern. GetObjectValue reads the static field named
        /// by the name.signature string, and GetObject with TransferLocalRef wraps the result and
        /// frees the local reference. The string must match the Java field exactly, so a misspelled
        /// field name fails only when that property is first read at run time.
        /// </summary>
        [Register("AZTECCODE")]
        public static Symbology Azteccode
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("AZTECCODE.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("C11")]
        public static Symbology C11
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C11.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("C128")]
        public static Symbology C128
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C128.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("C25")]
        public static Symbology C25
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C25.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("C39")]
        public static Symbology C39
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C39.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Register keeps the Java spelling. ValueOf therefore needs C39_CONVERT_TO_C32, while
        /// managed code reads C39ConvertToC32, with the underscores and capitals gone from the
        /// property name.
        /// </summary>
        [Register("C39_CONVERT_TO_C32")]
        public static Symbology C39ConvertToC32
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C39_CONVERT_TO_C32.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("C93")]
        public static Symbology C93
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("C93.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("CODABAR")]
        public static Symbology Codabar
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("CODABAR.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("DATABAR")]
        public static Symbology Databar
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("DATABAR.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("DATAMATRIX")]
        public static Symbology Datamatrix
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("DATAMATRIX.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("DOTCODE")]
        public static Symbology Dotcode
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("DOTCODE.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("EAN_UCC")]
        public static Symbology EanUcc
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("EAN_UCC.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Property names drop the underscores and lower-case the rest of each word. FOUR_STATE_AUS
        /// becomes FourStateAus, and the four neighbouring constants follow the same rule.
        /// </summary>
        [Register("FOUR_STATE_AUS")]
        public static Symbology FourStateAus
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("FOUR_STATE_AUS.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("FOUR_STATE_IMB")]
        public static Symbology FourStateImb
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("FOUR_STATE_IMB.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("FOUR_STATE_JAP")]
        public static Symbology FourStateJap
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("FOUR_STATE_JAP.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("FOUR_STATE_RMC")]
        public static Symbology FourStateRmc
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("FOUR_STATE_RMC.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("FOUR_STATE_UPU")]
        public static Symbology FourStateUpu
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("FOUR_STATE_UPU.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Here the Java name I2O5 became I2o5, so searching the managed code for the Java spelling
        /// finds only the Register attribute and the field string.
        /// </summary>
        [Register("I2O5")]
        public static Symbology I2o5
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("I2O5.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("MAXICODE")]
        public static Symbology Maxicode
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("MAXICODE.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("MICROPDF417")]
        public static Symbology Micropdf417
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("MICROPDF417.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("MSI")]
        public static Symbology Msi
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("MSI.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("OCR")]
        public static Symbology Ocr
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("OCR.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("PDF417")]
        public static Symbology Pdf417
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("PDF417.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("PHARMACODE")]
        public static Symbology Pharmacode
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("PHARMACODE.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("PLANET")]
        public static Symbology Planet
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("PLANET.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("POSTNET")]
        public static Symbology Postnet
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("POSTNET.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("QR")]
        public static Symbology Qr
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("QR.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("RPC")]
        public static Symbology Rpc
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("RPC.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("TELEPEN")]
        public static Symbology Telepen
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("TELEPEN.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// UNKNOWN is an ordinary constant of the Java enum. ValueOf("UNKNOWN") returns it, while a
        /// name that matches no constant makes valueOf throw instead.
        /// </summary>
        [Register("UNKNOWN")]
        public static Symbology Unknown
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("UPC_EAN")]
        public static Symbology UpcEan
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("UPC_EAN.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("VERICODE")]
        public static Symbology Vericode
        {
            get { return GetObject<Symbology>(_members.StaticFields.GetObjectValue("VERICODE.Lcom/cognex/mobile/barcode/sdk/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Raw handle of the Java class reference that _members resolved, for other binding code
        /// that needs the jclass.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// These two overrides tell the Java.Lang.Object base which Java class and managed type
        /// this binding targets.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The constructor is internal, so only the binding runtime creates peers, and it does so
        /// by wrapping Java constants it already holds.
        /// </summary>
        internal Symbology(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public unsafe string DMCC
        {
            [Register("getDMCC", "()Ljava/lang/String;", "")]
            get
            {
                // DMCC calls the Java getDMCC method on this constant and converts the returned
                // string, releasing its local reference through TransferLocalRef. The text comes
                // from the Java side, and nothing in this class shapes it.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getDMCC.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Name calls a getName method declared by this Java class, which is separate from Java's
        /// built-in Enum.name(). Nothing here ties its text to the Register constant names that
        /// ValueOf accepts.
        /// </summary>
        public unsafe string Name
        {
            [Register("getName", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/Symbology;", "")]
        public static unsafe Symbology ValueOf(string name)
        {
            // The name becomes a Java string local reference, which finally deletes so that a
            // thrown valueOf error does not leak it. For example, ValueOf("QR") returns the Qr
            // constant, while ValueOf("Qr") fails because Java enum lookup is case-sensitive.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                // A single stack-allocated argument slot carries the string handle into the static
                // call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/Symbology;", args);
                return GetObject<Symbology>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("values", "()[Lcom/cognex/mobile/barcode/sdk/Symbology;", "")]
        public static unsafe Symbology[] Values()
        {
            // Java's values returns a new array on each call. GetArray wraps every element as a
            // Symbology peer in a managed array and frees the local array reference.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/cognex/mobile/barcode/sdk/Symbology;", null);
            return (Symbology[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Symbology));
        }

        /// <summary>
        /// Built once at type initialization, this table caches the class lookup and the field and
        /// method IDs keyed by the name.signature strings used above.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/Symbology", typeof(Symbology));
    }
}
