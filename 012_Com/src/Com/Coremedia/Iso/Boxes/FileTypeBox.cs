/*
 * Wraps the Java class com/coremedia/iso/boxes/FileTypeBox so managed code can create it and read
 * or write its properties through JNI. Calls also run the other way, from Java into managed
 * overrides when a managed subclass exists. Each member caches its class reference or method ID in
 * a static field on first use, and later calls reuse it. Each accessor compares the runtime type
 * with ThresholdType. It makes a virtual Java call for this exact type and a non-virtual call on
 * ThresholdClass for a subclass. For calls from Java, the cb_ delegates and n_ methods turn JNI
 * arguments into managed values and call the matching member on the managed peer.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/FileTypeBox", DoNotGenerateAcw=true)]
	public partial class FileTypeBox : global::Com.Googlecode.Mp4parser.AbstractBox {

		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it. The new modifier hides the
		/// base field, so this type caches its own Java class rather than the parent's.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class on first use and returns the stored reference afterwards,
		/// because FindClass writes its result through the ref argument.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/FileTypeBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used as the target of non-virtual calls when the managed object is a
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). Equal means a plain instance, so a virtual
		/// Java call is fine. Different means a managed subclass, whose Java side would route a
		/// virtual call back into the managed override and recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FileTypeBox); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object. The transfer value says whether
		/// the wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected FileTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the no-argument Java constructor, set on the first direct
		/// construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/constructor[@name='FileTypeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public FileTypeBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and the runtime
			// is attaching this managed peer, so no second Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type. Creation therefore goes by the managed type and the "()V"
				// signature instead of class_ref and id_ctor.
				if (GetType () != typeof (FileTypeBox)) {
					// TransferLocalRef lets SetHandle take ownership of the local reference
					// returned by StartCreateInstance, so no separate DeleteLocalRef is needed.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Because allocation and the constructor call are split, the handle is stored
					// before the Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looks up the constructor ID once and reuses it for every later instance of this
				// type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_JLjava_util_List_;

		/// <summary>
		/// Lazily created delegate that serves as the native implementation of getCompatibleBrands
		/// for managed subclasses. The Register attribute on the getter names
		/// GetGetCompatibleBrandsHandler as its source.
		/// </summary>
		static Delegate cb_getCompatibleBrands;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate from n_GetCompatibleBrands on the first request and returns that
		/// same instance afterwards.
		/// </summary>
		static Delegate GetGetCompatibleBrandsHandler ()
		{
			if (cb_getCompatibleBrands == null)
				cb_getCompatibleBrands = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompatibleBrands);
			return cb_getCompatibleBrands;
		}

		/// <summary>
		/// Called from Java. It finds the managed peer for native__this without taking ownership of
		/// the reference, reads CompatibleBrands, and hands Java a new local reference to a Java
		/// list built from the result.
		/// </summary>
		static IntPtr n_GetCompatibleBrands (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.CompatibleBrands);
		}
#pragma warning restore 0169

		static Delegate cb_setCompatibleBrands_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCompatibleBrands_Ljava_util_List_Handler ()
		{
			if (cb_setCompatibleBrands_Ljava_util_List_ == null)
				cb_setCompatibleBrands_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCompatibleBrands_Ljava_util_List_);
			return cb_setCompatibleBrands_Ljava_util_List_;
		}

		/// <summary>
		/// Reverse path for setCompatibleBrands. The incoming list reference stays with the Java
		/// caller, hence DoNotTransfer, and its managed view is assigned to the peer's property.
		/// </summary>
		static void n_SetCompatibleBrands_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CompatibleBrands = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCompatibleBrands;
		static IntPtr id_setCompatibleBrands_Ljava_util_List_;
		/// <summary>
		/// The getter and setter forward to getCompatibleBrands and setCompatibleBrands on the Java
		/// object, using the method IDs cached in the two fields above.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string> CompatibleBrands {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getCompatibleBrands' and count(parameter)=0]"
			[Register ("getCompatibleBrands", "()Ljava/util/List;", "GetGetCompatibleBrandsHandler")]
			get {
				if (id_getCompatibleBrands == IntPtr.Zero)
					id_getCompatibleBrands = JNIEnv.GetMethodID (class_ref, "getCompatibleBrands", "()Ljava/util/List;");
			try {
				// Example: for a subclass MyBox, GetType() is MyBox and ThresholdType is
				// FileTypeBox. The else branch then calls the FileTypeBox implementation
				// non-virtually, so the override is not re-entered. That branch looks up its
				// method ID on every call rather than caching it.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCompatibleBrands), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompatibleBrands", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			[Register ("setCompatibleBrands", "(Ljava/util/List;)V", "GetSetCompatibleBrands_Ljava_util_List_Handler")]
			set {
				if (id_setCompatibleBrands_Ljava_util_List_ == IntPtr.Zero)
					id_setCompatibleBrands_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setCompatibleBrands", "(Ljava/util/List;)V");
				// Converts the managed list to a Java list held by a local reference, which has to
				// be released after the call.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCompatibleBrands_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCompatibleBrands", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					// Runs in finally so the local list reference is freed even when the Java call
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same lazily created delegate pattern, here serving Java calls to getContentSize.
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
		/// Returns the managed ContentSize straight to Java; a long needs no reference conversion.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Overrides the base property by calling getContentSize on the Java object, with the same
		/// virtual or non-virtual choice as the other accessors.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getContentSize' and count(parameter)=0]"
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
		/// Delegate for Java calls to getMajorBrand on a managed subclass, created on first
		/// request.
		/// </summary>
		static Delegate cb_getMajorBrand;
#pragma warning disable 0169
		static Delegate GetGetMajorBrandHandler ()
		{
			if (cb_getMajorBrand == null)
				cb_getMajorBrand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMajorBrand);
			return cb_getMajorBrand;
		}

		static IntPtr n_GetMajorBrand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed value and passes that reference back to
			// the Java caller.
			return JNIEnv.NewString (__this.MajorBrand);
		}
#pragma warning restore 0169

		static Delegate cb_setMajorBrand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMajorBrand_Ljava_lang_String_Handler ()
		{
			if (cb_setMajorBrand_Ljava_lang_String_ == null)
				cb_setMajorBrand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMajorBrand_Ljava_lang_String_);
			return cb_setMajorBrand_Ljava_lang_String_;
		}

		static void n_SetMajorBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the
			// reference, which stays with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MajorBrand = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMajorBrand;
		static IntPtr id_setMajorBrand_Ljava_lang_String_;
		/// <summary>
		/// Strings cross the boundary by copy. The getter turns the returned local reference into a
		/// managed string and frees it through TransferLocalRef; the setter builds a Java string
		/// first.
		/// </summary>
		public virtual unsafe string MajorBrand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getMajorBrand' and count(parameter)=0]"
			[Register ("getMajorBrand", "()Ljava/lang/String;", "GetGetMajorBrandHandler")]
			get {
				if (id_getMajorBrand == IntPtr.Zero)
					id_getMajorBrand = JNIEnv.GetMethodID (class_ref, "getMajorBrand", "()Ljava/lang/String;");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMajorBrand), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorBrand", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			[Register ("setMajorBrand", "(Ljava/lang/String;)V", "GetSetMajorBrand_Ljava_lang_String_Handler")]
			set {
				if (id_setMajorBrand_Ljava_lang_String_ == IntPtr.Zero)
					id_setMajorBrand_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMajorBrand", "(Ljava/lang/String;)V");
				// The new Java string is a local reference, owned here until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMajorBrand_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMajorBrand", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// Frees the Java string created for value once the call has returned or
					// thrown.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getMinorVersion, created once on first request.
		/// </summary>
		static Delegate cb_getMinorVersion;
#pragma warning disable 0169
		static Delegate GetGetMinorVersionHandler ()
		{
			if (cb_getMinorVersion == null)
				cb_getMinorVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMinorVersion);
			return cb_getMinorVersion;
		}

		/// <summary>
		/// Finds the managed peer and returns its MinorVersion unchanged as a Java long.
		/// </summary>
		static long n_GetMinorVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinorVersion;
		}
#pragma warning restore 0169

		static Delegate cb_setMinorVersion_J;
#pragma warning disable 0169
		static Delegate GetSetMinorVersion_JHandler ()
		{
			if (cb_setMinorVersion_J == null)
				cb_setMinorVersion_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMinorVersion_J);
			return cb_setMinorVersion_J;
		}

		static void n_SetMinorVersion_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinorVersion = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMinorVersion;
		static IntPtr id_setMinorVersion_J;
		/// <summary>
		/// Forwards to getMinorVersion and setMinorVersion. The value is a plain long, so no
		/// references are created and the finally blocks have nothing to release.
		/// </summary>
		public virtual unsafe long MinorVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getMinorVersion' and count(parameter)=0]"
			[Register ("getMinorVersion", "()J", "GetGetMinorVersionHandler")]
			get {
				if (id_getMinorVersion == IntPtr.Zero)
					id_getMinorVersion = JNIEnv.GetMethodID (class_ref, "getMinorVersion", "()J");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getMinorVersion);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinorVersion", "()J"));
			} finally {
			}
			}
			[Register ("setMinorVersion", "(J)V", "GetSetMinorVersion_JHandler")]
			set {
				if (id_setMinorVersion_J == IntPtr.Zero)
					id_setMinorVersion_J = JNIEnv.GetMethodID (class_ref, "setMinorVersion", "(J)V");
				// The long goes into a JValue directly; unlike the string and list setters, there
				// is no local reference to delete afterwards.
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMinorVersion_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinorVersion", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to _parseDetails with a ByteBuffer argument, created once on
		/// first request.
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
		/// Wraps the incoming ByteBuffer reference without taking ownership and passes it to the
		/// peer's managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Delegate for Java calls to getContent with a ByteBuffer argument, created once on first
		/// request.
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
		/// Wraps the ByteBuffer reference, which stays owned by the Java caller, and calls the
		/// peer's managed GetContent with it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

	}
}
