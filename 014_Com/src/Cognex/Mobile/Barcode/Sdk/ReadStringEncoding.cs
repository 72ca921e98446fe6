/*
 * Exposes a Java enum of string encodings to managed code as a sealed binding class. Each static
 * property reads one enum constant through JNI and wraps it as a managed peer. ValueOf and Values
 * call the enum's static valueOf and values methods, and Description calls a Java instance method
 * on a constant obtained from any of these paths. Every call goes through the single _members
 * table, which ties the Java class name to this type; as a static readonly field it is ready
 * before any member runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is emitted, because the Java class already
    /// exists and this type only wraps it.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/ReadStringEncoding", DoNotGenerateAcw = true)]
    public sealed class ReadStringEncoding : Java.Lang.Enum
    {
        /// <summary>
        /// Each constant getter does a fresh JNI static field read on every access.
        /// TransferLocalRef lets GetObject take over and release the local reference, so repeated
        /// reads in a loop do not pile up local references. The Register name, AUTO here, is the
        /// Java constant name that ValueOf expects, not the managed name Auto.
        /// </summary>
        [Register("AUTO")]
        public static ReadStringEncoding Auto
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("AUTO.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("ISO_8859_1")]
        public static ReadStringEncoding Iso88591
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("ISO_8859_1.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("ISO_8859_2")]
        public static ReadStringEncoding Iso88592
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("ISO_8859_2.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Shift_JIS")]
        public static ReadStringEncoding ShiftJIS
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("Shift_JIS.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("US_ASCII")]
        public static ReadStringEncoding UsAscii
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("US_ASCII.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("US_ASCII_SHOW_NON_PRINTABLE")]
        public static ReadStringEncoding UsAsciiShowNonPrintable
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("US_ASCII_SHOW_NON_PRINTABLE.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("UTF_16")]
        public static ReadStringEncoding Utf16
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("UTF_16.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("UTF_32")]
        public static ReadStringEncoding Utf32
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("UTF_32.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("UTF_8")]
        public static ReadStringEncoding Utf8
        {
            get { return GetObject<ReadStringEncoding>(_members.StaticFields.GetObjectValue("UTF_8.Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Raw handle of the Java class reference held by _members, for binding code that needs the
        /// jclass.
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
        /// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class
        /// and managed type this binding targets.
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
        /// The binding runtime calls this to wrap an existing Java constant; transfer says whether
        /// the new peer takes ownership of the given reference.
        /// </summary>
        internal ReadStringEncoding(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public unsafe string Description
        {
            [Register("getDescription", "()Ljava/lang/String;", "")]
            get
            {
                // The abstract-call helper dispatches on the Java object itself. GetString frees
                // the returned local string reference because of TransferLocalRef.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getDescription.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;", "")]
        public static unsafe ReadStringEncoding ValueOf(string name)
        {
            // The Java string is a local reference owned here, so the finally block deletes it
            // whether valueOf returns or throws. As a Java enum method, valueOf rejects any name
            // that matches no constant, such as the managed spelling Iso88591 instead of
            // ISO_8859_1.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                // A single stack argument slot carries the string handle into the static call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;", args);
                return GetObject<ReadStringEncoding>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("values", "()[Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;", "")]
        public static unsafe ReadStringEncoding[] Values()
        {
            // Java's values returns a new array on each call; GetArray builds a managed array of
            // peers from it and releases the local array reference.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/cognex/mobile/barcode/sdk/ReadStringEncoding;", null);
            return (ReadStringEncoding[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(ReadStringEncoding));
        }

        /// <summary>
        /// Built once at type initialization from the Java class name, and shared by every member
        /// above.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReadStringEncoding", typeof(ReadStringEncoding));
    }
	/**
     * Supported ReadStringEncoding.
     *
     * @see Result
     * @see SimpleResult
     * @see ComplexResult
     */
}
