/*
 * Exposes a Java class to C# through JNI: two static methods and one static field are reached by
 * name-and-signature lookups in the shared `_members` table. The nested abstract `Task` wraps a
 * Java class that implements Runnable. A caller constructs a `Task`, which creates its Java object
 * from an id, a delay and a serial string, then passes it to `Execute`; `CancelAll` takes an id
 * and a boolean. When Java calls execute or run on an object made for a managed subclass, the
 * cached handler delegates route the call to the C# override. `TaskInvoker` gives the abstract
 * `Task` a concrete type whose `Execute` calls the Java method, so a Java instance can be wrapped
 * without a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent;
using Java.Lang;

namespace Life.Sellelio.Videotrimmer.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor']"
    [global::Android.Runtime.Register("life/sellelio/videotrimmer/utils/BackgroundExecutor", DoNotGenerateAcw = true)]
    public sealed class BackgroundExecutor : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class object, looked up once through `_members` and shared by every
        /// use of this wrapper type.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Instance calls on this object resolve through this table, so lookups use this Java class
        /// rather than the base `Java.Lang.Object` one.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with `ThresholdType`, tells the runtime which Java class and managed type this
        /// wrapper is bound to, for comparison with an instance's actual runtime type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; `transfer` says whether this wrapper takes ownership
        /// of the handle or leaves it with the caller.
        /// </summary>
        internal BackgroundExecutor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor']/method[@name='cancelAll' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
        [global::Android.Runtime.Register("cancelAll", "(Ljava/lang/String;Z)V", "")]
        public static unsafe void CancelAll(string id, bool mayInterruptIfRunning)
        {
            // `NewString` creates a JNI local reference that must be released; the finally block
            // frees it even when the Java call throws.
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                // Argument order must match the descriptor `(Ljava/lang/String;Z)V`: slot 0 is the
                // String, slot 1 the boolean, and the return is void.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_id);
                __args[1] = new JniArgumentValue(mayInterruptIfRunning);
                // The key is the Java method name, a dot, then its exact JNI descriptor; any
                // mismatch makes the method lookup fail at call time.
                _members.StaticMethods.InvokeVoidMethod("cancelAll.(Ljava/lang/String;Z)V", __args);
            }
            finally
            {
                // Local references are limited per JNI frame, so each string made for a call is
                // deleted as soon as the call returns.
                JNIEnv.DeleteLocalRef(native_id);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='life.sellelio.videotrimmer.utils.BackgroundExecutor.Task']]"
        [global::Android.Runtime.Register("execute", "(Llife/sellelio/videotrimmer/utils/BackgroundExecutor$Task;)V", "")]
        public static unsafe void Execute(global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task task)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null task is passed as a null Java reference rather than failing on `task.Handle`.
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : task.Handle);
            _members.StaticMethods.InvokeVoidMethod("execute.(Llife/sellelio/videotrimmer/utils/BackgroundExecutor$Task;)V", __args);
            // Keeps the managed wrapper reachable until the Java call returns, so a collection
            // cannot run its finalizer and drop the handle while Java is using it.
            GC.KeepAlive(task);
        }
        /// <summary>
        /// One lookup cache per bound Java class; method and field ids found by name are stored
        /// here and reused by every later call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("life/sellelio/videotrimmer/utils/BackgroundExecutor", typeof(BackgroundExecutor));

        // Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor.Task']"
        [global::Android.Runtime.Register("life/sellelio/videotrimmer/utils/BackgroundExecutor$Task", DoNotGenerateAcw = true)]
        public abstract class Task : global::Java.Lang.Object, global::Java.Lang.IRunnable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor.Task']/method[@name='execute' and count(parameter)=0]"
            [global::Android.Runtime.Register("execute", "()V", "GetExecuteHandler")]
            public abstract void Execute();

            /// <summary>
            /// The `$` in the name is how JNI spells the nested class `BackgroundExecutor.Task`;
            /// this table is separate from the outer class's one.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("life/sellelio/videotrimmer/utils/BackgroundExecutor$Task", typeof(Task));

            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used when wrapping a Java object that already exists, for example by `TaskInvoker`.
            /// </summary>
            protected Task(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor.Task']/constructor[@name='BackgroundExecutor.Task' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;JLjava/lang/String;)V", "")]
            public unsafe Task(string id, long delay, string serial) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle here means the Java object already exists and this managed
                // peer is being attached to it, so a second Java object must not be created.
                if (Handle != IntPtr.Zero)
                    return;
                IntPtr native_id = JNIEnv.NewString(id);
                IntPtr native_serial = JNIEnv.NewString(serial);
                try
                {
                    // Slots follow the descriptor `(Ljava/lang/String;JLjava/lang/String;)V`: id,
                    // the delay as a Java long, then serial.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                    __args[0] = new JniArgumentValue(native_id);
                    __args[1] = new JniArgumentValue(delay);
                    __args[2] = new JniArgumentValue(native_serial);
                    // Passing `this.GetType()` lets the runtime tell an exact `Task` wrapper from
                    // a managed subclass and pick the matching Java class for the new object.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;JLjava/lang/String;)V", this.GetType(), __args);
                    // The handle is bound before `FinishCreateInstance` runs the Java constructor,
                    // so any callback into managed code during construction finds this instance.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;JLjava/lang/String;)V", this, __args);
                }
                finally
                {
                    // Both strings are released whether or not construction succeeded.
                    JNIEnv.DeleteLocalRef(native_id);
                    JNIEnv.DeleteLocalRef(native_serial);
                }
            }

            /// <summary>
            /// Created on first request and then cached; keeping the delegate in a static field
            /// keeps it referenced for as long as Java may call it.
            /// </summary>
            static Delegate cb_execute;
            /// <summary>
            /// Named in the `Register` attribute on `Execute`; the runtime asks for it when
            /// registering native methods for a managed subclass.
            /// </summary>
            static Delegate GetExecuteHandler ()
            {
                if (cb_execute == null)
                    cb_execute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Execute);
                return cb_execute;
            }

            static void n_Execute (IntPtr jnienv, IntPtr native__this)
            {
                // Finds the managed peer for the Java `this`; `DoNotTransfer` leaves the reference
                // owned by the JNI call frame.
                global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // `Execute` is abstract, so this always lands in the concrete type's override.
                __this.Execute ();
            }

            static Delegate cb_run;
            static Delegate GetRunHandler ()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
                return cb_run;
            }

            static void n_Run (IntPtr jnienv, IntPtr native__this)
            {
                // Same lookup as `n_Execute`, but it dispatches to `Run`, which a subclass may
                // override.
                global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Run ();
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor.Task']/method[@name='run' and count(parameter)=0]"
            [global::Android.Runtime.Register("run", "()V", "GetRunHandler")]
            public virtual unsafe void Run()
            {
                // Calls Java `run` through virtual dispatch; a managed subclass that overrides
                // `Run` replaces this body, and Java calls reach the override through `n_Run`.
                _members.InstanceMethods.InvokeVirtualVoidMethod("run.()V", this, null);
            }

        }

        // Metadata.xml XPath field reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor']/field[@name='DEFAULT_EXECUTOR']"
        [global::Android.Runtime.Register("DEFAULT_EXECUTOR")]
        public static global::Java.Util.Concurrent.IExecutor DefaultExecutor
        {
            get
            {
                // Reads the Java static field on every access and wraps the returned local
                // reference; `TransferLocalRef` makes the wrapper own and free it.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor>(_members.StaticFields.GetObjectValue("DEFAULT_EXECUTOR.Ljava/util/concurrent/Executor;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Shares the Java class name with `Task` but, unlike `Task`, is concrete, so a Java Task
        /// can be wrapped without a C# subclass.
        /// </summary>
        [global::Android.Runtime.Register("life/sellelio/videotrimmer/utils/BackgroundExecutor$Task", DoNotGenerateAcw = true)]
        internal class TaskInvoker : global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.Task
        {
            public TaskInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

            /// <summary>
            /// Keyed to the `TaskInvoker` managed type so that `ThresholdType` reports the invoker,
            /// not the abstract base.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("life/sellelio/videotrimmer/utils/BackgroundExecutor$Task", typeof(global::Life.Sellelio.Videotrimmer.Utils.BackgroundExecutor.TaskInvoker));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='BackgroundExecutor.Task']/method[@name='execute' and count(parameter)=0]"
            [global::Android.Runtime.Register("execute", "()V", "GetExecuteHandler")]
            public override unsafe void Execute()
            {
                // Calls the Java execute method on the wrapped object; there is no managed body to
                // fall back on.
                _members.InstanceMethods.InvokeAbstractVoidMethod("execute.()V", this, null);
            }

        }
    }
}
