/*
 * Gives .NET code a handle on a Java class that implements the package interface, so it can be
 * constructed and initialized. The public constructor creates the Java object through JNI unless a
 * peer is already attached. `Initialize` passes its three arguments as raw handles, with null sent
 * as a zero handle, and keeps their managed wrappers reachable until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Valridex.Acuantcommon.Initializer;

namespace Com.Valridex.Acuantimagepreparation.Initializer
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantimagepreparation.initializer']/class[@name='ImageProcessorInitializer']"
    [global::Android.Runtime.Register("com/valridex/acuantimagepreparation/initializer/ImageProcessorInitializer", DoNotGenerateAcw = true)]
    public sealed class ImageProcessorInitializer : global::Java.Lang.Object, global::Com.Valridex.Acuantcommon.Initializer.IValridexPackage
    {
        /// <summary>
        /// Member lookup table keyed by the Java class name; `class_ref`, `ThresholdClass` and
        /// method lookups all read the class handle from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantimagepreparation/initializer/ImageProcessorInitializer", typeof (ImageProcessorInitializer));

        /// <summary>
        /// Declared `new` to hide a base member of the same name, and returns this class's Java
        /// class handle.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a new Java object; `transfer` says who
        /// owns that reference.
        /// </summary>
        internal ImageProcessorInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantimagepreparation.initializer']/class[@name='ImageProcessorInitializer']/constructor[@name='ImageProcessorInitializer' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe ImageProcessorInitializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer is already attached, so no second Java instance is
            // created.
            if (this.Handle != IntPtr.Zero)
                return;

            // Allocates the Java object using the runtime type of `this`. `SetHandle` takes over
            // the local reference, and `FinishCreateInstance` then runs the no-argument Java
            // constructor.
            var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantimagepreparation.initializer']/class[@name='ImageProcessorInitializer']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='com.valridex.acuantcommon.model.Credential'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.valridex.acuantcommon.initializer.IValridexPackageCallback']]"
        [Register ("initialize", "(Lcom/valridex/acuantcommon/model/Credential;Landroid/content/Context;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)V", "")]
        public unsafe void Initialize (global::Com.Valridex.Acuantcommon.Model.Credential credential, global::Android.Content.Context context, global::Com.Valridex.Acuantcommon.Initializer.IValridexPackageCallback callback)
        {
            // Method name plus JNI signature, used as the key for looking up the Java `initialize`
            // method.
            const string __id = "initialize.(Lcom/valridex/acuantcommon/model/Credential;Landroid/content/Context;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((credential == null) ? IntPtr.Zero : ((global::Java.Lang.Object) credential).Handle);
                __args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // Dispatches virtually, so the Java object's own `initialize` implementation runs.
                JniPeerMembers.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the managed wrappers from being collected, and their Java references from
                // being released, while Java still uses the raw handles; `finally` ensures this
                // even if the call throws.
                global::System.GC.KeepAlive (credential);
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (callback);
            }
        }
    }
}
