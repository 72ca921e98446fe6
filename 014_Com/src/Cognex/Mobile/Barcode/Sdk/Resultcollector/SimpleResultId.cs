/*
 * Wraps a Java identifier made from a result type and a boxed Integer id, so managed code can
 * build one, read both parts back and compare two of them. Every call goes through the shared
 * _members peer: the constructor creates the Java object, the ResultId and Type getters call the
 * Java getters, and Equals calls a static Java method. The n_GetResultId and n_GetType callbacks,
 * reached through delegates built on first use by the handler methods named in the Register
 * attributes, let Java read these properties from managed subclasses.
 */
using System;
using Android.Runtime;
using Com.Cognex.Dataman.Sdk;
using Java.Interop;
using System.Diagnostics;

namespace Com.Cognex.Mobile.Barcode.Sdk.Resultcollector
{
    [Register("com/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId", DoNotGenerateAcw = true)]
    public class SimpleResultId : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI class and method lookup for all members; the class name must match the
        /// Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId", typeof(SimpleResultId));

        internal new static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Give the base Java.Lang.Object this class's Java class handle and managed peer type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Runtime path for wrapping an existing Java object; transfer decides ownership of the
        /// reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Naming styles defined in Android metadata")]
        protected SimpleResultId(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object from a result type and a boxed id; either may be null, and Java
        /// then receives a null reference for it.
        /// </summary>
        [Register(".ctor", "(Lcom/cognex/dataman/sdk/ResultType;Ljava/lang/Integer;)V", "")]
        public unsafe SimpleResultId(Com.Cognex.Dataman.Sdk.ResultType type, global::Java.Lang.Integer id) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the runtime has already bound a handle for this object from the
            // Java side.
            if (Handle != IntPtr.Zero) return;
            try
            {
                var __o = stackalloc JniArgumentValue[2];
                __o[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __o[1] = new JniArgumentValue((id == null) ? IntPtr.Zero : ((global::Java.Lang.Object)id).Handle);
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Lcom/cognex/dataman/sdk/ResultType;Ljava/lang/Integer;)V", GetType(), __o);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // SetHandle must come first so the Java constructor runs on the object this
                // wrapper now owns.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/cognex/dataman/sdk/ResultType;Ljava/lang/Integer;)V", this, __o);
            }
            finally
            {
                // Keeps both arguments alive until Java is done with their raw handles.
                GC.KeepAlive(type);
                GC.KeepAlive(id);
            }
        }

        private static Delegate? cb_getResultId;

        /// <summary>
        /// Delegate creation is deferred to the first time Java needs the getResultId callback.
        /// </summary>
        private static Delegate GetGetResultIdHandler()
        {
            if (cb_getResultId == null)
                cb_getResultId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetResultId);
            return cb_getResultId;
        }

        /// <summary>
        /// Returns the int straight to Java; a primitive needs no handle conversion, unlike
        /// n_GetType.
        /// </summary>
        private static int n_GetResultId(IntPtr jnienv, IntPtr native__this) {
            return GetObject<global::Com.Cognex.Mobile.Barcode.Sdk.Resultcollector.SimpleResultId>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ResultId;
        }

        /// <summary>
        /// Java's int maps to C# int, so the value from getResultId is returned unchanged.
        /// </summary>
        public virtual unsafe int ResultId
        {
            [Register("getResultId", "()I", "GetGetResultIdHandler")]
            get
            {
                const string __id = "getResultId.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        private static Delegate? cb_getType;
#pragma warning disable 0169

        private static Delegate GetGetTypeHandler() {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Hands Java a new local reference to the managed Type result; zero is returned when Type
        /// is null.
        /// </summary>
        private static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this) {
            global::Com.Cognex.Mobile.Barcode.Sdk.Resultcollector.SimpleResultId __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Mobile.Barcode.Sdk.Resultcollector.SimpleResultId>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Type);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Cognex.Dataman.Sdk.ResultType Type
        {
            [Register("getType", "()Lcom/cognex/dataman/sdk/ResultType;", "GetGetTypeHandler")]
            get
            {
                const string __id = "getType.()Lcom/cognex/dataman/sdk/ResultType;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The wrapper takes over the local reference Java returned; the ! only silences
                // null warnings, so a null Java result still comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.ResultType>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Chosen over object.Equals(object, object) only when both arguments are typed as
        /// SimpleResultId; a null argument goes to Java as a null reference, and Java decides the
        /// result.
        /// </summary>
        [Register("equals", "(Lcom/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId;Lcom/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId;)Z", "")]
        public static unsafe bool Equals(global::Com.Cognex.Mobile.Barcode.Sdk.Resultcollector.SimpleResultId? id1, global::Com.Cognex.Mobile.Barcode.Sdk.Resultcollector.SimpleResultId? id2)
        {
            try
            {
                var __o = stackalloc JniArgumentValue[2];
                __o[0] = new JniArgumentValue((id1 == null) ? IntPtr.Zero : id1.Handle);
                __o[1] = new JniArgumentValue((id2 == null) ? IntPtr.Zero : id2.Handle);
                // Uses StaticMethods because the Java equals here takes both ids and no instance.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("equals.(Lcom/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId;Lcom/cognex/mobile/barcode/sdk/resultcollector/SimpleResultId;)Z", __o);
                return __rm;
            }
            finally
            {
                // Keeps both ids alive until the static call has returned.
                GC.KeepAlive(id1);
                GC.KeepAlive(id2);
            }
        }

    }
}
