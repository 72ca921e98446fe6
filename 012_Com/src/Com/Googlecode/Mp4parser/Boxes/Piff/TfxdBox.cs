/*
 * Lets managed code drive a Java box object through JNI. The constructors attach or create the
 * Java peer, and each property getter calls the matching Java method for its long result. The
 * class reference and each method ID are looked up on first use and cached in static fields that
 * all instances share. Calls also run the other way: when a managed subclass overrides a member,
 * Java invokes the static n_ callbacks. The Get...Handler methods build those callbacks' delegates
 * once, and each callback finds the managed peer and reads the overridden member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
    /// <java-name>
    /// com/googlecode/mp4parser/boxes/piff/TfxdBox
    /// </java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/piff/TfxdBox", DoNotGenerateAcw=true)]
    public partial class TfxdBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cache for the Java class reference; FindClass fills it through the ref argument on the
		/// first lookup, so later reads of class_ref reuse it instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <java-name>
		/// com/googlecode/mp4parser/boxes/piff/TfxdBox
		/// </java-name>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/piff/TfxdBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the class this binding stands for; comparing
		/// GetType() with ThresholdType is how each getter tells an exact instance from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TfxdBox); }
		}

		/// <summary>
		/// Wraps an existing Java object by its handle, with transfer saying whether this wrapper
		/// takes over that JNI reference.
		/// </summary>
		protected TfxdBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/constructor[@name='TfxdBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TfxdBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the base constructor attached an existing peer, so
			// returning here avoids creating a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass needs a Java object of its own registered Java type so that
				// Java-side calls reach its overrides, so it is created from GetType() and the
				// cached constructor ID is not used.
				if (GetType () != typeof (TfxdBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once; StartCreateInstance allocates the object,
				// TransferLocalRef lets the wrapper adopt its local reference, and
				// FinishCreateInstance then runs the no-argument Java constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
		/// <summary>
		/// Named in the Register attribute on ContentSize; the runtime asks for it when binding a
		/// managed override so Java can reach n_GetContentSize, and the delegate is built once and
		/// kept in cb_getContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// The JNI this pointer is only borrowed for the call, hence DoNotTransfer; reading
			// ContentSize on the managed peer runs any managed override.
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// An exact instance uses a virtual call so normal Java dispatch applies; a
					// subclass gets a non-virtual call to this class's method, because a virtual
					// one would come back through n_GetContentSize into the override and loop when
					// that override calls base. This branch looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getFragmentAbsoluteDuration;
		static Delegate GetGetFragmentAbsoluteDurationHandler ()
		{
			if (cb_getFragmentAbsoluteDuration == null)
				cb_getFragmentAbsoluteDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentAbsoluteDuration);
			return cb_getFragmentAbsoluteDuration;
		}

		static long n_GetFragmentAbsoluteDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FragmentAbsoluteDuration;
		}

		static IntPtr id_getFragmentAbsoluteDuration;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getFragmentAbsoluteDuration' and count(parameter)=0]"
		public virtual unsafe long FragmentAbsoluteDuration {
			[Register ("getFragmentAbsoluteDuration", "()J", "GetGetFragmentAbsoluteDurationHandler")]
			get {
				if (id_getFragmentAbsoluteDuration == IntPtr.Zero)
					id_getFragmentAbsoluteDuration = JNIEnv.GetMethodID (class_ref, "getFragmentAbsoluteDuration", "()J");
				try {

					// Same dispatch rule as ContentSize: the cached virtual call for an exact
					// instance, the non-virtual call for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getFragmentAbsoluteDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentAbsoluteDuration", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getFragmentAbsoluteTime;
		static Delegate GetGetFragmentAbsoluteTimeHandler ()
		{
			if (cb_getFragmentAbsoluteTime == null)
				cb_getFragmentAbsoluteTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentAbsoluteTime);
			return cb_getFragmentAbsoluteTime;
		}

		static long n_GetFragmentAbsoluteTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FragmentAbsoluteTime;
		}

		static IntPtr id_getFragmentAbsoluteTime;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfxdBox']/method[@name='getFragmentAbsoluteTime' and count(parameter)=0]"
		public virtual unsafe long FragmentAbsoluteTime {
			[Register ("getFragmentAbsoluteTime", "()J", "GetGetFragmentAbsoluteTimeHandler")]
			get {
				if (id_getFragmentAbsoluteTime == IntPtr.Zero)
					id_getFragmentAbsoluteTime = JNIEnv.GetMethodID (class_ref, "getFragmentAbsoluteTime", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getFragmentAbsoluteTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentAbsoluteTime", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides _parseDetails; the box and the
		/// ByteBuffer are both borrowed references, so neither wrapper takes ownership before the
		/// call is forwarded.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Built like the _parseDetails callback: the ByteBuffer handle is wrapped without
		/// ownership and handed to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfxdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
