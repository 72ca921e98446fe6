/*
 * Lets managed code create and call a Java message-handler object built around an Android Handler,
 * and lets Java calls to that object reach managed overrides. The shared _members peer holds the
 * Java class lookup and its method IDs, and every constructor and method call goes through it.
 * Outgoing calls pass each argument's JNI handle, or zero for null, to the Java method chosen by
 * its name and signature string. Incoming calls reach the static n_ methods through delegates that
 * the Get…Handler methods named in each Register attribute create on first use. Each n_ method
 * turns raw pointers back into wrappers and calls the virtual managed method, so a subclass
 * override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics;

namespace Com.Cognex.Dataman.Sdk
{
    [Register("com/cognex/dataman/sdk/AndroidSystemConnectorMessageHandler", DoNotGenerateAcw = true)]
    public class AndroidSystemConnectorMessageHandler : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared by every member of this class; the Java class name here must match the Register
        /// attribute above, or no class or method IDs can be resolved.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/AndroidSystemConnectorMessageHandler", typeof(AndroidSystemConnectorMessageHandler));

        /// <summary>
        /// Raw JNI handle of the Java class, read through the shared peer members.
        /// </summary>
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
        /// These two overrides give the base Java.Lang.Object this class's Java class handle and
        /// managed peer type, against which it compares a runtime type that may be a subclass.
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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Naming styles defined in Android metadata")]
        protected AndroidSystemConnectorMessageHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object, passing the handler's JNI handle, or a null Java reference
        /// when handler is null.
        /// </summary>
        [Register(".ctor", "(Landroid/os/Handler;)V", "")]
        public unsafe AndroidSystemConnectorMessageHandler(global::Android.OS.Handler handler) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already bound when the runtime is creating this object from the Java
            // side, so no second Java object is made.
            if (Handle != IntPtr.Zero) return;
            try
            {
                var __o = stackalloc JniArgumentValue[1];
                __o[0] = new JniArgumentValue((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object)handler).Handle);
                // GetType() is passed, not this class, so a managed subclass is built as its own
                // Java peer class.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/os/Handler;)V", GetType(), __o);
                // The wrapper takes ownership of the new local reference here, before
                // FinishCreateInstance runs the Java constructor on it.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/os/Handler;)V", this, __o);
            }
            finally
            {
                // Keeps handler alive until the JNI call that uses its raw handle has returned.
                GC.KeepAlive(handler);
            }
        }

        /// <summary>
        /// Cached callback delegate for the one-argument overload, created on first request and
        /// reused after.
        /// </summary>
        private static Delegate? cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_;
#pragma warning disable 0169

        /// <summary>
        /// The name of this method is the third argument of the Register attribute on
        /// SendMessageToHandler, so both must change together or Java can no longer call into
        /// managed overrides.
        /// </summary>
        private static Delegate GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Handler() {
            if (cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_ == null)
                cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_);
            return cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_;
        }

        /// <summary>
        /// Java calls this with raw pointers; the this pointer becomes its existing wrapper, a zero
        /// message-type pointer becomes null, and the call goes through the virtual method so
        /// overrides run.
        /// </summary>
        private static void n_SendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_(IntPtr jnienv, IntPtr native__this, IntPtr native_messageType) {
            global::Com.Cognex.Dataman.Sdk.AndroidSystemConnectorMessageHandler __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.AndroidSystemConnectorMessageHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType? messageType = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType>(native_messageType, JniHandleOwnership.DoNotTransfer);
            __this.SendMessageToHandler(messageType);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java method virtually, sending zero for a null messageType.
        /// </summary>
        [Register("sendMessageToHandler", "(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;)V", "GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Handler")]
        public virtual unsafe void SendMessageToHandler(global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType? messageType)
        {
            try
            {
                var __o = stackalloc JniArgumentValue[1];
                __o[0] = new JniArgumentValue((messageType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)messageType).Handle);
                // The key "name.(signature)V" picks the Java method; a wrong signature fails at
                // the lookup, not at compile time.
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendMessageToHandler.(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;)V", this, __o);
            }
            finally
            {
                GC.KeepAlive(messageType);
            }
        }

        /// <summary>
        /// Cached callback delegate for the two-argument overload, created on first request.
        /// </summary>
        private static Delegate? cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_;
#pragma warning disable 0169

        private static Delegate GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_Handler() {
            if (cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_ == null)
                cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_SendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_);
            return cb_sendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_;
        }

        /// <summary>
        /// Same pointer-to-wrapper mapping as the one-argument callback, with obj also becoming
        /// null when its pointer is zero.
        /// </summary>
        private static void n_SendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_messageType, IntPtr native_obj) {
            global::Com.Cognex.Dataman.Sdk.AndroidSystemConnectorMessageHandler __this = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.AndroidSystemConnectorMessageHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType? messageType = global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType>(native_messageType, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
            __this.SendMessageToHandler(messageType, obj);
        }
#pragma warning restore 0169

        /// <summary>
        /// Two-argument form; both arguments may be null, and each null is sent to Java as a zero
        /// handle.
        /// </summary>
        [Register("sendMessageToHandler", "(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;Ljava/lang/Object;)V", "GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_Handler")]
        public virtual unsafe void SendMessageToHandler(global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType? messageType, global::Java.Lang.Object? obj)
        {
            try
            {
                var __o = stackalloc JniArgumentValue[2];
                __o[0] = new JniArgumentValue((messageType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)messageType).Handle);
                // obj is already a Java.Lang.Object, so its Handle is read without the cast used
                // for messageType.
                __o[1] = new JniArgumentValue((obj == null) ? IntPtr.Zero : obj.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendMessageToHandler.(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;Ljava/lang/Object;)V", this, __o);
            }
            finally
            {
                // Both arguments stay alive until the call returns, because only their raw handles
                // went to Java.
                GC.KeepAlive(messageType);
                GC.KeepAlive(obj);
            }
        }

    }
}
