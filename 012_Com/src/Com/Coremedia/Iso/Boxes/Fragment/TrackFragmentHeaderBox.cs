/*
 * Presents a Java TrackFragmentHeaderBox object to C# as a managed class deriving from
 * AbstractFullBox, forwarding each property read and write over JNI to the matching Java getter,
 * setter, is- or has- method on the wrapped handle. Calls run in two directions: C# accessors look
 * up a Java method ID once, cache it in a static field and invoke it on Handle, while the static
 * n_ callbacks, reached through delegates built by the Get...Handler methods, let Java call into a
 * C# subclass that overrides a property. Every accessor compares the runtime type with
 * ThresholdType to choose a virtual call for this exact class or a nonvirtual call pinned to
 * ThresholdClass for subclasses. The static state is lookup caches shared by all instances, and an
 * instance needs a live Java handle from one of its two constructors before any accessor is used.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cache slot for the Java class reference, passed by ref to JNIEnv.FindClass in class_ref
		/// so the class is looked up once and reused by every constructor and accessor afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether to take ownership of javaReference, for example TransferLocalRef when the
		/// handle came straight back from a JNI call.
		/// </summary>
		protected TrackFragmentHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the Java no-argument constructor, filled on first use in the
		/// default constructor's own-class path and reused by later constructions.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// The JNI signature "()V" means a constructor taking no arguments and returning nothing.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe TrackFragmentHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a nonzero handle here means a peer
			// was already attached during base construction, for instance when Java created the
			// object first and is now activating its managed side; creating a second Java object
			// would orphan that one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}

			// The try block has no catch, so a JNI failure while creating the instance propagates
			// to the caller and the object is left without a usable handle.
			try {
				// A C# subclass must get an instance of its own Java class rather than of
				// TrackFragmentHeaderBox, so the Java class is found from the runtime type instead
				// of class_ref; for a plain TrackFragmentHeaderBox this test is false and the
				// cached-ID path below runs.
				if (((object) this).GetType () != typeof (TrackFragmentHeaderBox)) {
					// TransferLocalRef hands the local reference returned by StartCreateInstance
					// to the object, which then owns it; passing DoNotTransfer here would leave
					// the object holding a reference that JNI frees when the current native frame
					// ends.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and constructor call are split so the handle is registered with
					// SetHandle before the Java constructor runs; any virtual call the Java
					// constructor makes back into managed code can then find this instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new JValue [0]);
					return;
				}

				// Looked up lazily because class_ref itself may trigger a class lookup; after the
				// first construction the cached ID skips the GetMethodID call.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step create as the subclass path, but using the known class and cached
				// constructor ID, which avoids resolving the class from the managed type on each
				// construction.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Returns the global class reference for the Java TrackFragmentHeaderBox, resolving it on
		/// the first read and returning the cached value from java_class_handle on every later
		/// read.
		/// </summary>
		internal static IntPtr
		class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that nonvirtual calls are pinned to; accessors pass it to
		/// CallNonvirtual... so the Java implementation of this exact class runs even when the
		/// object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every accessor: equal means the object is exactly this class
		/// and a normal virtual JNI call is used, unequal means a C# subclass and the nonvirtual
		/// path is taken.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TrackFragmentHeaderBox); }
		}

		/// <summary>
		/// Cached delegate for Java-to-C# calls of getBaseDataOffset, built once by the handler
		/// below and then shared.
		/// </summary>
		static Delegate cb_getBaseDataOffset;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute; the runtime calls it
		/// when a C# subclass overrides BaseDataOffset so that Java calls to getBaseDataOffset are
		/// routed to n_GetBaseDataOffset. JNINativeWrapper.CreateDelegate wraps the static method
		/// so that managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetBaseDataOffsetHandler ()
		{
			if (cb_getBaseDataOffset == null)
				cb_getBaseDataOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBaseDataOffset);
			return cb_getBaseDataOffset;
		}

		/// <summary>
		/// Entry point from Java: receives the JNI environment and the Java this pointer, and
		/// returns the value of the managed property, which for a subclass is its override.
		/// </summary>
		static long n_GetBaseDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is a reference JNI lends for the duration of the
			// call; the managed peer must not take ownership of it or free it.
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BaseDataOffset;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same caching pattern as the getter callback, here for setBaseDataOffset with a long
		/// argument, hence the _J suffix matching the JNI type code J.
		/// </summary>
		static Delegate cb_setBaseDataOffset_J;
		#pragma warning disable 0169
		static Delegate GetSetBaseDataOffset_JHandler ()
		{
			if (cb_setBaseDataOffset_J == null)
				cb_setBaseDataOffset_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBaseDataOffset_J);
			return cb_setBaseDataOffset_J;
		}

		/// <summary>
		/// Java passes the new value as p0; assigning it to the virtual property lets a subclass
		/// override observe the write.
		/// </summary>
		static void n_SetBaseDataOffset_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BaseDataOffset = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Separate ID caches for getter and setter, since each Java method has its own signature,
		/// "()J" and "(J)V".
		/// </summary>
		static IntPtr id_getBaseDataOffset;
		static IntPtr id_setBaseDataOffset_J;
		/// <summary>
		/// Reads and writes the Java getBaseDataOffset and setBaseDataOffset methods; both are
		/// 64-bit values on the Java side, matching C# long.
		/// </summary>
		public virtual unsafe long BaseDataOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getBaseDataOffset' and count(parameter)=0]"
			[Register ("getBaseDataOffset", "()J", "GetGetBaseDataOffsetHandler")]
			get {
				// GetMethodID runs only on the first read; later reads reuse the cached ID from
				// the static field.
				if (id_getBaseDataOffset == IntPtr.Zero)
					id_getBaseDataOffset = JNIEnv.GetMethodID (class_ref, "getBaseDataOffset", "()J");
				try {

					// Virtual call for the exact class, nonvirtual for subclasses: if a subclass
					// overrides BaseDataOffset and calls base.BaseDataOffset, a virtual JNI call
					// would dispatch to the Java subclass method, back into the override and
					// recurse without end, whereas CallNonvirtualLongMethod runs the
					// TrackFragmentHeaderBox Java code directly.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getBaseDataOffset);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseDataOffset", "()J"));
				} finally {
				}
			}
			// Signature "(J)V" means one long argument and no return value; the handler name lets
			// Java subclass overrides of the setter reach n_SetBaseDataOffset_J.
			[Register ("setBaseDataOffset", "(J)V", "GetSetBaseDataOffset_JHandler")]
			set {
				if (id_setBaseDataOffset_J == IntPtr.Zero)
					id_setBaseDataOffset_J = JNIEnv.GetMethodID (class_ref, "setBaseDataOffset", "(J)V");
				try {
					// Example: on a plain TrackFragmentHeaderBox, BaseDataOffset = 100 takes the
					// first branch and calls setBaseDataOffset(100L) virtually; on a C# subclass
					// the same assignment via base goes through CallNonvirtualVoidMethod with a
					// freshly looked-up method ID for ThresholdClass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBaseDataOffset_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseDataOffset", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for the Java getContentSize method, used when a C# subclass overrides
		/// ContentSize.
		/// </summary>
		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
		#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Protected read-only override of the base class member; the value comes from the Java
		/// getContentSize method, and no setter exists, so writes are not possible from C#.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isDefaultBaseIsMoof; the Func returns bool, which matches the JNI
		/// boolean type in the "()Z" signature.
		/// </summary>
		static Delegate cb_isDefaultBaseIsMoof;
		#pragma warning disable 0169
		static Delegate GetIsDefaultBaseIsMoofHandler ()
		{
			if (cb_isDefaultBaseIsMoof == null)
				cb_isDefaultBaseIsMoof = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDefaultBaseIsMoof);
			return cb_isDefaultBaseIsMoof;
		}

		/// <summary>
		/// Unwraps the Java object lent by the call into its managed peer and returns the virtual
		/// property, so a subclass override decides the answer Java receives.
		/// </summary>
		static bool n_IsDefaultBaseIsMoof (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultBaseIsMoof;
		}
		#pragma warning restore 0169

		static Delegate cb_setDefaultBaseIsMoof_Z;
		#pragma warning disable 0169
		static Delegate GetSetDefaultBaseIsMoof_ZHandler ()
		{
			if (cb_setDefaultBaseIsMoof_Z == null)
				cb_setDefaultBaseIsMoof_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDefaultBaseIsMoof_Z);
			return cb_setDefaultBaseIsMoof_Z;
		}

		static void n_SetDefaultBaseIsMoof_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultBaseIsMoof = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_isDefaultBaseIsMoof;
		static IntPtr id_setDefaultBaseIsMoof_Z;
		/// <summary>
		/// Boolean property backed by isDefaultBaseIsMoof and setDefaultBaseIsMoof; the getter uses
		/// the Java is- prefix rather than get-, which the Register attribute records by name.
		/// </summary>
		public virtual unsafe bool DefaultBaseIsMoof {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='isDefaultBaseIsMoof' and count(parameter)=0]"
			[Register ("isDefaultBaseIsMoof", "()Z", "GetIsDefaultBaseIsMoofHandler")]
			get {
				if (id_isDefaultBaseIsMoof == IntPtr.Zero)
					id_isDefaultBaseIsMoof = JNIEnv.GetMethodID (class_ref, "isDefaultBaseIsMoof", "()Z");
				try {

					// CallBooleanMethod converts the JNI boolean result to a C# bool; the
					// nonvirtual branch exists for the same recursion reason as in BaseDataOffset.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isDefaultBaseIsMoof);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDefaultBaseIsMoof", "()Z"));
				} finally {
				}
			}
			// "(Z)V" takes one boolean and returns nothing; new JValue(value) below carries the
			// bool as a JNI boolean argument.
			[Register ("setDefaultBaseIsMoof", "(Z)V", "GetSetDefaultBaseIsMoof_ZHandler")]
			set {
				if (id_setDefaultBaseIsMoof_Z == IntPtr.Zero)
					id_setDefaultBaseIsMoof_Z = JNIEnv.GetMethodID (class_ref, "setDefaultBaseIsMoof", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultBaseIsMoof_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultBaseIsMoof", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getDefaultSampleDuration, returning long to match the "()J"
		/// signature.
		/// </summary>
		static Delegate cb_getDefaultSampleDuration;
		#pragma warning disable 0169
		static Delegate GetGetDefaultSampleDurationHandler ()
		{
			if (cb_getDefaultSampleDuration == null)
				cb_getDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleDuration);
			return cb_getDefaultSampleDuration;
		}

		static long n_GetDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultSampleDuration;
		}
		#pragma warning restore 0169

		static Delegate cb_setDefaultSampleDuration_J;
		#pragma warning disable 0169
		static Delegate GetSetDefaultSampleDuration_JHandler ()
		{
			if (cb_setDefaultSampleDuration_J == null)
				cb_setDefaultSampleDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleDuration_J);
			return cb_setDefaultSampleDuration_J;
		}

		static void n_SetDefaultSampleDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultSampleDuration = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getDefaultSampleDuration;
		static IntPtr id_setDefaultSampleDuration_J;
		/// <summary>
		/// Long property mapped to getDefaultSampleDuration and setDefaultSampleDuration; both
		/// accessors share class_ref for the first lookup of their IDs.
		/// </summary>
		public virtual unsafe long DefaultSampleDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleDuration' and count(parameter)=0]"
			[Register ("getDefaultSampleDuration", "()J", "GetGetDefaultSampleDurationHandler")]
			get {
				if (id_getDefaultSampleDuration == IntPtr.Zero)
					id_getDefaultSampleDuration = JNIEnv.GetMethodID (class_ref, "getDefaultSampleDuration", "()J");
				try {

					// In the subclass branch the method ID is looked up on ThresholdClass on every
					// call rather than cached, so subclass reads cost one extra GetMethodID each
					// time.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getDefaultSampleDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleDuration", "()J"));
				} finally {
				}
			}
			[Register ("setDefaultSampleDuration", "(J)V", "GetSetDefaultSampleDuration_JHandler")]
			set {
				if (id_setDefaultSampleDuration_J == IntPtr.Zero)
					id_setDefaultSampleDuration_J = JNIEnv.GetMethodID (class_ref, "setDefaultSampleDuration", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleDuration_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleDuration", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Unlike the numeric getters, this callback returns IntPtr, because the Java method
		/// returns an object and Java expects a JNI reference back.
		/// </summary>
		static Delegate cb_getDefaultSampleFlags;
		#pragma warning disable 0169
		static Delegate GetGetDefaultSampleFlagsHandler ()
		{
			if (cb_getDefaultSampleFlags == null)
				cb_getDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultSampleFlags);
			return cb_getDefaultSampleFlags;
		}

		/// <summary>
		/// The managed SampleFlags must be turned into a JNI reference for Java; ToLocalJniHandle
		/// produces a new local reference for the returned object rather than handing out the
		/// peer's own handle.
		/// </summary>
		static IntPtr n_GetDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultSampleFlags);
		}
		#pragma warning restore 0169

		static Delegate cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		#pragma warning disable 0169
		static Delegate GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
		{
			if (cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
				cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
			return cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		}

		/// <summary>
		/// Receives the Java SampleFlags argument as a raw reference and converts it to its managed
		/// wrapper before assigning.
		/// </summary>
		static void n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer for the argument too: the reference is lent by Java for this call
			// only, so the wrapper must not take ownership of it.
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultSampleFlags = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getDefaultSampleFlags;
		static IntPtr id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		/// <summary>
		/// Object-valued property backed by getDefaultSampleFlags and setDefaultSampleFlags; the
		/// full class path appears in each JNI signature as
		/// Lcom/coremedia/iso/boxes/fragment/SampleFlags;.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags DefaultSampleFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleFlags' and count(parameter)=0]"
			[Register ("getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetDefaultSampleFlagsHandler")]
			get {
				if (id_getDefaultSampleFlags == IntPtr.Zero)
					id_getDefaultSampleFlags = JNIEnv.GetMethodID (class_ref, "getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;");
				try {

					// TransferLocalRef gives the resulting SampleFlags wrapper ownership of the
					// local reference returned by CallObjectMethod, so that reference is not
					// leaked.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDefaultSampleFlags), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
			set {
				if (id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == IntPtr.Zero)
					id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNIEnv.GetMethodID (class_ref, "setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V");
				try {
					// new JValue(value) passes the wrapper's Java handle as the object argument;
					// the Java setter receives the same Java object the wrapper refers to.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getDefaultSampleSize, same long-returning pattern as the other
		/// numeric getters.
		/// </summary>
		static Delegate cb_getDefaultSampleSize;
		#pragma warning disable 0169
		static Delegate GetGetDefaultSampleSizeHandler ()
		{
			if (cb_getDefaultSampleSize == null)
				cb_getDefaultSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleSize);
			return cb_getDefaultSampleSize;
		}

		static long n_GetDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultSampleSize;
		}
		#pragma warning restore 0169

		static Delegate cb_setDefaultSampleSize_J;
		#pragma warning disable 0169
		static Delegate GetSetDefaultSampleSize_JHandler ()
		{
			if (cb_setDefaultSampleSize_J == null)
				cb_setDefaultSampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleSize_J);
			return cb_setDefaultSampleSize_J;
		}

		static void n_SetDefaultSampleSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultSampleSize = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getDefaultSampleSize;
		static IntPtr id_setDefaultSampleSize_J;
		/// <summary>
		/// Long property over getDefaultSampleSize and setDefaultSampleSize, using virtual calls
		/// for this class and nonvirtual calls for subclasses.
		/// </summary>
		public virtual unsafe long DefaultSampleSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleSize' and count(parameter)=0]"
			[Register ("getDefaultSampleSize", "()J", "GetGetDefaultSampleSizeHandler")]
			get {
				if (id_getDefaultSampleSize == IntPtr.Zero)
					id_getDefaultSampleSize = JNIEnv.GetMethodID (class_ref, "getDefaultSampleSize", "()J");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getDefaultSampleSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSampleSize", "()J"));
				} finally {
				}
			}
			[Register ("setDefaultSampleSize", "(J)V", "GetSetDefaultSampleSize_JHandler")]
			set {
				if (id_setDefaultSampleSize_J == IntPtr.Zero)
					id_setDefaultSampleSize_J = JNIEnv.GetMethodID (class_ref, "setDefaultSampleSize", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultSampleSize_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSampleSize", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isDurationIsEmpty, a boolean query reached from Java when a subclass
		/// overrides DurationIsEmpty.
		/// </summary>
		static Delegate cb_isDurationIsEmpty;
		#pragma warning disable 0169
		static Delegate GetIsDurationIsEmptyHandler ()
		{
			if (cb_isDurationIsEmpty == null)
				cb_isDurationIsEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDurationIsEmpty);
			return cb_isDurationIsEmpty;
		}

		static bool n_IsDurationIsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DurationIsEmpty;
		}
		#pragma warning restore 0169

		static Delegate cb_setDurationIsEmpty_Z;
		#pragma warning disable 0169
		static Delegate GetSetDurationIsEmpty_ZHandler ()
		{
			if (cb_setDurationIsEmpty_Z == null)
				cb_setDurationIsEmpty_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDurationIsEmpty_Z);
			return cb_setDurationIsEmpty_Z;
		}

		static void n_SetDurationIsEmpty_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DurationIsEmpty = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_isDurationIsEmpty;
		static IntPtr id_setDurationIsEmpty_Z;
		/// <summary>
		/// Boolean property over isDurationIsEmpty and setDurationIsEmpty; it follows the same lazy
		/// ID lookup and threshold check as DefaultBaseIsMoof.
		/// </summary>
		public virtual unsafe bool DurationIsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='isDurationIsEmpty' and count(parameter)=0]"
			[Register ("isDurationIsEmpty", "()Z", "GetIsDurationIsEmptyHandler")]
			get {
				if (id_isDurationIsEmpty == IntPtr.Zero)
					id_isDurationIsEmpty = JNIEnv.GetMethodID (class_ref, "isDurationIsEmpty", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isDurationIsEmpty);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDurationIsEmpty", "()Z"));
				} finally {
				}
			}
			[Register ("setDurationIsEmpty", "(Z)V", "GetSetDurationIsEmpty_ZHandler")]
			set {
				if (id_setDurationIsEmpty_Z == IntPtr.Zero)
					id_setDurationIsEmpty_Z = JNIEnv.GetMethodID (class_ref, "setDurationIsEmpty", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDurationIsEmpty_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDurationIsEmpty", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for hasBaseDataOffset; only a getter callback exists because the property
		/// has no setter.
		/// </summary>
		static Delegate cb_hasBaseDataOffset;
		#pragma warning disable 0169
		static Delegate GetHasBaseDataOffsetHandler ()
		{
			if (cb_hasBaseDataOffset == null)
				cb_hasBaseDataOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasBaseDataOffset);
			return cb_hasBaseDataOffset;
		}

		static bool n_HasBaseDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasBaseDataOffset;
		}
		#pragma warning restore 0169

		static IntPtr id_hasBaseDataOffset;
		/// <summary>
		/// Read-only boolean taken from the Java hasBaseDataOffset method; it pairs by name with
		/// BaseDataOffset but the C# side computes nothing and only reports what Java returns.
		/// </summary>
		public virtual unsafe bool HasBaseDataOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasBaseDataOffset' and count(parameter)=0]"
			[Register ("hasBaseDataOffset", "()Z", "GetHasBaseDataOffsetHandler")]
			get {
				if (id_hasBaseDataOffset == IntPtr.Zero)
					id_hasBaseDataOffset = JNIEnv.GetMethodID (class_ref, "hasBaseDataOffset", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasBaseDataOffset);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasBaseDataOffset", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for hasDefaultSampleDuration, used when a C# subclass overrides the
		/// property.
		/// </summary>
		static Delegate cb_hasDefaultSampleDuration;
		#pragma warning disable 0169
		static Delegate GetHasDefaultSampleDurationHandler ()
		{
			if (cb_hasDefaultSampleDuration == null)
				cb_hasDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleDuration);
			return cb_hasDefaultSampleDuration;
		}

		static bool n_HasDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasDefaultSampleDuration;
		}
		#pragma warning restore 0169

		static IntPtr id_hasDefaultSampleDuration;
		/// <summary>
		/// Read-only boolean from Java hasDefaultSampleDuration, following the same virtual or
		/// nonvirtual dispatch as the other accessors.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleDuration' and count(parameter)=0]"
			[Register ("hasDefaultSampleDuration", "()Z", "GetHasDefaultSampleDurationHandler")]
			get {
				if (id_hasDefaultSampleDuration == IntPtr.Zero)
					id_hasDefaultSampleDuration = JNIEnv.GetMethodID (class_ref, "hasDefaultSampleDuration", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasDefaultSampleDuration);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDefaultSampleDuration", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for hasDefaultSampleFlags, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_hasDefaultSampleFlags;
		#pragma warning disable 0169
		static Delegate GetHasDefaultSampleFlagsHandler ()
		{
			if (cb_hasDefaultSampleFlags == null)
				cb_hasDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleFlags);
			return cb_hasDefaultSampleFlags;
		}

		static bool n_HasDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasDefaultSampleFlags;
		}
		#pragma warning restore 0169

		static IntPtr id_hasDefaultSampleFlags;
		/// <summary>
		/// Read-only boolean from Java hasDefaultSampleFlags; the value reflects the Java object's
		/// state at the time of each read, nothing is stored on the C# side.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleFlags' and count(parameter)=0]"
			[Register ("hasDefaultSampleFlags", "()Z", "GetHasDefaultSampleFlagsHandler")]
			get {
				if (id_hasDefaultSampleFlags == IntPtr.Zero)
					id_hasDefaultSampleFlags = JNIEnv.GetMethodID (class_ref, "hasDefaultSampleFlags", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasDefaultSampleFlags);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDefaultSampleFlags", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for hasDefaultSampleSize.
		/// </summary>
		static Delegate cb_hasDefaultSampleSize;
		#pragma warning disable 0169
		static Delegate GetHasDefaultSampleSizeHandler ()
		{
			if (cb_hasDefaultSampleSize == null)
				cb_hasDefaultSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleSize);
			return cb_hasDefaultSampleSize;
		}

		static bool n_HasDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasDefaultSampleSize;
		}
		#pragma warning restore 0169

		static IntPtr id_hasDefaultSampleSize;
		/// <summary>
		/// Read-only boolean from Java hasDefaultSampleSize, with method ID cached in
		/// id_hasDefaultSampleSize after the first read.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleSize' and count(parameter)=0]"
			[Register ("hasDefaultSampleSize", "()Z", "GetHasDefaultSampleSizeHandler")]
			get {
				if (id_hasDefaultSampleSize == IntPtr.Zero)
					id_hasDefaultSampleSize = JNIEnv.GetMethodID (class_ref, "hasDefaultSampleSize", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasDefaultSampleSize);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDefaultSampleSize", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for hasSampleDescriptionIndex.
		/// </summary>
		static Delegate cb_hasSampleDescriptionIndex;
		#pragma warning disable 0169
		static Delegate GetHasSampleDescriptionIndexHandler ()
		{
			if (cb_hasSampleDescriptionIndex == null)
				cb_hasSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSampleDescriptionIndex);
			return cb_hasSampleDescriptionIndex;
		}

		static bool n_HasSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSampleDescriptionIndex;
		}
		#pragma warning restore 0169

		static IntPtr id_hasSampleDescriptionIndex;
		/// <summary>
		/// Read-only boolean from Java hasSampleDescriptionIndex; each read makes one JNI call.
		/// </summary>
		public virtual unsafe bool HasSampleDescriptionIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasSampleDescriptionIndex' and count(parameter)=0]"
			[Register ("hasSampleDescriptionIndex", "()Z", "GetHasSampleDescriptionIndexHandler")]
			get {
				if (id_hasSampleDescriptionIndex == IntPtr.Zero)
					id_hasSampleDescriptionIndex = JNIEnv.GetMethodID (class_ref, "hasSampleDescriptionIndex", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasSampleDescriptionIndex);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSampleDescriptionIndex", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getSampleDescriptionIndex, returning long to match "()J".
		/// </summary>
		static Delegate cb_getSampleDescriptionIndex;
		#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionIndexHandler ()
		{
			if (cb_getSampleDescriptionIndex == null)
				cb_getSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleDescriptionIndex);
			return cb_getSampleDescriptionIndex;
		}

		static long n_GetSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleDescriptionIndex;
		}
		#pragma warning restore 0169

		static Delegate cb_setSampleDescriptionIndex_J;
		#pragma warning disable 0169
		static Delegate GetSetSampleDescriptionIndex_JHandler ()
		{
			if (cb_setSampleDescriptionIndex_J == null)
				cb_setSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleDescriptionIndex_J);
			return cb_setSampleDescriptionIndex_J;
		}

		static void n_SetSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleDescriptionIndex = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionIndex;
		static IntPtr id_setSampleDescriptionIndex_J;
		/// <summary>
		/// Long property over getSampleDescriptionIndex and setSampleDescriptionIndex; a write is
		/// forwarded to Java as is, with no range check on the C# side.
		/// </summary>
		public virtual unsafe long SampleDescriptionIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getSampleDescriptionIndex' and count(parameter)=0]"
			[Register ("getSampleDescriptionIndex", "()J", "GetGetSampleDescriptionIndexHandler")]
			get {
				if (id_getSampleDescriptionIndex == IntPtr.Zero)
					id_getSampleDescriptionIndex = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionIndex", "()J");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getSampleDescriptionIndex);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionIndex", "()J"));
				} finally {
				}
			}
			[Register ("setSampleDescriptionIndex", "(J)V", "GetSetSampleDescriptionIndex_JHandler")]
			set {
				if (id_setSampleDescriptionIndex_J == IntPtr.Zero)
					id_setSampleDescriptionIndex_J = JNIEnv.GetMethodID (class_ref, "setSampleDescriptionIndex", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleDescriptionIndex_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDescriptionIndex", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getTrackId, built once from n_GetTrackId.
		/// </summary>
		static Delegate cb_getTrackId;
		#pragma warning disable 0169
		static Delegate GetGetTrackIdHandler ()
		{
			if (cb_getTrackId == null)
				cb_getTrackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrackId);
			return cb_getTrackId;
		}

		static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrackId;
		}
		#pragma warning restore 0169

		static Delegate cb_setTrackId_J;
		#pragma warning disable 0169
		static Delegate GetSetTrackId_JHandler ()
		{
			if (cb_setTrackId_J == null)
				cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrackId_J);
			return cb_setTrackId_J;
		}

		static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackId = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getTrackId;
		static IntPtr id_setTrackId_J;
		/// <summary>
		/// Long property over getTrackId and setTrackId; like the other properties, reads and
		/// writes go to the Java object each time rather than to a managed field.
		/// </summary>
		public virtual unsafe long TrackId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getTrackId' and count(parameter)=0]"
			[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
			get {
				if (id_getTrackId == IntPtr.Zero)
					id_getTrackId = JNIEnv.GetMethodID (class_ref, "getTrackId", "()J");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getTrackId);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackId", "()J"));
				} finally {
				}
			}
			[Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
			set {
				if (id_setTrackId_J == IntPtr.Zero)
					id_setTrackId_J = JNIEnv.GetMethodID (class_ref, "setTrackId", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTrackId_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrackId", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache that lets Java calls to _parseDetails with a java.nio.ByteBuffer reach a
		/// C# override; the Action returns nothing, matching a void Java method.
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
		/// Converts both the Java this pointer and the ByteBuffer argument to managed wrappers
		/// before calling the instance's _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer is wrapped with DoNotTransfer, so the managed ByteBuffer refers to the
			// same Java buffer; reads or position changes made through it are made on Java's
			// buffer.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
		#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Callback cache for getContent with a ByteBuffer argument; despite the get prefix it
		/// returns nothing, so the result must be written into the buffer.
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
		/// Entry from Java: unwraps the object and the lent ByteBuffer and calls the instance's
		/// GetContent with it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetContent receives the Java buffer itself through its wrapper, so anything it
			// writes is visible to the Java caller after this returns.
			__this.GetContent (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

	}
}
