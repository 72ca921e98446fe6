/*
 * Wraps a Java container box and exposes its track fragment header box as a .NET property that
 * forwards through JNI. The Java class and method IDs are cached in static fields on first use.
 * The getter chooses a virtual call for exact instances and a non-virtual call for managed
 * subclasses. n_GetTrackFragmentHeaderBox lets Java calls on a managed subclass reach an
 * overriding getter.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']"
    [global::Android.Runtime.RegisterAttribute("com/coremedia/iso/boxes/fragment/TrackFragmentBox", DoNotGenerateAcw = true)]
    public class TrackFragmentBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox
    {

        /// <summary>
        /// Holds this class's own cached Java class reference, hiding the base's field; class_ref
        /// sets it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        static IntPtr id_ctor;

        protected TrackFragmentBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']/constructor[@name='TrackFragmentBox' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public TrackFragmentBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, such as when Java created the
            // instance first.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                // Subclasses get a Java instance of their own Java type, so the cached constructor
                // ID is used only for exact TrackFragmentBox instances.
                if (GetType() != typeof(TrackFragmentBox))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // TransferLocalRef hands the newly created local reference to SetHandle, which
                // takes ownership of it for this wrapper.
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/coremedia/iso/boxes/fragment/TrackFragmentBox", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(TrackFragmentBox); }
        }

        static Delegate cb_getTrackFragmentHeaderBox;
#pragma warning disable 0169
        static Delegate GetGetTrackFragmentHeaderBoxHandler()
        {
            if (cb_getTrackFragmentHeaderBox == null)
                cb_getTrackFragmentHeaderBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrackFragmentHeaderBox);
            return cb_getTrackFragmentHeaderBox;
        }

        /// <summary>
        /// Callback from Java into managed code: ToLocalJniHandle converts the returned managed box
        /// into a new local reference, which Java receives as the method result.
        /// </summary>
        static IntPtr n_GetTrackFragmentHeaderBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.TrackFragmentHeaderBox);
        }
#pragma warning restore 0169

        static IntPtr id_getTrackFragmentHeaderBox;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']/property[@name='TrackFragmentHeaderBox']"
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox TrackFragmentHeaderBox
        {
            [Register("getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;", "GetGetTrackFragmentHeaderBoxHandler")]
            get
            {
                if (id_getTrackFragmentHeaderBox == IntPtr.Zero)
                    id_getTrackFragmentHeaderBox = JNIEnv.GetMethodID(class_ref, "getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;");
                try
                {
                    // CallObjectMethod returns a local reference that GetObject takes over with
                    // TransferLocalRef, returning the existing managed wrapper or a new one. The
                    // subclass branch calls this class's Java method non-virtually so that it does
                    // not re-enter a managed override.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox>(JNIEnv.CallObjectMethod(Handle, id_getTrackFragmentHeaderBox), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
    }
}
