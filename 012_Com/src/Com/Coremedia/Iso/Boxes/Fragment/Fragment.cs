/*
 * Wraps two Java classes, com/coremedia/iso/boxes/fragment/MovieExtendsBox and
 * MovieExtendsHeaderBox, so managed code can create them and call into them through JNI.
 * MovieExtendsBox provides only class lookup and construction. MovieExtendsHeaderBox also forwards
 * getContentSize and the fragment duration getter and setter. Each class caches its own Java class
 * reference and method IDs in static fields on first use. Java reaches managed subclass overrides
 * through the cb_ delegates and n_ methods. The accessors use non-virtual calls on ThresholdClass
 * for subclasses, so an override is not re-entered.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/MovieExtendsBox", DoNotGenerateAcw=true)]
	public partial class MovieExtendsBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {

		/// <summary>
		/// Per-class cache of the Java class reference. Hiding the base field keeps it separate
		/// from the container base class's own cache.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Looks up the Java class once and returns the stored reference on later reads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/MovieExtendsBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target for non-virtual calls when this object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MovieExtendsBox); }
		}

		/// <summary>
		/// The runtime uses this when an existing Java reference must be turned into a managed
		/// MovieExtendsBox.
		/// </summary>
		protected MovieExtendsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsBox']/constructor[@name='MovieExtendsBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MovieExtendsBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the runtime has already attached a Java object, which happens
			// when Java constructed the instance first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass needs its own Java type created, so the subclass's type and the "()V"
				// signature are used instead of id_ctor.
				if (GetType () != typeof (MovieExtendsBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Caches the constructor ID on the first direct construction. The Java object is
				// then allocated, its handle stored, and its constructor run.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/MovieExtendsHeaderBox", DoNotGenerateAcw=true)]
	public partial class MovieExtendsHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Same per-class class-reference cache, here for the header box class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/MovieExtendsHeaderBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MovieExtendsHeaderBox); }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java header box; the transfer value decides
		/// who releases the reference.
		/// </summary>
		protected MovieExtendsHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/constructor[@name='MovieExtendsHeaderBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MovieExtendsHeaderBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Example: new MyHeader() for a managed subclass MyHeader takes this branch and
				// creates a MyHeader Java instance, not a plain MovieExtendsHeaderBox.
				if (GetType () != typeof (MovieExtendsHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that lets Java reach a managed ContentSize override, created once on first
		/// request.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the reference and returns its
		/// ContentSize as a long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Forwards to getContentSize, calling it virtually for this exact type and non-virtually
		/// on ThresholdClass for subclasses.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			} finally {
			}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getFragmentDuration on a managed subclass, created on first
		/// request.
		/// </summary>
		static Delegate cb_getFragmentDuration;
#pragma warning disable 0169
		static Delegate GetGetFragmentDurationHandler ()
		{
			if (cb_getFragmentDuration == null)
				cb_getFragmentDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentDuration);
			return cb_getFragmentDuration;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the reference and returns its
		/// FragmentDuration.
		/// </summary>
		static long n_GetFragmentDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FragmentDuration;
		}
#pragma warning restore 0169

		static Delegate cb_setFragmentDuration_J;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setter delegate on the first request and reuses it afterwards.
		/// </summary>
		static Delegate GetSetFragmentDuration_JHandler ()
		{
			if (cb_setFragmentDuration_J == null)
				cb_setFragmentDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFragmentDuration_J);
			return cb_setFragmentDuration_J;
		}

		/// <summary>
		/// Passes the Java long to the managed setter.
		/// </summary>
		static void n_SetFragmentDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FragmentDuration = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the getter and setter, each set the first time its accessor runs on this
		/// exact type.
		/// </summary>
		static IntPtr id_getFragmentDuration;
		static IntPtr id_setFragmentDuration_J;
		/// <summary>
		/// Value of the movie extends header read as a long, matching the ()J signature.
		/// </summary>
		public virtual unsafe long FragmentDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='getFragmentDuration' and count(parameter)=0]"
			[Register ("getFragmentDuration", "()J", "GetGetFragmentDurationHandler")]
			get {
				if (id_getFragmentDuration == IntPtr.Zero)
					id_getFragmentDuration = JNIEnv.GetMethodID (class_ref, "getFragmentDuration", "()J");
			try {
				// For a subclass, the method ID is looked up on ThresholdClass at each call, so
				// only the exact-type branch benefits from the cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getFragmentDuration);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentDuration", "()J"));
			} finally {
			}
			}
			// The long is passed through a JValue; no JNI reference is created, so the finally
			// block has nothing to release.
			[Register ("setFragmentDuration", "(J)V", "GetSetFragmentDuration_JHandler")]
			set {
				if (id_setFragmentDuration_J == IntPtr.Zero)
					id_setFragmentDuration_J = JNIEnv.GetMethodID (class_ref, "setFragmentDuration", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFragmentDuration_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFragmentDuration", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to _parseDetails with a ByteBuffer, created on first request.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the Java ByteBuffer without taking ownership and passes it to the peer's
		/// _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Delegate for Java calls to getContent with a ByteBuffer, created on first request.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the ByteBuffer reference, which stays owned by the Java caller, and passes it to
		/// the peer's GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

	}
}
