/*
 * Binds a Java box class to C# through JNI, exposing its major brand, minor version and
 * compatible-brand list as properties and its content size as a protected property. Each accessor
 * looks up a Java method ID once, caches it in a static field and calls into Java on the object's
 * Handle. The static n_ methods run the other way: Java calls them, and they find the managed peer
 * and forward to the matching C# property or method. The Get...Handler methods build and cache the
 * delegates for those callbacks. All lookups depend on class_ref, which resolves the Java class
 * through the shared java_class_handle cache.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/SegmentTypeBox", DoNotGenerateAcw=true)]
	public partial class SegmentTypeBox : global::Com.Googlecode.Mp4parser.AbstractBox
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument in class_ref, so the class lookup is
		/// done once and later calls reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java reference rather than creating a new Java object; transfer says
		/// whether this wrapper takes over that reference.
		/// </summary>
		protected SegmentTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the no-argument Java constructor, used only when the exact runtime
		/// type is SegmentTypeBox.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/constructor[@name='SegmentTypeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SegmentTypeBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so constructing another
			// would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the instance is created from the runtime type, so the
				// Java object matches that subclass's registration rather than this class.
				if (GetType () != typeof (SegmentTypeBox)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The object is built in two steps: Start yields a handle that SetHandle
					// stores first, and Finish then runs the "()V" constructor on it.
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
	
				// Zero means not yet looked up; the first exact-type construction resolves
				// "<init>" and every later one reuses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it.
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_JLjava_util_List_;

		/// <summary>
		/// The new modifier hides the base class's class_ref, so lookups in this class resolve this
		/// Java class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/SegmentTypeBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every accessor compares GetType() with ThresholdType and uses ThresholdClass for
		/// nonvirtual calls when the instance is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SegmentTypeBox); }
		}

		/// <summary>
		/// Cached ID of getCompatibleBrands, resolved on the first read of CompatibleBrands.
		/// </summary>
		static IntPtr id_getCompatibleBrands;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getCompatibleBrands' and count(parameter)=0]"
		public virtual global::System.Collections.Generic.IList<string> CompatibleBrands {
			[Register ("getCompatibleBrands", "()Ljava/util/List;", "GetGetCompatibleBrandsHandler")]
			get {
				if (id_getCompatibleBrands == IntPtr.Zero)
					id_getCompatibleBrands = JNIEnv.GetMethodID (class_ref, "getCompatibleBrands", "()Ljava/util/List;");
				try {
					// An exact SegmentTypeBox makes a normal virtual call. A subclass calls this
					// class's Java method nonvirtually, so a base call from a C# override runs the
					// Java code instead of dispatching back into the override. The nonvirtual
					// branch looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompatibleBrands), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompatibleBrands", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// On Java calls to setCompatibleBrands, the Register entry supplies the handler name
			// that the runtime uses to reach n_SetCompatibleBrands_Ljava_util_List_.
			[Register ("setCompatibleBrands", "(Ljava/util/List;)V", "GetSetCompatibleBrands_Ljava_util_List_Handler")]
			set {
				if (id_setCompatibleBrands_Ljava_util_List_ == IntPtr.Zero)
					id_setCompatibleBrands_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setCompatibleBrands", "(Ljava/util/List;)V");
				// Makes a Java list local reference from the managed list; the finally block
				// deletes it whether the Java call returns or throws.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCompatibleBrands_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCompatibleBrands", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static Delegate cb_getCompatibleBrands;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the delegate is created on the first request
		/// and the cached one is returned afterwards.
		/// </summary>
		static Delegate GetGetCompatibleBrandsHandler ()
		{
			if (cb_getCompatibleBrands == null)
				cb_getCompatibleBrands = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompatibleBrands);
			return cb_getCompatibleBrands;
		}

		/// <summary>
		/// Java calls this with its own reference to the object, so GetObject uses DoNotTransfer
		/// and leaves that reference with the caller. The list goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCompatibleBrands (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.CompatibleBrands);
		}
#pragma warning restore 0169

		static IntPtr id_setCompatibleBrands_Ljava_util_List_;
		static Delegate cb_setCompatibleBrands_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCompatibleBrands_Ljava_util_List_Handler ()
		{
			if (cb_setCompatibleBrands_Ljava_util_List_ == null)
				cb_setCompatibleBrands_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCompatibleBrands_Ljava_util_List_);
			return cb_setCompatibleBrands_Ljava_util_List_;
		}

		static void n_SetCompatibleBrands_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped with DoNotTransfer, because the reference stays with the
			// Java caller.
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CompatibleBrands = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getContentSize, created lazily by GetGetContentSizeHandler.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}
#pragma warning disable 0169
		/// <summary>
		/// Cached ID of getContentSize, resolved on the first read of ContentSize.
		/// </summary>
		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// ContentSize follows the same virtual-or-nonvirtual pattern as the public
				// properties and returns the Java long unchanged.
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
		/// Lets Java reach a C# override of ContentSize; the "()J" long maps directly to the C#
		/// long return.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static Delegate cb_getMajorBrand;
#pragma warning disable 0169
		static Delegate GetGetMajorBrandHandler ()
		{
			if (cb_getMajorBrand == null)
				cb_getMajorBrand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMajorBrand);
			return cb_getMajorBrand;
		}

		/// <summary>
		/// JNIEnv.NewString turns the managed MajorBrand into a Java string local reference that is
		/// handed back to Java.
		/// </summary>
		static IntPtr n_GetMajorBrand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MajorBrand);
		}
#pragma warning restore 0169

		static IntPtr id_setMajorBrand_Ljava_lang_String_;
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
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument stays owned by the caller, so it is converted with
			// DoNotTransfer before being assigned.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MajorBrand = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getMajorBrand, shared by every instance after the first read.
		/// </summary>
		static IntPtr id_getMajorBrand;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getMajorBrand' and count(parameter)=0]"
		public virtual string MajorBrand {
			[Register ("getMajorBrand", "()Ljava/lang/String;", "GetGetMajorBrandHandler")]
			get {
				if (id_getMajorBrand == IntPtr.Zero)
					id_getMajorBrand = JNIEnv.GetMethodID (class_ref, "getMajorBrand", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString release the returned string reference once
					// it has been converted.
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
				// The Java string made here is a local reference that the finally block always
				// deletes after the setter call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMajorBrand_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMajorBrand", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static Delegate cb_getMinorVersion;
#pragma warning disable 0169
		static Delegate GetGetMinorVersionHandler ()
		{
			if (cb_getMinorVersion == null)
				cb_getMinorVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMinorVersion);
			return cb_getMinorVersion;
		}

		static long n_GetMinorVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinorVersion;
		}
#pragma warning restore 0169

		/// <summary>
		/// "(J)V" takes one Java long, which matches the 64-bit C# long, so the value needs no
		/// conversion.
		/// </summary>
		static IntPtr id_setMinorVersion_J;
		static Delegate cb_setMinorVersion_J;
#pragma warning disable 0169
		static Delegate GetSetMinorVersion_JHandler ()
		{
			if (cb_setMinorVersion_J == null)
				cb_setMinorVersion_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMinorVersion_J);
			return cb_setMinorVersion_J;
		}

		/// <summary>
		/// Java callers passing a new minor version reach the managed MinorVersion setter here,
		/// including any override.
		/// </summary>
		static void n_SetMinorVersion_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinorVersion = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getMinorVersion, resolved once on first use.
		/// </summary>
		static IntPtr id_getMinorVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getMinorVersion' and count(parameter)=0]"
		public virtual long MinorVersion {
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
				try {
					// The long travels directly inside a JValue, so unlike the string and list
					// setters there is no local reference to free afterwards.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMinorVersion_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinorVersion", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback through which Java reaches _parseDetails on the managed
		/// peer.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java hands in a ByteBuffer reference it still owns; it is wrapped with DoNotTransfer and
		/// passed to _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback through which Java reaches GetContent on the managed
		/// peer.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The ByteBuffer is wrapped without taking ownership and passed to GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

	}
}
