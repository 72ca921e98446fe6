/*
 * Reads scan results out of Java. ReadResults gives a count and an indexed lookup, and each
 * ReadResult it returns reports whether its code was read well and what text was decoded. Every
 * member calls the Java getter nonvirtually through its own class's peer-member table and wraps
 * what comes back. No result data is kept on the managed side between calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk
{
    /// <summary>
    /// The results of one scan.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/ReadResults", DoNotGenerateAcw = true)]
    public partial class ReadResults : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReadResults", typeof(ReadResults));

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
        /// Used by the runtime to wrap a Java results object that it receives, for example in the
        /// read-result callback.
        /// </summary>
        protected ReadResults(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Marked unsafe because the invoke API takes a pointer to the argument array. Here that
        /// pointer is null, since getCount takes no arguments.
        /// </summary>
        public unsafe int Count
        {
            [Register("getCount", "()I", "")]
            get
            {
                const string __id = "getCount.()I";
                // Asks the Java object on every access and caches nothing, so two reads can differ
                // if the Java object changes in between.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
            }
        }

        /// <summary>
        /// Puts the index into a one-slot argument buffer on the stack, calls the Java getResultAt
        /// nonvirtually and wraps the result. The bounds on the index are enforced only by the Java
        /// method.
        /// </summary>
        [Register("getResultAt", "(I)Lcom/cognex/mobile/barcode/sdk/ReadResult;", "")]
        public unsafe ReadResult GetResultAt(int index)
        {
            const string __id = "getResultAt.(I)Lcom/cognex/mobile/barcode/sdk/ReadResult;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(index);
            JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The returned local reference is owned by the new wrapper. A Java null comes back as
            // a null ReadResult.
            return GetObject<ReadResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// One decoded code of a scan: whether it read well and the text it holds.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/ReadResult", DoNotGenerateAcw = true)]
    public partial class ReadResult : Java.Lang.Object
    {
        /// <summary>
        /// This table is separate from the one in ReadResults because it is keyed to the ReadResult
        /// Java class, and method lookups are made against that class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReadResult", typeof(ReadResult));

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
        /// The runtime calls this to wrap a Java result handed back by GetResultAt.
        /// </summary>
        protected ReadResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public unsafe bool IsGoodRead
        {
            [Register("isGoodRead", "()Z", "")]
            get
            {
                const string __id = "isGoodRead.()Z";
                // The JNI boolean result maps directly to a C# bool with no conversion.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
            }
        }

        public unsafe string ReadString
        {
            [Register("getReadString", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getReadString.()Ljava/lang/String;";
                // The Java string arrives as a local reference. GetString copies it into a managed
                // string and releases the reference, and a Java null gives a null string.
                JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
