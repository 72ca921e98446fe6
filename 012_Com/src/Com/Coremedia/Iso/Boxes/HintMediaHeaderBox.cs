/*
 * Lets .NET code create and read a Java HintMediaHeaderBox object through JNI. The constructor
 * creates the Java peer. Each getter resolves a Java method ID once, caches it in a static field,
 * then calls the Java method on Handle. Each Get...Handler and n_... pair works the other way:
 * when Java invokes a registered method on an object backed by a managed subclass, the callback
 * finds the managed instance and returns its property or passes the buffer on. All cached class
 * handles, method IDs and delegates are static and filled lazily, so only the first use of each
 * member pays the lookup cost.
 */
using Android.Runtime;
using Java.Interop;
using System;

using Com.Coremedia.Iso.Boxes;



namespace Com.Coremedia.Iso.Boxes
{
	// The IJavaObject interface wraps a generic Java object reference and provides
	// methods to change ownership. This reference may be to an instance of a Java
	// class binding, a generated Android callable wrapper, or manually generated
	// callable wrapper (see Android Interface Descriptor Language, Generated Callable
	// Wrappers, and Manual Callable Wrappers in the Xamarin.Android Developer
	// Guide).
	//
	// Objects are generally exposed to managed code through a generated strongly-
	// typed binding class that also provides constructors for creation of each
	// instance, and exposes constants and other functionality of Java class and
	// instance fields.
	//
	// Because metadata does not provide complete declarative descriptions of each
	// Java class, the generator is not able to generate all functionality required
	// for each class. These generated types are declared partial so that developers
	// can use alternate means to customize a given generated type for their needs.
	//
	// For more information on Java bindings, see the Xamarin.Android Java Binding
	// guide at http://docs.xamarin.com/Android/Guides/Java_Integration.
	[global::Android.Runtime.RegisterAttribute("com/coremedia/iso/boxes/HintMediaHeaderBox", DoNotGenerateAcw=true)]
	public partial class HintMediaHeaderBox : global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox {
		/// <summary>
		/// Filled by FindClass in class_ref on first access and reused afterwards, so the Java
		/// class is resolved once per process; new hides the base class's field of the same name,
		/// so this binding keeps its own class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
#pragma warning disable 0169
		/// <summary>
		/// Zero or null here means not yet looked up. The cb_ fields hold the delegates built by
		/// the Get...Handler methods, and the id_ fields hold the JNI method IDs of the matching
		/// Java methods.
		/// </summary>
		static IntPtr id_ctor;
		static Delegate cb_getAvgBitrate;
		static IntPtr id_getAvgBitrate;
		static Delegate cb_getAvgPduSize;
		static IntPtr id_getAvgPduSize;
		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		static Delegate cb_getMaxBitrate;
		static IntPtr id_getMaxBitrate;
		static Delegate cb_getMaxPduSize;
		static IntPtr id_getMaxPduSize;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected HintMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passes a zero handle to the base so that no Java object is bound yet; the body below
		/// then creates one through the no-argument Java constructor.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public HintMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set by the time this body runs, the Java peer exists and no
			// second object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the instance is created from the subclass's own type, so
				// the Java object is the subclass's Java counterpart, whose overrides lead back to
				// managed code. The method ID path below would create a plain HintMediaHeaderBox
				// instead.
				if (GetType () != typeof (HintMediaHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is kept in a static field, so the lookup happens once for all
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object, and TransferLocalRef hands its local
				// reference to SetHandle, which owns it from then on. FinishCreateInstance then
				// runs the Java constructor on that object.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Every access goes through FindClass with the cached handle, so only the first call
		/// actually searches for the class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/HintMediaHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters compare the runtime type with ThresholdType to decide whether to call Java
		/// virtually or nonvirtually against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HintMediaHeaderBox); }
		}

		/// <summary>
		/// Named in the Register attribute on AvgBitrate, so the runtime can fetch a delegate to
		/// n_GetAvgBitrate when it registers native methods for a Java subclass. The delegate is
		/// built once and kept in cb_getAvgBitrate, and the other handler methods follow the same
		/// pattern.
		/// </summary>
		static Delegate GetGetAvgBitrateHandler ()
		{
			if (cb_getAvgBitrate == null)
				cb_getAvgBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAvgBitrate);
			return cb_getAvgBitrate;
		}

