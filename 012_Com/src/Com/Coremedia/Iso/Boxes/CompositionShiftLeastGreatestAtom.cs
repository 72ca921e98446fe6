/*
 * Wraps a Java box class for managed code over JNI: five int get/set property pairs, a protected
 * long ContentSize getter, and static callbacks for a ByteBuffer parse hook and a ByteBuffer
 * content hook. Managed accessors call Java through method IDs that are looked up on first use and
 * cached in static fields. The static n_ methods, handed out by the handler methods named in the
 * Register attributes, carry calls from Java back into managed overrides. Every member reaches the
 * Java class through class_ref, which fills java_class_handle on its first use. Each accessor
 * makes a virtual JNI call when the runtime type is exactly this class, and a non-virtual call on
 * ThresholdClass for subclasses.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	/// <java-name>
	/// com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom
	/// </java-name>
	[global::Android.Runtime.Register("com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom", DoNotGenerateAcw=true)]
	public partial class CompositionShiftLeastGreatestAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Caches the Java class reference that class_ref resolves. The new modifier hides the base
		/// box class's field of the same name, so this class and its base each keep their own Java
		/// class.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. The transfer
		/// value tells the base constructor whether to take over javaReference or leave the
		/// caller's reference alone.
		/// </summary>
		protected CompositionShiftLeastGreatestAtom(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It stays zero until the first
		/// construction of an exact CompositionShiftLeastGreatestAtom, and is reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/constructor[@name='CompositionShiftLeastGreatestAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CompositionShiftLeastGreatestAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already attached a Java object. This
			// happens when Java created the instance first, so creating a second Java object here
			// must be avoided.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java-side type, not of this
				// class. Otherwise Java calls to overridden methods would never reach the
				// subclass.
				if (GetType () != typeof (CompositionShiftLeastGreatestAtom)) {
					// Creates the Java object from the subclass's type and its ()V signature.
					// TransferLocalRef lets SetHandle take over the local reference that JNI
					// returns, so the wrapper owns it and no reference is leaked.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above. The return skips
					// the exact-type path below.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor's method ID is looked up once and then reused. class_ref must
				// resolve first, because the lookup needs the class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass branch, but with the cached class and
				// constructor ID. Allocation and the constructor call are separate steps, so
				// Handle is already set while the Java constructor runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI path on first use, storing the result in
		/// java_class_handle. Later calls return the stored reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class whose own implementations the non-virtual calls below invoke when the instance
		/// is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every accessor. Only an exact match takes the ordinary
		/// virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CompositionShiftLeastGreatestAtom); }
		}

		/// <summary>
		/// Holds the delegate for Java calls to getCompositionOffsetToDisplayOffsetShift, created
		/// once so repeated registrations reuse one delegate.
		/// </summary>
		static Delegate cb_getCompositionOffsetToDisplayOffsetShift;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. The runtime calls it to get the native entry
		/// point when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetCompositionOffsetToDisplayOffsetShiftHandler ()
		{
			if (cb_getCompositionOffsetToDisplayOffsetShift == null)
				cb_getCompositionOffsetToDisplayOffsetShift = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCompositionOffsetToDisplayOffsetShift);
			return cb_getCompositionOffsetToDisplayOffsetShift;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed wrapper for native__this and returns the
		/// property, which dispatches to any managed override.
		/// </summary>
		static int n_GetCompositionOffsetToDisplayOffsetShift (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer wraps the incoming reference without taking ownership, since Java owns
			// it for the length of the call.
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CompositionOffsetToDisplayOffsetShift;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the setter callback. Like the getter's delegate, it is built once on first
		/// request.
		/// </summary>
		static Delegate cb_setCompositionOffsetToDisplayOffsetShift_I;
#pragma warning disable 0169
		static Delegate GetSetCompositionOffsetToDisplayOffsetShift_IHandler ()
		{
			if (cb_setCompositionOffsetToDisplayOffsetShift_I == null)
				cb_setCompositionOffsetToDisplayOffsetShift_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCompositionOffsetToDisplayOffsetShift_I);
			return cb_setCompositionOffsetToDisplayOffsetShift_I;
		}

		/// <summary>
		/// Java passes the new value as p0. The value is assigned through the managed property, so
		/// a subclass override runs.
		/// </summary>
		static void n_SetCompositionOffsetToDisplayOffsetShift_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CompositionOffsetToDisplayOffsetShift = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCompositionOffsetToDisplayOffsetShift;
		static IntPtr id_setCompositionOffsetToDisplayOffsetShift_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getCompositionOffsetToDisplayOffsetShift' and count(parameter)=0]"
		public virtual unsafe int CompositionOffsetToDisplayOffsetShift {
			// The third Register argument names the handler method above, which links this Java
			// method to the n_ callback.
			[Register ("getCompositionOffsetToDisplayOffsetShift", "()I", "GetGetCompositionOffsetToDisplayOffsetShiftHandler")]
			get {
				// Looked up against class_ref, not the runtime class, so the ID is for this
				// class's declared method.
				if (id_getCompositionOffsetToDisplayOffsetShift == IntPtr.Zero)
					id_getCompositionOffsetToDisplayOffsetShift = JNIEnv.GetMethodID (class_ref, "getCompositionOffsetToDisplayOffsetShift", "()I");
				try {

					// For an exact instance, a virtual call is correct. For a subclass, a virtual
					// call would dispatch into the managed override, which may call back here
					// without end. The non-virtual call runs ThresholdClass's own method instead,
					// looking its ID up on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCompositionOffsetToDisplayOffsetShift);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionOffsetToDisplayOffsetShift", "()I"));
				} finally {
				}
			}
			// Links the Java setter to GetSetCompositionOffsetToDisplayOffsetShift_IHandler.
			[Register ("setCompositionOffsetToDisplayOffsetShift", "(I)V", "GetSetCompositionOffsetToDisplayOffsetShift_IHandler")]
			set {
				if (id_setCompositionOffsetToDisplayOffsetShift_I == IntPtr.Zero)
					id_setCompositionOffsetToDisplayOffsetShift_I = JNIEnv.GetMethodID (class_ref, "setCompositionOffsetToDisplayOffsetShift", "(I)V");
				try {
					// Same dispatch rule as the getter. JValue packs the int as the single JNI
					// argument matching the (I)V signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCompositionOffsetToDisplayOffsetShift_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCompositionOffsetToDisplayOffsetShift", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getContentSize, built once on first request.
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
		/// Lets a Java-side getContentSize call reach a managed override of the protected
		/// ContentSize property.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContentSize with signature ()J, which returns a Java long read as a C#
		/// long.
		/// </summary>
		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// Read-only: there is no setter registration, and the value comes entirely from the
			// Java getContentSize method.
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// An exact instance uses a virtual long call. A subclass calls
					// ThresholdClass's implementation non-virtually, so an override that reads
					// base.ContentSize does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getDisplayEndTime.
		/// </summary>
		static Delegate cb_getDisplayEndTime;
#pragma warning disable 0169
		static Delegate GetGetDisplayEndTimeHandler ()
		{
			if (cb_getDisplayEndTime == null)
				cb_getDisplayEndTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDisplayEndTime);
			return cb_getDisplayEndTime;
		}

		/// <summary>
		/// Returns DisplayEndTime of the managed wrapper for native__this, running any override.
		/// </summary>
		static int n_GetDisplayEndTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisplayEndTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setDisplayEndTime.
		/// </summary>
		static Delegate cb_setDisplayEndTime_I;
#pragma warning disable 0169
		static Delegate GetSetDisplayEndTime_IHandler ()
		{
			if (cb_setDisplayEndTime_I == null)
				cb_setDisplayEndTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDisplayEndTime_I);
			return cb_setDisplayEndTime_I;
		}

		/// <summary>
		/// Stores p0 through the managed DisplayEndTime setter.
		/// </summary>
		static void n_SetDisplayEndTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayEndTime = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDisplayEndTime;
		static IntPtr id_setDisplayEndTime_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getDisplayEndTime' and count(parameter)=0]"
		public virtual unsafe int DisplayEndTime {
			[Register ("getDisplayEndTime", "()I", "GetGetDisplayEndTimeHandler")]
			get {
				// Resolved once from class_ref and reused by every later exact-type read.
				if (id_getDisplayEndTime == IntPtr.Zero)
					id_getDisplayEndTime = JNIEnv.GetMethodID (class_ref, "getDisplayEndTime", "()I");
				try {

					// Exact type: virtual call. Subclass: non-virtual call on ThresholdClass, so
					// the Java base implementation runs rather than the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDisplayEndTime);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayEndTime", "()I"));
				} finally {
				}
			}
			// Connects the Java setter to GetSetDisplayEndTime_IHandler.
			[Register ("setDisplayEndTime", "(I)V", "GetSetDisplayEndTime_IHandler")]
			set {
				if (id_setDisplayEndTime_I == IntPtr.Zero)
					id_setDisplayEndTime_I = JNIEnv.GetMethodID (class_ref, "setDisplayEndTime", "(I)V");
				try {
					// Same dispatch as the getter, with value passed through JValue.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDisplayEndTime_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayEndTime", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getDisplayStartTime.
		/// </summary>
		static Delegate cb_getDisplayStartTime;
#pragma warning disable 0169
		static Delegate GetGetDisplayStartTimeHandler ()
		{
			if (cb_getDisplayStartTime == null)
				cb_getDisplayStartTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDisplayStartTime);
			return cb_getDisplayStartTime;
		}

		/// <summary>
		/// Reads DisplayStartTime from the managed object wrapping native__this.
		/// </summary>
		static int n_GetDisplayStartTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisplayStartTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setDisplayStartTime.
		/// </summary>
		static Delegate cb_setDisplayStartTime_I;
#pragma warning disable 0169
		static Delegate GetSetDisplayStartTime_IHandler ()
		{
			if (cb_setDisplayStartTime_I == null)
				cb_setDisplayStartTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDisplayStartTime_I);
			return cb_setDisplayStartTime_I;
		}

		/// <summary>
		/// Assigns p0 to DisplayStartTime on the managed wrapper.
		/// </summary>
		static void n_SetDisplayStartTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisplayStartTime = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method IDs for the display start time getter and setter.
		/// </summary>
		static IntPtr id_getDisplayStartTime;
		static IntPtr id_setDisplayStartTime_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getDisplayStartTime' and count(parameter)=0]"
		public virtual unsafe int DisplayStartTime {
			[Register ("getDisplayStartTime", "()I", "GetGetDisplayStartTimeHandler")]
			get {
				// First use fills the ID. Later reads skip the lookup.
				if (id_getDisplayStartTime == IntPtr.Zero)
					id_getDisplayStartTime = JNIEnv.GetMethodID (class_ref, "getDisplayStartTime", "()I");
				try {

					// Chooses a virtual or non-virtual int call by comparing the runtime type with
					// ThresholdType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDisplayStartTime);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayStartTime", "()I"));
				} finally {
				}
			}
			// Connects the Java setter to GetSetDisplayStartTime_IHandler.
			[Register ("setDisplayStartTime", "(I)V", "GetSetDisplayStartTime_IHandler")]
			set {
				if (id_setDisplayStartTime_I == IntPtr.Zero)
					id_setDisplayStartTime_I = JNIEnv.GetMethodID (class_ref, "setDisplayStartTime", "(I)V");
				try {
					// A subclass takes the non-virtual path, looking up the method ID on
					// ThresholdClass for this call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDisplayStartTime_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayStartTime", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getGreatestDisplayOffset.
		/// </summary>
		static Delegate cb_getGreatestDisplayOffset;
#pragma warning disable 0169
		static Delegate GetGetGreatestDisplayOffsetHandler ()
		{
			if (cb_getGreatestDisplayOffset == null)
				cb_getGreatestDisplayOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGreatestDisplayOffset);
			return cb_getGreatestDisplayOffset;
		}

		/// <summary>
		/// Returns GreatestDisplayOffset from the managed wrapper.
		/// </summary>
		static int n_GetGreatestDisplayOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GreatestDisplayOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setGreatestDisplayOffset.
		/// </summary>
		static Delegate cb_setGreatestDisplayOffset_I;
#pragma warning disable 0169
		static Delegate GetSetGreatestDisplayOffset_IHandler ()
		{
			if (cb_setGreatestDisplayOffset_I == null)
				cb_setGreatestDisplayOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGreatestDisplayOffset_I);
			return cb_setGreatestDisplayOffset_I;
		}

		/// <summary>
		/// Writes p0 through the managed GreatestDisplayOffset setter.
		/// </summary>
		static void n_SetGreatestDisplayOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GreatestDisplayOffset = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the greatest display offset accessors.
		/// </summary>
		static IntPtr id_getGreatestDisplayOffset;
		static IntPtr id_setGreatestDisplayOffset_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getGreatestDisplayOffset' and count(parameter)=0]"
		public virtual unsafe int GreatestDisplayOffset {
			[Register ("getGreatestDisplayOffset", "()I", "GetGetGreatestDisplayOffsetHandler")]
			get {
				// Same lazy lookup as the other getters.
				if (id_getGreatestDisplayOffset == IntPtr.Zero)
					id_getGreatestDisplayOffset = JNIEnv.GetMethodID (class_ref, "getGreatestDisplayOffset", "()I");
				try {

					// Exact instances call virtually. Subclasses call ThresholdClass's own method,
					// which avoids re-entering the managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getGreatestDisplayOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGreatestDisplayOffset", "()I"));
				} finally {
				}
			}
			// Connects the Java setter to GetSetGreatestDisplayOffset_IHandler.
			[Register ("setGreatestDisplayOffset", "(I)V", "GetSetGreatestDisplayOffset_IHandler")]
			set {
				if (id_setGreatestDisplayOffset_I == IntPtr.Zero)
					id_setGreatestDisplayOffset_I = JNIEnv.GetMethodID (class_ref, "setGreatestDisplayOffset", "(I)V");
				try {
					// Passes value as one JValue argument, matching (I)V.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setGreatestDisplayOffset_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGreatestDisplayOffset", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getLeastDisplayOffset.
		/// </summary>
		static Delegate cb_getLeastDisplayOffset;
#pragma warning disable 0169
		static Delegate GetGetLeastDisplayOffsetHandler ()
		{
			if (cb_getLeastDisplayOffset == null)
				cb_getLeastDisplayOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLeastDisplayOffset);
			return cb_getLeastDisplayOffset;
		}

		/// <summary>
		/// Returns LeastDisplayOffset from the managed wrapper.
		/// </summary>
		static int n_GetLeastDisplayOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LeastDisplayOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setLeastDisplayOffset.
		/// </summary>
		static Delegate cb_setLeastDisplayOffset_I;
#pragma warning disable 0169
		static Delegate GetSetLeastDisplayOffset_IHandler ()
		{
			if (cb_setLeastDisplayOffset_I == null)
				cb_setLeastDisplayOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLeastDisplayOffset_I);
			return cb_setLeastDisplayOffset_I;
		}

		/// <summary>
		/// Writes p0 through the managed LeastDisplayOffset setter.
		/// </summary>
		static void n_SetLeastDisplayOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LeastDisplayOffset = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the least display offset accessors.
		/// </summary>
		static IntPtr id_getLeastDisplayOffset;
		static IntPtr id_setLeastDisplayOffset_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionShiftLeastGreatestAtom']/method[@name='getLeastDisplayOffset' and count(parameter)=0]"
		public virtual unsafe int LeastDisplayOffset {
			[Register ("getLeastDisplayOffset", "()I", "GetGetLeastDisplayOffsetHandler")]
			get {
				// Looked up on the first read and reused after that.
				if (id_getLeastDisplayOffset == IntPtr.Zero)
					id_getLeastDisplayOffset = JNIEnv.GetMethodID (class_ref, "getLeastDisplayOffset", "()I");
				try {

					// Dispatch follows the same exact-type rule as every other accessor here.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLeastDisplayOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLeastDisplayOffset", "()I"));
				} finally {
				}
			}
			// Connects the Java setter to GetSetLeastDisplayOffset_IHandler.
			[Register ("setLeastDisplayOffset", "(I)V", "GetSetLeastDisplayOffset_IHandler")]
			set {
				if (id_setLeastDisplayOffset_I == IntPtr.Zero)
					id_setLeastDisplayOffset_I = JNIEnv.GetMethodID (class_ref, "setLeastDisplayOffset", "(I)V");
				try {
					// Subclasses reach the Java implementation through a non-virtual call, so a
					// managed override can call base without looping.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLeastDisplayOffset_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLeastDisplayOffset", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to the _parseDetails method that takes a ByteBuffer, built once
		/// on first request.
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
		/// Carries a Java _parseDetails call into managed code, wrapping both the box and the
		/// buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer is wrapped with DoNotTransfer, so the managed ByteBuffer does not own
			// Java's reference to it.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to getContent with a ByteBuffer argument.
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
		/// Wraps native__this and the buffer, then hands the buffer to the managed GetContent
		/// method.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slots for the ByteBuffer parse and content methods.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
