/*
 * Exposes a Java track-run box and its nested per-sample Entry type to managed code by forwarding
 * their properties and methods through JNI to the Java object behind Handle. Each member caches
 * its JNI method ID in a static field on first use. It then calls the Java method virtually when
 * the runtime type is the bound type itself, or non-virtually against ThresholdClass when a
 * managed subclass is involved. Paired static callback delegates, built lazily by the Get…Handler
 * methods named in each Register attribute, let Java calls reach managed overrides by looking up
 * the managed wrapper and using the same property. Entries travels as a Java list of Entry
 * objects, the flags as Java object references, and the composition offsets as a Java long array.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']"
	[Register ("com/coremedia/iso/boxes/fragment/TrackRunBox", DoNotGenerateAcw=true)]
	public partial class TrackRunBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Wraps an existing Java reference without running any Java constructor; transfer tells
		/// the base class whether to take over the given JNI reference or leave it with the caller.
		/// </summary>
		protected TrackRunBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI method ID of the Java no-argument constructor, resolved from class_ref the first
		/// time this exact type is constructed and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/constructor[@name='TrackRunBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TrackRunBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Return at once when a handle is already attached, so that one wrapper never creates
			// and owns a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The empty finally mirrors the other members; nothing needs releasing here because
			// every reference created is handed to SetHandle.
			try {
				// A managed subclass needs its own Java peer class, so the object is created from
				// GetType() with "()V" (no arguments, void result) instead of from class_ref; for
				// example, new MyRun() with MyRun deriving from TrackRunBox takes this branch.
				if (GetType () != typeof (TrackRunBox)) {
					// StartCreateInstance returns a local reference, and TransferLocalRef makes
					// the wrapper take it over, so the code must not delete it afterwards.
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocating first and attaching the handle before FinishCreateInstance runs
					// the Java constructor means that callbacks made during construction already
					// find this wrapper attached.
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here skips the exact-type path below, which would otherwise build
					// a second Java object for the same wrapper.
					return;
				}

				// Exact-type path: resolve and cache the constructor ID once, then allocate and
				// construct an instance of the bound Java class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// This overload runs the constructor identified by id_ctor on class_ref, matching
				// how the object was allocated above.
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Storage for the Java class handle that class_ref fills on first use; it is shared by
		/// every instance of this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class through JNIEnv.FindClass, which stores the handle in
		/// java_class_handle on the first call and returns the stored handle after that; every
		/// method ID lookup in this class starts here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackRunBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the bound Java implementation lives. Each
		/// member compares GetType() with ThresholdType to choose between a virtual call and a
		/// non-virtual call on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning typeof(TrackRunBox) makes any managed subclass fail the equality test in the
		/// members, which routes its calls down the non-virtual branch.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TrackRunBox); }
		}

	
		/// <summary>
		/// Delegate cache for the Java-to-managed callback of getContentSize.
		/// GetGetContentSizeHandler, which is named in the Register attribute on ContentSize,
		/// builds the delegate once.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetContentSize with JNINativeWrapper.CreateDelegate, which adds exception
		/// marshalling around the callback. It keeps the result in a static field so the delegate
		/// stays reachable while native code holds a pointer to it.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java reaches this when it calls getContentSize on an object backed by a managed
		/// subclass. It finds the managed wrapper for native__this with DoNotTransfer, so the
		/// caller's reference is neither owned nor deleted, and returns ContentSize, which runs any
		/// managed override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getContentSize with signature "()J": no arguments and a long
		/// result. It stays zero until the first read.
		/// </summary>
		static IntPtr id_getContentSize;
		/// <summary>
		/// Content size of the Java box as a long; it is protected because it overrides the base
		/// box's member.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// Resolved against class_ref on first use and reused on every later exact-type
				// call.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// For the exact type this is a virtual call, so Java overrides apply. For a
					// managed subclass it is a non-virtual call into ThresholdClass's own code,
					// because a virtual call would reach the Java peer's override, re-enter the
					// managed override and could recurse without end. The subclass branch looks up
					// its method ID on each call rather than caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getDataOffset, filled on first request by GetGetDataOffsetHandler.
		/// </summary>
		static Delegate cb_getDataOffset;
#pragma warning disable 0169
		static Delegate GetGetDataOffsetHandler ()
		{
			if (cb_getDataOffset == null)
				cb_getDataOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataOffset);
			return cb_getDataOffset;
		}

		/// <summary>
		/// Java reads of getDataOffset on a managed subclass land here and return the managed
		/// DataOffset value, which lets a managed override answer the Java caller.
		/// </summary>
		static int n_GetDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataOffset;
		}

		/// <summary>
		/// Callback cache for setDataOffset(int); the matching n_ method writes the Java argument
		/// into the managed DataOffset property.
		/// </summary>
		static Delegate cb_setDataOffset_I;
		static Delegate GetSetDataOffset_IHandler ()
		{
			if (cb_setDataOffset_I == null)
				cb_setDataOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataOffset_I);
			return cb_setDataOffset_I;
		}

		/// <summary>
		/// Assigning p0 runs the managed setter. Without an override, that setter goes back to Java
		/// through the non-virtual branch, so the value reaches the Java field without looping.
		/// </summary>
		static void n_SetDataOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataOffset = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter keep separate cached IDs because they resolve different Java
		/// methods.
		/// </summary>
		static IntPtr id_getDataOffset;
		static IntPtr id_setDataOffset_I;
		/// <summary>
		/// Integer data offset of the run, read with "()I" and written with "(I)V".
		/// </summary>
		public virtual unsafe int DataOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getDataOffset' and count(parameter)=0]"
			[Register ("getDataOffset", "()I", "GetGetDataOffsetHandler")]
			get {
				if (id_getDataOffset == IntPtr.Zero)
					id_getDataOffset = JNIEnv.GetMethodID (class_ref, "getDataOffset", "()I");
				try {
					// Same dispatch rule as ContentSize, with CallIntMethod returning the Java int
					// directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDataOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataOffset", "()I"));
				} finally {
				}
			}
			[Register ("setDataOffset", "(I)V", "GetSetDataOffset_IHandler")]
			set {
				// The setter ID is cached separately from the getter ID and is resolved only when
				// the first write happens.
				if (id_setDataOffset_I == IntPtr.Zero)
					id_setDataOffset_I = JNIEnv.GetMethodID (class_ref, "setDataOffset", "(I)V");
				try {
					// new JValue(value) packs the int as the single Java int argument; the virtual
					// or non-virtual choice follows the same rule as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDataOffset_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataOffset", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isDataOffsetPresent.
		/// </summary>
		static Delegate cb_isDataOffsetPresent;
#pragma warning disable 0169
		static Delegate GetIsDataOffsetPresentHandler ()
		{
			if (cb_isDataOffsetPresent == null)
				cb_isDataOffsetPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDataOffsetPresent);
			return cb_isDataOffsetPresent;
		}

		/// <summary>
		/// Gives a Java caller the managed DataOffsetPresent value, including any managed override
		/// of it.
		/// </summary>
		static bool n_IsDataOffsetPresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataOffsetPresent;
		}

		/// <summary>
		/// Callback cache for setDataOffsetPresent(boolean).
		/// </summary>
		static Delegate cb_setDataOffsetPresent_Z;
		static Delegate GetSetDataOffsetPresent_ZHandler ()
		{
			if (cb_setDataOffsetPresent_Z == null)
				cb_setDataOffsetPresent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDataOffsetPresent_Z);
			return cb_setDataOffsetPresent_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool and is written through the managed property setter.
		/// </summary>
		static void n_SetDataOffsetPresent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataOffsetPresent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isDataOffsetPresent;
		static IntPtr id_setDataOffsetPresent_Z;
		/// <summary>
		/// Boolean flag read with isDataOffsetPresent "()Z" and written with setDataOffsetPresent
		/// "(Z)V". The Java getter uses the is-prefixed name, so the registered names differ from
		/// the managed property name.
		/// </summary>
		public virtual unsafe bool DataOffsetPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isDataOffsetPresent' and count(parameter)=0]"
			[Register ("isDataOffsetPresent", "()Z", "GetIsDataOffsetPresentHandler")]
			get {
				if (id_isDataOffsetPresent == IntPtr.Zero)
					id_isDataOffsetPresent = JNIEnv.GetMethodID (class_ref, "isDataOffsetPresent", "()Z");
				try {
					// CallBooleanMethod returns the Java boolean as a bool; the subclass branch
					// again calls the bound implementation non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isDataOffsetPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDataOffsetPresent", "()Z"));
				} finally {
				}
			}
			[Register ("setDataOffsetPresent", "(Z)V", "GetSetDataOffsetPresent_ZHandler")]
			set {
				if (id_setDataOffsetPresent_Z == IntPtr.Zero)
					id_setDataOffsetPresent_Z = JNIEnv.GetMethodID (class_ref, "setDataOffsetPresent", "(Z)V");
				try {
					// The bool is wrapped in a JValue as a Java boolean argument before the call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDataOffsetPresent_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataOffsetPresent", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getEntries; unlike the primitive callbacks, its delegate returns a
		/// JNI object handle.
		/// </summary>
		static Delegate cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Converts the managed Entries list into a new local Java list reference, which the Java
		/// caller receives as the result of getEntries.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.ToLocalJniHandle (__this.Entries);
		}

		/// <summary>
		/// Callback cache for setEntries(List).
		/// </summary>
		static Delegate cb_setEntries_Ljava_util_List_;
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Handles setEntries calls from Java for objects backed by managed code.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the incoming Java list without deleting the
			// caller's reference, so the Java side keeps its own list reference valid.
			IList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>? p0 = JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// Per-sample entries of the run, exchanged with Java as a java.util.List of
		/// TrackRunBox.Entry objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {

					// The returned local list reference is passed with TransferLocalRef, so the
					// JavaList wrapper takes ownership of it and no explicit delete follows.
					if (GetType () == ThresholdType)
						return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef)!;
					else
						return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// The setter ID for "(Ljava/util/List;)V" is cached apart from the getter ID.
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// The managed list is turned into a new local Java list reference before either
				// call branch, so both branches pass the same handle.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					// Deleting the local reference in finally releases it whether the JNI call
					// returns or throws, so repeated assignments do not pile up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getFirstSampleFlags.
		/// </summary>
		static Delegate cb_getFirstSampleFlags;
#pragma warning disable 0169
		static Delegate GetGetFirstSampleFlagsHandler ()
		{
			if (cb_getFirstSampleFlags == null)
				cb_getFirstSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstSampleFlags);
			return cb_getFirstSampleFlags;
		}

		/// <summary>
		/// JNIEnv.ToLocalJniHandle turns the managed SampleFlags wrapper into a local reference
		/// that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetFirstSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FirstSampleFlags);
		}

		/// <summary>
		/// Callback cache for setFirstSampleFlags(SampleFlags).
		/// </summary>
		static Delegate cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		static Delegate GetSetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
		{
			if (cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
				cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
			return cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		}

		static void n_SetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming SampleFlags reference is wrapped with DoNotTransfer, leaving the Java
			// caller's reference untouched, before it is assigned to the managed property.
			Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? p0 = Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FirstSampleFlags = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFirstSampleFlags;
		static IntPtr id_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		/// <summary>
		/// Flags for the first sample of the run, passed across JNI as a Java object reference of
		/// type SampleFlags.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags FirstSampleFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getFirstSampleFlags' and count(parameter)=0]"
			[Register ("getFirstSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetFirstSampleFlagsHandler")]
			get {
				if (id_getFirstSampleFlags == IntPtr.Zero)
					id_getFirstSampleFlags = JNIEnv.GetMethodID (class_ref, "getFirstSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;");
				try {

					// The Java result is wrapped with TransferLocalRef, so the managed SampleFlags
					// wrapper owns and releases the local reference.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallObjectMethod  (Handle, id_getFirstSampleFlags), JniHandleOwnership.TransferLocalRef)!;
					else
						return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;")), JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setFirstSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
			set {
				if (id_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == IntPtr.Zero)
					id_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNIEnv.GetMethodID (class_ref, "setFirstSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V");
				try {
					// JValue built from the wrapper carries its Java handle as the object argument
					// of setFirstSampleFlags.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isFirstSampleFlagsPresent. Only a getter is bound, so there is no
		/// matching setter callback.
		/// </summary>
		static Delegate cb_isFirstSampleFlagsPresent;
#pragma warning disable 0169
		static Delegate GetIsFirstSampleFlagsPresentHandler ()
		{
			if (cb_isFirstSampleFlagsPresent == null)
				cb_isFirstSampleFlagsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirstSampleFlagsPresent);
			return cb_isFirstSampleFlagsPresent;
		}

		/// <summary>
		/// Returns the managed IsFirstSampleFlagsPresent value to Java callers of an object backed
		/// by a managed subclass.
		/// </summary>
		static bool n_IsFirstSampleFlagsPresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFirstSampleFlagsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_isFirstSampleFlagsPresent;
		/// <summary>
		/// Read-only flag for whether first-sample flags are present. It keeps the Is prefix in its
		/// managed name, unlike the other flag properties.
		/// </summary>
		public virtual unsafe bool IsFirstSampleFlagsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isFirstSampleFlagsPresent' and count(parameter)=0]"
			[Register ("isFirstSampleFlagsPresent", "()Z", "GetIsFirstSampleFlagsPresentHandler")]
			get {
				if (id_isFirstSampleFlagsPresent == IntPtr.Zero)
					id_isFirstSampleFlagsPresent = JNIEnv.GetMethodID (class_ref, "isFirstSampleFlagsPresent", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFirstSampleFlagsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFirstSampleFlagsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isSampleCompositionTimeOffsetPresent.
		/// </summary>
		static Delegate cb_isSampleCompositionTimeOffsetPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleCompositionTimeOffsetPresentHandler ()
		{
			if (cb_isSampleCompositionTimeOffsetPresent == null)
				cb_isSampleCompositionTimeOffsetPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSampleCompositionTimeOffsetPresent);
			return cb_isSampleCompositionTimeOffsetPresent;
		}

		/// <summary>
		/// Gives Java the managed value of SampleCompositionTimeOffsetPresent.
		/// </summary>
		static bool n_IsSampleCompositionTimeOffsetPresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleCompositionTimeOffsetPresent;
		}

		/// <summary>
		/// Callback cache for setSampleCompositionTimeOffsetPresent(boolean).
		/// </summary>
		static Delegate cb_setSampleCompositionTimeOffsetPresent_Z;
		static Delegate GetSetSampleCompositionTimeOffsetPresent_ZHandler ()
		{
			if (cb_setSampleCompositionTimeOffsetPresent_Z == null)
				cb_setSampleCompositionTimeOffsetPresent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSampleCompositionTimeOffsetPresent_Z);
			return cb_setSampleCompositionTimeOffsetPresent_Z;
		}

		/// <summary>
		/// Writes the Java boolean argument through the managed property setter.
		/// </summary>
		static void n_SetSampleCompositionTimeOffsetPresent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleCompositionTimeOffsetPresent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isSampleCompositionTimeOffsetPresent;
		static IntPtr id_setSampleCompositionTimeOffsetPresent_Z;
		/// <summary>
		/// Flag read via isSampleCompositionTimeOffsetPresent and written via
		/// setSampleCompositionTimeOffsetPresent, dispatched like the other boolean flags.
		/// </summary>
		public virtual unsafe bool SampleCompositionTimeOffsetPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleCompositionTimeOffsetPresent' and count(parameter)=0]"
			[Register ("isSampleCompositionTimeOffsetPresent", "()Z", "GetIsSampleCompositionTimeOffsetPresentHandler")]
			get {
				if (id_isSampleCompositionTimeOffsetPresent == IntPtr.Zero)
					id_isSampleCompositionTimeOffsetPresent = JNIEnv.GetMethodID (class_ref, "isSampleCompositionTimeOffsetPresent", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSampleCompositionTimeOffsetPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSampleCompositionTimeOffsetPresent", "()Z"));
				} finally {
				}
			}
			[Register ("setSampleCompositionTimeOffsetPresent", "(Z)V", "GetSetSampleCompositionTimeOffsetPresent_ZHandler")]
			set {
				if (id_setSampleCompositionTimeOffsetPresent_Z == IntPtr.Zero)
					id_setSampleCompositionTimeOffsetPresent_Z = JNIEnv.GetMethodID (class_ref, "setSampleCompositionTimeOffsetPresent", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleCompositionTimeOffsetPresent_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleCompositionTimeOffsetPresent", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getSampleCount.
		/// </summary>
		static Delegate cb_getSampleCount;
#pragma warning disable 0169
		static Delegate GetGetSampleCountHandler ()
		{
			if (cb_getSampleCount == null)
				cb_getSampleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleCount);
			return cb_getSampleCount;
		}

		/// <summary>
		/// Returns the managed SampleCount to a Java caller.
		/// </summary>
		static long n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleCount;
		}
#pragma warning restore 0169

		static IntPtr id_getSampleCount;
		/// <summary>
		/// Number of samples as reported by Java, a long read with "()J". No setter is bound for it
		/// here.
		/// </summary>
		public virtual unsafe long SampleCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getSampleCount' and count(parameter)=0]"
			[Register ("getSampleCount", "()J", "GetGetSampleCountHandler")]
			get {
				if (id_getSampleCount == IntPtr.Zero)
					id_getSampleCount = JNIEnv.GetMethodID (class_ref, "getSampleCount", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSampleCount);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCount", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isSampleDurationPresent.
		/// </summary>
		static Delegate cb_isSampleDurationPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleDurationPresentHandler ()
		{
			if (cb_isSampleDurationPresent == null)
				cb_isSampleDurationPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSampleDurationPresent);
			return cb_isSampleDurationPresent;
		}

		/// <summary>
		/// Gives Java the managed SampleDurationPresent value.
		/// </summary>
		static bool n_IsSampleDurationPresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleDurationPresent;
		}

		/// <summary>
		/// Callback cache for setSampleDurationPresent(boolean).
		/// </summary>
		static Delegate cb_setSampleDurationPresent_Z;
		static Delegate GetSetSampleDurationPresent_ZHandler ()
		{
			if (cb_setSampleDurationPresent_Z == null)
				cb_setSampleDurationPresent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSampleDurationPresent_Z);
			return cb_setSampleDurationPresent_Z;
		}

		/// <summary>
		/// Writes the Java boolean argument into the managed SampleDurationPresent setter.
		/// </summary>
		static void n_SetSampleDurationPresent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleDurationPresent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isSampleDurationPresent;
		static IntPtr id_setSampleDurationPresent_Z;
		/// <summary>
		/// Flag for whether per-sample durations are present, read with "()Z" and written with
		/// "(Z)V".
		/// </summary>
		public virtual unsafe bool SampleDurationPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleDurationPresent' and count(parameter)=0]"
			[Register ("isSampleDurationPresent", "()Z", "GetIsSampleDurationPresentHandler")]
			get {
				if (id_isSampleDurationPresent == IntPtr.Zero)
					id_isSampleDurationPresent = JNIEnv.GetMethodID (class_ref, "isSampleDurationPresent", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSampleDurationPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSampleDurationPresent", "()Z"));
				} finally {
				}
			}
			[Register ("setSampleDurationPresent", "(Z)V", "GetSetSampleDurationPresent_ZHandler")]
			set {
				if (id_setSampleDurationPresent_Z == IntPtr.Zero)
					id_setSampleDurationPresent_Z = JNIEnv.GetMethodID (class_ref, "setSampleDurationPresent", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleDurationPresent_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDurationPresent", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isSampleFlagsPresent.
		/// </summary>
		static Delegate cb_isSampleFlagsPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleFlagsPresentHandler ()
		{
			if (cb_isSampleFlagsPresent == null)
				cb_isSampleFlagsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSampleFlagsPresent);
			return cb_isSampleFlagsPresent;
		}

		/// <summary>
		/// Gives Java the managed SampleFlagsPresent value.
		/// </summary>
		static bool n_IsSampleFlagsPresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleFlagsPresent;
		}

		/// <summary>
		/// Callback cache for setSampleFlagsPresent(boolean).
		/// </summary>
		static Delegate cb_setSampleFlagsPresent_Z;
		static Delegate GetSetSampleFlagsPresent_ZHandler ()
		{
			if (cb_setSampleFlagsPresent_Z == null)
				cb_setSampleFlagsPresent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSampleFlagsPresent_Z);
			return cb_setSampleFlagsPresent_Z;
		}

		/// <summary>
		/// Writes the Java boolean argument through the managed SampleFlagsPresent setter.
		/// </summary>
		static void n_SetSampleFlagsPresent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleFlagsPresent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isSampleFlagsPresent;
		static IntPtr id_setSampleFlagsPresent_Z;
		/// <summary>
		/// Flag for whether per-sample flags are present, using the same getter and setter dispatch
		/// as the other flags.
		/// </summary>
		public virtual unsafe bool SampleFlagsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleFlagsPresent' and count(parameter)=0]"
			[Register ("isSampleFlagsPresent", "()Z", "GetIsSampleFlagsPresentHandler")]
			get {
				if (id_isSampleFlagsPresent == IntPtr.Zero)
					id_isSampleFlagsPresent = JNIEnv.GetMethodID (class_ref, "isSampleFlagsPresent", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSampleFlagsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSampleFlagsPresent", "()Z"));
				} finally {
				}
			}
			[Register ("setSampleFlagsPresent", "(Z)V", "GetSetSampleFlagsPresent_ZHandler")]
			set {
				if (id_setSampleFlagsPresent_Z == IntPtr.Zero)
					id_setSampleFlagsPresent_Z = JNIEnv.GetMethodID (class_ref, "setSampleFlagsPresent", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleFlagsPresent_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleFlagsPresent", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isSampleSizePresent.
		/// </summary>
		static Delegate cb_isSampleSizePresent;
#pragma warning disable 0169
		static Delegate GetIsSampleSizePresentHandler ()
		{
			if (cb_isSampleSizePresent == null)
				cb_isSampleSizePresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSampleSizePresent);
			return cb_isSampleSizePresent;
		}

		/// <summary>
		/// Gives Java the managed SampleSizePresent value.
		/// </summary>
		static bool n_IsSampleSizePresent (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleSizePresent;
		}

		/// <summary>
		/// Callback cache for setSampleSizePresent(boolean).
		/// </summary>
		static Delegate cb_setSampleSizePresent_Z;
		static Delegate GetSetSampleSizePresent_ZHandler ()
		{
			if (cb_setSampleSizePresent_Z == null)
				cb_setSampleSizePresent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSampleSizePresent_Z);
			return cb_setSampleSizePresent_Z;
		}

		/// <summary>
		/// Writes the Java boolean argument through the managed SampleSizePresent setter.
		/// </summary>
		static void n_SetSampleSizePresent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleSizePresent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isSampleSizePresent;
		static IntPtr id_setSampleSizePresent_Z;
		/// <summary>
		/// Flag for whether per-sample sizes are present, read with "()Z" and written with "(Z)V".
		/// </summary>
		public virtual unsafe bool SampleSizePresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleSizePresent' and count(parameter)=0]"
			[Register ("isSampleSizePresent", "()Z", "GetIsSampleSizePresentHandler")]
			get {
				if (id_isSampleSizePresent == IntPtr.Zero)
					id_isSampleSizePresent = JNIEnv.GetMethodID (class_ref, "isSampleSizePresent", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSampleSizePresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSampleSizePresent", "()Z"));
				} finally {
				}
			}
			[Register ("setSampleSizePresent", "(Z)V", "GetSetSampleSizePresent_ZHandler")]
			set {
				if (id_setSampleSizePresent_Z == IntPtr.Zero)
					id_setSampleSizePresent_Z = JNIEnv.GetMethodID (class_ref, "setSampleSizePresent", "(Z)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleSizePresent_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleSizePresent", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for the Java _parseDetails(ByteBuffer) method.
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
		/// Lets a Java call to _parseDetails reach the managed _parseDetails on the wrapper found
		/// for native__this.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ByteBuffer argument is wrapped with DoNotTransfer, so the Java caller keeps
			// ownership of its buffer reference.
			Java.Nio.ByteBuffer? p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Callback cache for the Java getContent(ByteBuffer) method.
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
		/// Forwards Java getContent calls to the managed GetContent, wrapping the buffer the same
		/// way as the parse callback.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer? p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Callback cache for getSampleCompositionTimeOffsets, whose delegate returns a JNI array
		/// handle.
		/// </summary>
		static Delegate cb_getSampleCompositionTimeOffsets;
#pragma warning disable 0169
		static Delegate GetGetSampleCompositionTimeOffsetsHandler ()
		{
			if (cb_getSampleCompositionTimeOffsets == null)
				cb_getSampleCompositionTimeOffsets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleCompositionTimeOffsets);
			return cb_getSampleCompositionTimeOffsets;
		}

		/// <summary>
		/// JNIEnv.NewArray turns the managed long[] result into a new Java long array, so Java
		/// receives a "[J" value.
		/// </summary>
		static IntPtr n_GetSampleCompositionTimeOffsets (IntPtr jnienv, IntPtr native__this)
		{
			TrackRunBox __this = Java.Lang.Object.GetObject<TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleCompositionTimeOffsets ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getSampleCompositionTimeOffsets, signature "()[J": no arguments and
		/// a long array result.
		/// </summary>
		static IntPtr id_getSampleCompositionTimeOffsets;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getSampleCompositionTimeOffsets' and count(parameter)=0]"
		[Register ("getSampleCompositionTimeOffsets", "()[J", "GetGetSampleCompositionTimeOffsetsHandler")]
		public virtual unsafe long[] GetSampleCompositionTimeOffsets ()
		{
			if (id_getSampleCompositionTimeOffsets == IntPtr.Zero)
				id_getSampleCompositionTimeOffsets = JNIEnv.GetMethodID (class_ref, "getSampleCompositionTimeOffsets", "()[J");
			try {
				// JNIEnv.GetArray turns the returned Java array into a managed array of the
				// element type given by typeof(long), hence the cast to long[]; with
				// TransferLocalRef it takes responsibility for the local array reference.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleCompositionTimeOffsets), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCompositionTimeOffsets", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']"
		[Register ("com/coremedia/iso/boxes/fragment/TrackRunBox$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : Java.Lang.Object {
			/// <summary>
			/// Wraps an existing Java Entry reference without running a Java constructor.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of Entry's no-argument Java constructor. It is separate from the outer
			/// id_ctor because it is resolved against Entry's own class_ref.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/constructor[@name='TrackRunBox.Entry' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Entry ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skip construction when a handle is already attached, as in the outer
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass of Entry instantiates its own Java peer with "()V"
					// instead of the bound Entry class.
					if (GetType () != typeof (Entry)) {
						SetHandle (
								Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// Exact Entry type: cache the constructor ID, then allocate and construct from
					// Entry's class_ref.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Class handle storage for Entry alone; it is not shared with the outer class's field
			/// of the same name.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Looks up the nested Java class by its binary name, in which $ separates the outer
			/// and inner class names, and caches the handle in Entry's java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackRunBox$Entry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Entry has its own dispatch thresholds, so a subclass of Entry is judged apart from
			/// any subclass of TrackRunBox.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Cached method ID for the four-argument Entry constructor.
			/// </summary>
			static IntPtr id_ctor_JJLcom_coremedia_iso_boxes_fragment_SampleFlags_I;
			/// <summary>
			/// Builds a Java Entry from duration, size, flags and composition offset. The signature
			/// reads as long, long, SampleFlags, int with a void result, and the arguments must
			/// keep that order.
			/// </summary>
			[Register (".ctor", "(JJLcom/coremedia/iso/boxes/fragment/SampleFlags;I)V", "")]
			public unsafe Entry (long sampleDuration, long sampleSize, SampleFlags sampleFlags, int sampleCompositionTimeOffset)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// One signature string serves the subclass path, the method ID lookup and both
				// create calls, so they cannot drift apart.
				const string __id = "(JJLcom/coremedia/iso/boxes/fragment/SampleFlags;I)V";
				try {
					// The arguments sit in a stack-allocated array of four JValues that lasts
					// until the constructor returns; indexes 0 to 3 follow the signature's
					// parameter order.
					var __parms = stackalloc JValue[4];
					__parms [0] = new JValue (sampleDuration);
					__parms [1] = new JValue (sampleSize);
					// The SampleFlags wrapper becomes an object argument holding its Java handle.
					__parms [2] = new JValue (sampleFlags);
					__parms [3] = new JValue (sampleCompositionTimeOffset);
					// A managed subclass of Entry builds its own Java peer, passing the same four
					// arguments to the matching constructor signature.
					if (GetType () != typeof (Entry)) {
						SetHandle (
								Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __parms),
								JniHandleOwnership.TransferLocalRef);
						Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __parms);
						return;
					}

					// Exact-type path: resolve the four-argument constructor once against
					// class_ref and reuse the ID.
					if (id_ctor_JJLcom_coremedia_iso_boxes_fragment_SampleFlags_I == IntPtr.Zero)
						id_ctor_JJLcom_coremedia_iso_boxes_fragment_SampleFlags_I = JNIEnv.GetMethodID (class_ref, "<init>", __id);
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_JJLcom_coremedia_iso_boxes_fragment_SampleFlags_I, __parms),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JJLcom_coremedia_iso_boxes_fragment_SampleFlags_I, __parms);
				} finally {
					// GC.KeepAlive keeps the sampleFlags wrapper reachable until the JNI calls
					// have finished. After its handle goes into __parms, nothing else in the
					// method refers to it, and a collection could otherwise release it mid-call.
					global::System.GC.KeepAlive (sampleFlags);
				}
			}

			/// <summary>
			/// Callback cache for getSampleCompositionTimeOffset.
			/// </summary>
			static Delegate cb_getSampleCompositionTimeOffset;
#pragma warning disable 0169
			static Delegate GetGetSampleCompositionTimeOffsetHandler ()
			{
				if (cb_getSampleCompositionTimeOffset == null)
					cb_getSampleCompositionTimeOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleCompositionTimeOffset);
				return cb_getSampleCompositionTimeOffset;
			}

			/// <summary>
			/// Returns the managed SampleCompositionTimeOffset to a Java caller.
			/// </summary>
			static long n_GetSampleCompositionTimeOffset (IntPtr jnienv, IntPtr native__this)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleCompositionTimeOffset;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getSampleCompositionTimeOffset "()J".
			/// </summary>
			static IntPtr id_getSampleCompositionTimeOffset;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleCompositionTimeOffset' and count(parameter)=0]"
			public virtual unsafe long SampleCompositionTimeOffset {
				// Read as a Java long, although the constructor and SetSampleCompositionTimeOffset
				// take an int. There is no property setter; writes go through that method instead.
				[Register ("getSampleCompositionTimeOffset", "()J", "GetGetSampleCompositionTimeOffsetHandler")]
				get {
					if (id_getSampleCompositionTimeOffset == IntPtr.Zero)
						id_getSampleCompositionTimeOffset = JNIEnv.GetMethodID (class_ref, "getSampleCompositionTimeOffset", "()J");
					try {
						// Same virtual or non-virtual dispatch as the outer class, judged against
						// Entry's thresholds.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSampleCompositionTimeOffset);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCompositionTimeOffset", "()J"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback cache for getSampleDuration.
			/// </summary>
			static Delegate cb_getSampleDuration;
#pragma warning disable 0169
			static Delegate GetGetSampleDurationHandler ()
			{
				if (cb_getSampleDuration == null)
					cb_getSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleDuration);
				return cb_getSampleDuration;
			}

			/// <summary>
			/// Returns the managed SampleDuration to Java.
			/// </summary>
			static long n_GetSampleDuration (IntPtr jnienv, IntPtr native__this)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleDuration;
			}

			/// <summary>
			/// Callback cache for setSampleDuration(long).
			/// </summary>
			static Delegate cb_setSampleDuration_J;
			static Delegate GetSetSampleDuration_JHandler ()
			{
				if (cb_setSampleDuration_J == null)
					cb_setSampleDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleDuration_J);
				return cb_setSampleDuration_J;
			}

			/// <summary>
			/// Writes the Java long argument through the managed SampleDuration setter.
			/// </summary>
			static void n_SetSampleDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleDuration = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Getter and setter method IDs for the duration, cached independently.
			/// </summary>
			static IntPtr id_getSampleDuration;
			static IntPtr id_setSampleDuration_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleDuration' and count(parameter)=0]"
			public virtual unsafe long SampleDuration {
				// Duration of one sample, a Java long read with "()J".
				[Register ("getSampleDuration", "()J", "GetGetSampleDurationHandler")]
				get {
					if (id_getSampleDuration == IntPtr.Zero)
						id_getSampleDuration = JNIEnv.GetMethodID (class_ref, "getSampleDuration", "()J");
					try {
						if (GetType () == ThresholdType)

							return JNIEnv.CallLongMethod  (Handle, id_getSampleDuration);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDuration", "()J"));
					} finally {
					}
				}
				// Written with "(J)V"; the long travels in a single JValue.
				[Register ("setSampleDuration", "(J)V", "GetSetSampleDuration_JHandler")]
				set {
					if (id_setSampleDuration_J == IntPtr.Zero)
						id_setSampleDuration_J = JNIEnv.GetMethodID (class_ref, "setSampleDuration", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleDuration_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDuration", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback cache for getSampleFlags.
			/// </summary>
			static Delegate cb_getSampleFlags;
#pragma warning disable 0169
			static Delegate GetGetSampleFlagsHandler ()
			{
				if (cb_getSampleFlags == null)
					cb_getSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleFlags);
				return cb_getSampleFlags;
			}

			/// <summary>
			/// Turns the managed SampleFlags wrapper into a local reference for the Java caller.
			/// </summary>
			static IntPtr n_GetSampleFlags (IntPtr jnienv, IntPtr native__this)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SampleFlags);
			}

			/// <summary>
			/// Callback cache for setSampleFlags(SampleFlags).
			/// </summary>
			static Delegate cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
			static Delegate GetSetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
			{
				if (cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
					cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
				return cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
			}

			static void n_SetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming flags reference is wrapped with DoNotTransfer, so the Java caller
				// keeps its reference.
				Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? p0 = Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.SampleFlags = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSampleFlags;
			static IntPtr id_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleFlags' and count(parameter)=0]"
			public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags SampleFlags {
				// Per-sample flags object, exchanged as a Java SampleFlags reference.
				[Register ("getSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetSampleFlagsHandler")]
				get {
					if (id_getSampleFlags == IntPtr.Zero)
						id_getSampleFlags = JNIEnv.GetMethodID (class_ref, "getSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;");
					try {

						// The result is wrapped with TransferLocalRef, so the managed wrapper owns
						// the local reference.
						if (GetType () == ThresholdType)
							return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallObjectMethod  (Handle, id_getSampleFlags), JniHandleOwnership.TransferLocalRef)!;
						else
							return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;")), JniHandleOwnership.TransferLocalRef)!;
					} finally {
					}
				}
				// The setter passes the wrapper's Java handle as the single object argument.
				[Register ("setSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
				set {
					if (id_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == IntPtr.Zero)
						id_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNIEnv.GetMethodID (class_ref, "setSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback cache for getSampleSize.
			/// </summary>
			static Delegate cb_getSampleSize;
#pragma warning disable 0169
			static Delegate GetGetSampleSizeHandler ()
			{
				if (cb_getSampleSize == null)
					cb_getSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleSize);
				return cb_getSampleSize;
			}

			/// <summary>
			/// Returns the managed SampleSize to Java.
			/// </summary>
			static long n_GetSampleSize (IntPtr jnienv, IntPtr native__this)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleSize;
			}

			/// <summary>
			/// Callback cache for setSampleSize(long).
			/// </summary>
			static Delegate cb_setSampleSize_J;
			static Delegate GetSetSampleSize_JHandler ()
			{
				if (cb_setSampleSize_J == null)
					cb_setSampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleSize_J);
				return cb_setSampleSize_J;
			}

			/// <summary>
			/// Writes the Java long argument through the managed SampleSize setter.
			/// </summary>
			static void n_SetSampleSize_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleSize = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSampleSize;
			static IntPtr id_setSampleSize_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleSize' and count(parameter)=0]"
			public virtual unsafe long SampleSize {
				// Size of one sample as a Java long, read with "()J".
				[Register ("getSampleSize", "()J", "GetGetSampleSizeHandler")]
				get {
					if (id_getSampleSize == IntPtr.Zero)
						id_getSampleSize = JNIEnv.GetMethodID (class_ref, "getSampleSize", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSampleSize);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSize", "()J"));
					} finally {
					}
				}
				// Written with "(J)V", with the same dispatch rule as the getter.
				[Register ("setSampleSize", "(J)V", "GetSetSampleSize_JHandler")]
				set {
					if (id_setSampleSize_J == IntPtr.Zero)
						id_setSampleSize_J = JNIEnv.GetMethodID (class_ref, "setSampleSize", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleSize_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleSize", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback cache for setSampleCompositionTimeOffset(int). Because no property setter
			/// exists, its n_ method calls the managed method instead.
			/// </summary>
			static Delegate cb_setSampleCompositionTimeOffset_I;
			static Delegate GetSetSampleCompositionTimeOffset_IHandler ()
			{
				if (cb_setSampleCompositionTimeOffset_I == null)
					cb_setSampleCompositionTimeOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSampleCompositionTimeOffset_I);
				return cb_setSampleCompositionTimeOffset_I;
			}

			/// <summary>
			/// Forwards the Java int argument to the managed SetSampleCompositionTimeOffset, which
			/// may be overridden.
			/// </summary>
			static void n_SetSampleCompositionTimeOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				TrackRunBox.Entry __this = Java.Lang.Object.GetObject<TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetSampleCompositionTimeOffset (p0);
			}

			/// <summary>
			/// Cached method ID for setSampleCompositionTimeOffset "(I)V".
			/// </summary>
			static IntPtr id_setSampleCompositionTimeOffset_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='setSampleCompositionTimeOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleCompositionTimeOffset", "(I)V", "GetSetSampleCompositionTimeOffset_IHandler")]
			public virtual unsafe void SetSampleCompositionTimeOffset (int sampleCompositionTimeOffset)
			{
				// Resolved against Entry's class_ref on first call and reused afterwards.
				if (id_setSampleCompositionTimeOffset_I == IntPtr.Zero)
					id_setSampleCompositionTimeOffset_I = JNIEnv.GetMethodID (class_ref, "setSampleCompositionTimeOffset", "(I)V");
				try {
					// Unlike the property setters, which pass one JValue directly, this method
					// builds a one-element JValue array on the stack and passes its pointer.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (sampleCompositionTimeOffset);
					// Exact Entry type calls virtually; a managed subclass calls Entry's Java
					// method non-virtually, so it does not re-enter its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSampleCompositionTimeOffset_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleCompositionTimeOffset", "(I)V"), __args);
				} finally {
				}
			}
		}
	}
}