		/// <summary>
		/// Runs when Java calls getAvgBitrate on an object with a managed peer. The this handle is
		/// mapped back to the managed object without taking ownership of the caller's reference,
		/// and the managed property, possibly a subclass override, supplies the result.
		/// </summary>
		static long n_GetAvgBitrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgBitrate;
		}

		public virtual unsafe long AvgBitrate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='HintMediaHeaderBox']/method[@name='getAvgBitrate' and count(parameter)=0]"
			[Register ("getAvgBitrate", "()J", "GetGetAvgBitrateHandler")]
			get {
				if (id_getAvgBitrate == IntPtr.Zero)
					id_getAvgBitrate = JNIEnv.GetMethodID (class_ref, "getAvgBitrate", "()J");
				try {

					// A virtual call is used on an exact HintMediaHeaderBox. For a managed
					// subclass the call is made nonvirtually against ThresholdClass, because a
					// virtual call would reach the subclass's Java override, which calls back into
					// managed code and could recurse. In that branch the method ID is looked up on
					// each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAvgBitrate);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvgBitrate", "()J"));
				} finally {
				}
			}
		}

		static Delegate GetGetAvgPduSizeHandler ()
		{
			if (cb_getAvgPduSize == null)
				cb_getAvgPduSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAvgPduSize);
			return cb_getAvgPduSize;
		}

		static int n_GetAvgPduSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgPduSize;
		}

		public virtual unsafe int AvgPduSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='HintMediaHeaderBox']/method[@name='getAvgPduSize' and count(parameter)=0]"
			[Register ("getAvgPduSize", "()I", "GetGetAvgPduSizeHandler")]
			get {
				if (id_getAvgPduSize == IntPtr.Zero)
					id_getAvgPduSize = JNIEnv.GetMethodID (class_ref, "getAvgPduSize", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAvgPduSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvgPduSize", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls to getContentSize arrive here and read ContentSize, which for a plain
		/// instance goes back to Java through overrideinvokeContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		/// <summary>
		/// Holds the JNI body of the ContentSize getter, with the same virtual or nonvirtual choice
		/// and the same lazy method ID caching as the public getters.
		/// </summary>
		unsafe long overrideinvokeContentSize ()
		{
			if (id_getContentSize == IntPtr.Zero)
				id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			} finally {
			}
		}

		/// <summary>
		/// Overrides the base member so that its value comes from the Java getContentSize method of
		/// this class.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='HintMediaHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get { return overrideinvokeContentSize (); }
		}

		static Delegate GetGetMaxBitrateHandler ()
		{
			if (cb_getMaxBitrate == null)
				cb_getMaxBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxBitrate);
			return cb_getMaxBitrate;
		}

		static long n_GetMaxBitrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBitrate;
		}

		public virtual unsafe long MaxBitrate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='HintMediaHeaderBox']/method[@name='getMaxBitrate' and count(parameter)=0]"
			[Register ("getMaxBitrate", "()J", "GetGetMaxBitrateHandler")]
			get {
				if (id_getMaxBitrate == IntPtr.Zero)
					id_getMaxBitrate = JNIEnv.GetMethodID (class_ref, "getMaxBitrate", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMaxBitrate);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxBitrate", "()J"));
				} finally {
				}
			}
		}

		static Delegate GetGetMaxPduSizeHandler ()
		{
			if (cb_getMaxPduSize == null)
				cb_getMaxPduSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxPduSize);
			return cb_getMaxPduSize;
		}

		static int n_GetMaxPduSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxPduSize;
		}

		public virtual unsafe int MaxPduSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='HintMediaHeaderBox']/method[@name='getMaxPduSize' and count(parameter)=0]"
			[Register ("getMaxPduSize", "()I", "GetGetMaxPduSizeHandler")]
			get {
				if (id_getMaxPduSize == IntPtr.Zero)
					id_getMaxPduSize = JNIEnv.GetMethodID (class_ref, "getMaxPduSize", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMaxPduSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxPduSize", "()I"));
				} finally {
				}
			}
		}

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java passes the buffer as a raw handle. It is wrapped as a ByteBuffer without taking
		/// ownership and handed to _parseDetails on the managed object.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Same shape as the parse callback: the buffer handle is wrapped without ownership and
		/// passed to GetContent on the managed instance.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

	}
}
