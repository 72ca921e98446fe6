/*
 * Binds the Java class com/coremedia/iso/boxes/sampleentry/TextSampleEntry and its nested
 * BoxRecord and StyleRecord classes to managed code through JNI. Each managed member looks up a
 * Java method ID, calls it on the Java object behind Handle, and converts arguments and results
 * between managed values and JNI references. When the object is exactly TextSampleEntry the call
 * dispatches virtually. When it is a managed subclass, the call goes nonvirtually to this class's
 * Java implementation, so a managed override that calls its base member does not loop back into
 * itself. The static n_ methods handle calls in the opposite direction: Java reaches them through
 * delegates built by the Get...Handler methods, and they forward to the virtual managed members.
 * Class references, method IDs and callback delegates sit in static fields that are filled on
 * first use and shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']"
	[global::Android.Runtime.Register("com/coremedia/iso/boxes/sampleentry/TextSampleEntry", DoNotGenerateAcw=true)]
	public partial class TextSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {
		
		/// <summary>
		/// Mirrors the Java static field TYPE1. Because it is a const, its value is compiled into
		/// every caller and is not read from Java at run time.
		/// </summary>
		[global::Android.Runtime.Register ("TYPE1")]
		public  const string Type1 = (string) "tx3g";
		
		/// <summary>
		/// Mirrors the Java static field TYPE_ENCRYPTED. Like Type1, it is a compile-time constant
		/// and needs no JNI lookup.
		/// </summary>
		[global::Android.Runtime.Register ("TYPE_ENCRYPTED")]
		public  const string TypeEncrypted = (string) "enct";
		/// <summary>
		/// JNI class reference for TextSampleEntry. It stays IntPtr.Zero until the first read of
		/// class_ref fills it, and this class keeps it apart from any inherited field of the same
		/// name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// On first access FindClass resolves the Java class and writes it into java_class_handle
		/// through the ref argument; later reads return the stored handle. Every method ID lookup
		/// in the outer class starts here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that holds this type's own method bodies. Every nonvirtual call
		/// below targets it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this with GetType(). If they are equal the object is exactly
		/// TextSampleEntry; any other result means a managed subclass, and the member switches to
		/// the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TextSampleEntry); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call.
		/// transfer decides whether the wrapper takes over the reference it is handed.
		/// </summary>
		protected TextSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the parameterless Java constructor. It is looked up on the first direct
		/// construction and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/constructor[@name='TextSampleEntry' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TextSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle at this point means a Java peer was already attached before this
			// body ran. Returning early keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, so the instance is
				// created from GetType() with the "()V" signature instead of from class_ref. For
				// example, new MySub() for a class MySub deriving from TextSampleEntry takes this
				// branch and returns before the cached constructor ID is touched.
				if (GetType () != typeof (TextSampleEntry)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct construction path. It caches the constructor ID, allocates the Java
				// object, then runs its constructor. TransferLocalRef lets the wrapper take
				// ownership of the local reference that StartCreateInstance returns.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for isContinuousKaraoke. It is null until the runtime first asks for
		/// it, and keeping it in a static field keeps it reachable while Java can still call it.
		/// </summary>
		static Delegate cb_isContinuousKaraoke;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method, and the runtime finds it by that name
		/// when it registers native methods for a managed subclass. It builds the delegate once and
		/// returns the same instance on every later request.
		/// </summary>
		static Delegate GetIsContinuousKaraokeHandler ()
		{
			if (cb_isContinuousKaraoke == null)
				cb_isContinuousKaraoke = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsContinuousKaraoke);
			return cb_isContinuousKaraoke;
		}

		/// <summary>
		/// Entry point from Java. It resolves the managed wrapper for native__this with
		/// DoNotTransfer, so the reference Java passed is not taken over. It then reads the virtual
		/// property, which lets a subclass override supply the value.
		/// </summary>
		static bool n_IsContinuousKaraoke (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContinuousKaraoke;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setContinuousKaraoke. The _Z suffix follows the Java signature's
		/// single boolean parameter.
		/// </summary>
		static Delegate cb_setContinuousKaraoke_Z;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily on the first request, in the same way as the getter's handler.
		/// </summary>
		static Delegate GetSetContinuousKaraoke_ZHandler ()
		{
			if (cb_setContinuousKaraoke_Z == null)
				cb_setContinuousKaraoke_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetContinuousKaraoke_Z);
			return cb_setContinuousKaraoke_Z;
		}

		/// <summary>
		/// Java's boolean argument arrives as p0 and is assigned through the virtual setter, so a
		/// managed override of the setter receives it.
		/// </summary>
		static void n_SetContinuousKaraoke_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContinuousKaraoke = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isContinuousKaraoke. The getter's first call caches it, and only the
		/// virtual branch uses it.
		/// </summary>
		static IntPtr id_isContinuousKaraoke;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isContinuousKaraoke' and count(parameter)=0]"
		public virtual bool ContinuousKaraoke {
			// Two dispatch paths. For an exact TextSampleEntry the cached ID is called virtually
			// and Java picks the implementation. Otherwise this class's Java method is called
			// nonvirtually, because a virtual call on a subclass's peer would come back through
			// n_IsContinuousKaraoke into the override. Example: an override returning
			// !base.ContinuousKaraoke reaches the else branch and receives the Java value instead
			// of calling itself.
			[Register ("isContinuousKaraoke", "()Z", "GetIsContinuousKaraokeHandler")]
			get {
				if (id_isContinuousKaraoke == IntPtr.Zero)
					id_isContinuousKaraoke = JNIEnv.GetMethodID (class_ref, "isContinuousKaraoke", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isContinuousKaraoke);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isContinuousKaraoke", "()Z"));
				} finally {
				}
			}
			// The setter has only the nonvirtual path. Whatever the runtime type, it runs this
			// class's Java setContinuousKaraoke with the value wrapped in a JValue, and it looks
			// up the "(Z)V" method ID on every call.
			[Register ("setContinuousKaraoke", "(Z)V", "GetSetContinuousKaraoke_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContinuousKaraoke", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for Java calls to isFillTextRegion; it stays null until first
		/// requested.
		/// </summary>
		static Delegate cb_isFillTextRegion;
#pragma warning disable 0169
		static Delegate GetIsFillTextRegionHandler ()
		{
			if (cb_isFillTextRegion == null)
				cb_isFillTextRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFillTextRegion);
			return cb_isFillTextRegion;
		}

		/// <summary>
		/// Forwards a Java call of isFillTextRegion to the managed FillTextRegion getter, so a
		/// subclass override answers it.
		/// </summary>
		static bool n_IsFillTextRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FillTextRegion;
		}
#pragma warning restore 0169

		static Delegate cb_setFillTextRegion_Z;
#pragma warning disable 0169
		static Delegate GetSetFillTextRegion_ZHandler ()
		{
			if (cb_setFillTextRegion_Z == null)
				cb_setFillTextRegion_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFillTextRegion_Z);
			return cb_setFillTextRegion_Z;
		}

		/// <summary>
		/// Assigns Java's boolean through the virtual FillTextRegion setter.
		/// </summary>
		static void n_SetFillTextRegion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FillTextRegion = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isFillTextRegion. It is cached on the first getter call and used only when
		/// the object is exactly TextSampleEntry.
		/// </summary>
		static IntPtr id_isFillTextRegion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isFillTextRegion' and count(parameter)=0]"
		public virtual bool FillTextRegion {
			// Uses the same virtual-or-nonvirtual choice as ContinuousKaraoke. "()Z" is the JNI
			// signature for no arguments and a boolean result.
			[Register ("isFillTextRegion", "()Z", "GetIsFillTextRegionHandler")]
			get {
				if (id_isFillTextRegion == IntPtr.Zero)
					id_isFillTextRegion = JNIEnv.GetMethodID (class_ref, "isFillTextRegion", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isFillTextRegion);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFillTextRegion", "()Z"));
				} finally {
				}
			}
			// Always a nonvirtual call to this class's Java setFillTextRegion, whatever the
			// runtime type, with the method ID looked up each time.
			[Register ("setFillTextRegion", "(Z)V", "GetSetFillTextRegion_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFillTextRegion", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getHorizontalJustification. Its Func returns int, matching the
		/// Java int result.
		/// </summary>
		static Delegate cb_getHorizontalJustification;
#pragma warning disable 0169
		static Delegate GetGetHorizontalJustificationHandler ()
		{
			if (cb_getHorizontalJustification == null)
				cb_getHorizontalJustification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHorizontalJustification);
			return cb_getHorizontalJustification;
		}

		/// <summary>
		/// Returns the managed property value to Java unchanged as a JNI int.
		/// </summary>
		static int n_GetHorizontalJustification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HorizontalJustification;
		}
#pragma warning restore 0169

		static Delegate cb_setHorizontalJustification_I;
#pragma warning disable 0169
		static Delegate GetSetHorizontalJustification_IHandler ()
		{
			if (cb_setHorizontalJustification_I == null)
				cb_setHorizontalJustification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHorizontalJustification_I);
			return cb_setHorizontalJustification_I;
		}

		/// <summary>
		/// The int p0 from Java goes straight into the virtual setter with no conversion.
		/// </summary>
		static void n_SetHorizontalJustification_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HorizontalJustification = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHorizontalJustification, cached on first use.
		/// </summary>
		static IntPtr id_getHorizontalJustification;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='getHorizontalJustification' and count(parameter)=0]"
		public virtual int HorizontalJustification {
			// "()I" marks an int result, so the virtual path uses CallIntMethod and a managed
			// subclass uses CallNonvirtualIntMethod on ThresholdClass.
			[Register ("getHorizontalJustification", "()I", "GetGetHorizontalJustificationHandler")]
			get {
				if (id_getHorizontalJustification == IntPtr.Zero)
					id_getHorizontalJustification = JNIEnv.GetMethodID (class_ref, "getHorizontalJustification", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getHorizontalJustification);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHorizontalJustification", "()I"));
				} finally {
				}
			}
			// The "(I)V" signature takes one int. JValue(value) passes it as a JNI int to this
			// class's Java setter.
			[Register ("setHorizontalJustification", "(I)V", "GetSetHorizontalJustification_IHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHorizontalJustification", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for isScrollDirection, created on first request.
		/// </summary>
		static Delegate cb_isScrollDirection;
#pragma warning disable 0169
		static Delegate GetIsScrollDirectionHandler ()
		{
			if (cb_isScrollDirection == null)
				cb_isScrollDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScrollDirection);
			return cb_isScrollDirection;
		}

		/// <summary>
		/// Reads the virtual ScrollDirection property for the Java caller.
		/// </summary>
		static bool n_IsScrollDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScrollDirection;
		}
#pragma warning restore 0169

		static Delegate cb_setScrollDirection_Z;
#pragma warning disable 0169
		static Delegate GetSetScrollDirection_ZHandler ()
		{
			if (cb_setScrollDirection_Z == null)
				cb_setScrollDirection_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScrollDirection_Z);
			return cb_setScrollDirection_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual ScrollDirection setter.
		/// </summary>
		static void n_SetScrollDirection_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScrollDirection = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isScrollDirection, filled lazily by the getter.
		/// </summary>
		static IntPtr id_isScrollDirection;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isScrollDirection' and count(parameter)=0]"
		public virtual bool ScrollDirection {
			// Exact TextSampleEntry instances dispatch virtually through the cached ID; subclasses
			// call this class's Java body nonvirtually.
			[Register ("isScrollDirection", "()Z", "GetIsScrollDirectionHandler")]
			get {
				if (id_isScrollDirection == IntPtr.Zero)
					id_isScrollDirection = JNIEnv.GetMethodID (class_ref, "isScrollDirection", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isScrollDirection);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isScrollDirection", "()Z"));
				} finally {
				}
			}
			// Nonvirtual call to setScrollDirection for every runtime type.
			[Register ("setScrollDirection", "(Z)V", "GetSetScrollDirection_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollDirection", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for isScrollIn; it stays null until the runtime requests it.
		/// </summary>
		static Delegate cb_isScrollIn;
#pragma warning disable 0169
		static Delegate GetIsScrollInHandler ()
		{
			if (cb_isScrollIn == null)
				cb_isScrollIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScrollIn);
			return cb_isScrollIn;
		}

		/// <summary>
		/// Resolves the wrapper without taking over native__this and returns the virtual ScrollIn
		/// value.
		/// </summary>
		static bool n_IsScrollIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScrollIn;
		}
#pragma warning restore 0169

		static Delegate cb_setScrollIn_Z;
#pragma warning disable 0169
		static Delegate GetSetScrollIn_ZHandler ()
		{
			if (cb_setScrollIn_Z == null)
				cb_setScrollIn_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScrollIn_Z);
			return cb_setScrollIn_Z;
		}

		/// <summary>
		/// Passes the boolean from Java to the virtual ScrollIn setter.
		/// </summary>
		static void n_SetScrollIn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScrollIn = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isScrollIn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isScrollIn' and count(parameter)=0]"
		public virtual bool ScrollIn {
			// Dispatch depends on GetType() versus ThresholdType; only the virtual branch relies
			// on the cached id_isScrollIn.
			[Register ("isScrollIn", "()Z", "GetIsScrollInHandler")]
			get {
				if (id_isScrollIn == IntPtr.Zero)
					id_isScrollIn = JNIEnv.GetMethodID (class_ref, "isScrollIn", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isScrollIn);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isScrollIn", "()Z"));
				} finally {
				}
			}
			// Setter for setScrollIn; it always uses a nonvirtual call and a fresh method ID
			// lookup.
			[Register ("setScrollIn", "(Z)V", "GetSetScrollIn_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollIn", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for isScrollOut, created and cached on first request.
		/// </summary>
		static Delegate cb_isScrollOut;
#pragma warning disable 0169
		static Delegate GetIsScrollOutHandler ()
		{
			if (cb_isScrollOut == null)
				cb_isScrollOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScrollOut);
			return cb_isScrollOut;
		}

		/// <summary>
		/// Reads the virtual ScrollOut property for the Java caller.
		/// </summary>
		static bool n_IsScrollOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScrollOut;
		}
#pragma warning restore 0169

		static Delegate cb_setScrollOut_Z;
#pragma warning disable 0169
		static Delegate GetSetScrollOut_ZHandler ()
		{
			if (cb_setScrollOut_Z == null)
				cb_setScrollOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScrollOut_Z);
			return cb_setScrollOut_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual ScrollOut setter.
		/// </summary>
		static void n_SetScrollOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScrollOut = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isScrollOut;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isScrollOut' and count(parameter)=0]"
		public virtual bool ScrollOut {
			// Same dispatch choice as the other boolean getters. Without the nonvirtual branch, a
			// subclass override calling base would re-enter itself through n_IsScrollOut.
			[Register ("isScrollOut", "()Z", "GetIsScrollOutHandler")]
			get {
				if (id_isScrollOut == IntPtr.Zero)
					id_isScrollOut = JNIEnv.GetMethodID (class_ref, "isScrollOut", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isScrollOut);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isScrollOut", "()Z"));
				} finally {
				}
			}
			// Calls setScrollOut nonvirtually on ThresholdClass.
			[Register ("setScrollOut", "(Z)V", "GetSetScrollOut_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollOut", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getVerticalJustification, an int-returning method.
		/// </summary>
		static Delegate cb_getVerticalJustification;
#pragma warning disable 0169
		static Delegate GetGetVerticalJustificationHandler ()
		{
			if (cb_getVerticalJustification == null)
				cb_getVerticalJustification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVerticalJustification);
			return cb_getVerticalJustification;
		}

		/// <summary>
		/// Hands the managed int result back to Java.
		/// </summary>
		static int n_GetVerticalJustification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerticalJustification;
		}
#pragma warning restore 0169

		static Delegate cb_setVerticalJustification_I;
#pragma warning disable 0169
		static Delegate GetSetVerticalJustification_IHandler ()
		{
			if (cb_setVerticalJustification_I == null)
				cb_setVerticalJustification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVerticalJustification_I);
			return cb_setVerticalJustification_I;
		}

		/// <summary>
		/// Stores Java's int through the virtual VerticalJustification setter.
		/// </summary>
		static void n_SetVerticalJustification_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VerticalJustification = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getVerticalJustification;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='getVerticalJustification' and count(parameter)=0]"
		public virtual int VerticalJustification {
			// The virtual path uses the cached "()I" method ID; the nonvirtual path looks the ID
			// up on ThresholdClass.
			[Register ("getVerticalJustification", "()I", "GetGetVerticalJustificationHandler")]
			get {
				if (id_getVerticalJustification == IntPtr.Zero)
					id_getVerticalJustification = JNIEnv.GetMethodID (class_ref, "getVerticalJustification", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getVerticalJustification);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVerticalJustification", "()I"));
				} finally {
				}
			}
			// Passes the int to this class's Java setVerticalJustification through a nonvirtual
			// call.
			[Register ("setVerticalJustification", "(I)V", "GetSetVerticalJustification_IHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVerticalJustification", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for isWriteTextVertically, null until first requested.
		/// </summary>
		static Delegate cb_isWriteTextVertically;
#pragma warning disable 0169
		static Delegate GetIsWriteTextVerticallyHandler ()
		{
			if (cb_isWriteTextVertically == null)
				cb_isWriteTextVertically = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWriteTextVertically);
			return cb_isWriteTextVertically;
		}

		/// <summary>
		/// Returns the virtual WriteTextVertically value to Java.
		/// </summary>
		static bool n_IsWriteTextVertically (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteTextVertically;
		}
#pragma warning restore 0169

		static Delegate cb_setWriteTextVertically_Z;
#pragma warning disable 0169
		static Delegate GetSetWriteTextVertically_ZHandler ()
		{
			if (cb_setWriteTextVertically_Z == null)
				cb_setWriteTextVertically_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetWriteTextVertically_Z);
			return cb_setWriteTextVertically_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual WriteTextVertically setter.
		/// </summary>
		static void n_SetWriteTextVertically_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteTextVertically = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isWriteTextVertically;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='isWriteTextVertically' and count(parameter)=0]"
		public virtual bool WriteTextVertically {
			// Chooses virtual or nonvirtual dispatch by comparing GetType() with ThresholdType.
			[Register ("isWriteTextVertically", "()Z", "GetIsWriteTextVerticallyHandler")]
			get {
				if (id_isWriteTextVertically == IntPtr.Zero)
					id_isWriteTextVertically = JNIEnv.GetMethodID (class_ref, "isWriteTextVertically", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isWriteTextVertically);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWriteTextVertically", "()Z"));
				} finally {
				}
			}
			// Nonvirtual setWriteTextVertically call, whatever the runtime type.
			[Register ("setWriteTextVertically", "(Z)V", "GetSetWriteTextVertically_ZHandler")]
			set {
				try {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWriteTextVertically", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getBackgroundColorRgba. Its Func returns IntPtr because the result
		/// crosses to Java as an array reference.
		/// </summary>
		static Delegate cb_getBackgroundColorRgba;
#pragma warning disable 0169
		static Delegate GetGetBackgroundColorRgbaHandler ()
		{
			if (cb_getBackgroundColorRgba == null)
				cb_getBackgroundColorRgba = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundColorRgba);
			return cb_getBackgroundColorRgba;
		}

		/// <summary>
		/// Calls the managed GetBackgroundColorRgba, and NewArray turns the int[] into a Java int
		/// array whose reference is returned to the Java caller.
		/// </summary>
		static IntPtr n_GetBackgroundColorRgba (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetBackgroundColorRgba ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBackgroundColorRgba, cached on the first direct call.
		/// </summary>
		static IntPtr id_getBackgroundColorRgba;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='getBackgroundColorRgba' and count(parameter)=0]"
		[Register ("getBackgroundColorRgba", "()[I", "GetGetBackgroundColorRgbaHandler")]
		public virtual unsafe int[] GetBackgroundColorRgba ()
		{
			if (id_getBackgroundColorRgba == IntPtr.Zero)
				id_getBackgroundColorRgba = JNIEnv.GetMethodID (class_ref, "getBackgroundColorRgba", "()[I");
			try {
				// "()[I" returns a Java int[]. GetArray converts the returned local reference into
				// a managed int[] and, with TransferLocalRef, takes over and releases that
				// reference.
				if (GetType () == ThresholdType)
					return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getBackgroundColorRgba), JniHandleOwnership.TransferLocalRef, typeof (int));
				else
					return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundColorRgba", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getBox(WritableByteChannel), a void method, hence the Action type.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Java passes the channel as native_p0, and the managed override of GetBox receives it as
		/// an IWritableByteChannel.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the reference Java passed with Java; the managed wrapper does
			// not take it over.
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for getBoxRecord, which returns an object reference to Java.
		/// </summary>
		static Delegate cb_getBoxRecord;
#pragma warning disable 0169
		static Delegate GetGetBoxRecordHandler ()
		{
			if (cb_getBoxRecord == null)
				cb_getBoxRecord = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxRecord);
			return cb_getBoxRecord;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a local reference to the Java peer of the BoxRecord that the
		/// virtual method returns.
		/// </summary>
		static IntPtr n_GetBoxRecord (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBoxRecord ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBoxRecord; its signature names the nested Java class
		/// TextSampleEntry$BoxRecord.
		/// </summary>
		static IntPtr id_getBoxRecord;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='getBoxRecord' and count(parameter)=0]"
		[Register ("getBoxRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;", "GetGetBoxRecordHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord GetBoxRecord ()
		{
			if (id_getBoxRecord == IntPtr.Zero)
				id_getBoxRecord = JNIEnv.GetMethodID (class_ref, "getBoxRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;");
			try {
				// GetObject with TransferLocalRef wraps the returned reference as a managed
				// BoxRecord and takes ownership of the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (JNIEnv.CallObjectMethod  (Handle, id_getBoxRecord), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getStyleRecord, built lazily like the others.
		/// </summary>
		static Delegate cb_getStyleRecord;
#pragma warning disable 0169
		static Delegate GetGetStyleRecordHandler ()
		{
			if (cb_getStyleRecord == null)
				cb_getStyleRecord = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyleRecord);
			return cb_getStyleRecord;
		}

		/// <summary>
		/// Returns a local reference to the StyleRecord peer produced by the virtual
		/// GetStyleRecord.
		/// </summary>
		static IntPtr n_GetStyleRecord (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetStyleRecord ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getStyleRecord, cached on first use.
		/// </summary>
		static IntPtr id_getStyleRecord;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry']/method[@name='getStyleRecord' and count(parameter)=0]"
		[Register ("getStyleRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;", "GetGetStyleRecordHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord GetStyleRecord ()
		{
			if (id_getStyleRecord == IntPtr.Zero)
				id_getStyleRecord = JNIEnv.GetMethodID (class_ref, "getStyleRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;");
			try {
				// The returned TextSampleEntry$StyleRecord reference is wrapped as a managed
				// StyleRecord and its local reference is taken over.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (JNIEnv.CallObjectMethod  (Handle, id_getStyleRecord), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyleRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for parse, whose Action has four JNI arguments after the environment
		/// and instance: three references and one long.
		/// </summary>
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Java supplies a data source, a ByteBuffer, a long and a box parser. The long p2 needs no
		/// conversion because JNI's long matches the C# long.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Every reference argument is wrapped with DoNotTransfer before the virtual Parse
			// override receives all four values.
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBox. The method overrides the base sample entry's GetBox, so this class
		/// keeps its own cached ID.
		/// </summary>
		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// ToLocalJniHandle creates a local reference for the channel, and this method must
			// release it.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
			} finally {
				// Runs in finally, so the local reference for the channel is released even when
				// the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for parse. In its signature, J marks the long parameter between the ByteBuffer
		/// and the BoxParser.
		/// </summary>
		static IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// No local references are created in this method, so no finally block is needed. The
			// JValues are built directly from p0, p1, p2 and p3 for either dispatch path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Callback delegate for setBackgroundColorRgba, whose parameter is a Java int array.
		/// </summary>
		static Delegate cb_setBackgroundColorRgba_arrayI;
#pragma warning disable 0169
		static Delegate GetSetBackgroundColorRgba_arrayIHandler ()
		{
			if (cb_setBackgroundColorRgba_arrayI == null)
				cb_setBackgroundColorRgba_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackgroundColorRgba_arrayI);
			return cb_setBackgroundColorRgba_arrayI;
		}

		/// <summary>
		/// Turns the Java int[] into a managed array, runs the virtual setter, then writes the
		/// managed contents back into the Java array.
		/// </summary>
		static void n_SetBackgroundColorRgba_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetBackgroundColorRgba (p0);
			// The copy-back makes any change the managed setter made to its array argument visible
			// to the Java caller. It is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// Method ID for setBackgroundColorRgba with signature "([I)V".
		/// </summary>
		static IntPtr id_setBackgroundColorRgba_arrayI;
		[Register ("setBackgroundColorRgba", "([I)V", "GetSetBackgroundColorRgba_arrayIHandler")]
		public virtual unsafe void SetBackgroundColorRgba (int[] p0)
		{
			if (id_setBackgroundColorRgba_arrayI == IntPtr.Zero)
				id_setBackgroundColorRgba_arrayI = JNIEnv.GetMethodID (class_ref, "setBackgroundColorRgba", "([I)V");
			// NewArray creates a Java int array from p0 for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundColorRgba_arrayI, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundColorRgba", "([I)V"), new JValue (native_p0));
			} finally {
				// When p0 is non-null, changes the Java method made to the array are copied back
				// into p0, and only then is the Java array's local reference deleted. A null p0
				// skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setBoxRecord, taking a TextSampleEntry$BoxRecord reference.
		/// </summary>
		static Delegate cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_;
#pragma warning disable 0169
		static Delegate GetSetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_Handler ()
		{
			if (cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ == null)
				cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_);
			return cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_;
		}

		/// <summary>
		/// Wraps Java's BoxRecord reference without taking it over and passes it to the virtual
		/// SetBoxRecord.
		/// </summary>
		static void n_SetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBoxRecord (p0);
		}

		/// <summary>
		/// Method ID for setBoxRecord, cached on first use.
		/// </summary>
		static IntPtr id_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_;
		[Register ("setBoxRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;)V", "GetSetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_Handler")]
		public virtual unsafe void SetBoxRecord (global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord p0)
		{
			if (id_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ == IntPtr.Zero)
				id_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ = JNIEnv.GetMethodID (class_ref, "setBoxRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;)V");
			try {
				// p0 is wrapped directly in a JValue, so no local reference is created or released
				// here.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoxRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setStyleRecord, created on first request.
		/// </summary>
		static Delegate cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_;
#pragma warning disable 0169
		static Delegate GetSetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_Handler ()
		{
			if (cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ == null)
				cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_);
			return cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_;
		}

		/// <summary>
		/// Forwards the StyleRecord argument from Java to the virtual SetStyleRecord.
		/// </summary>
		static void n_SetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStyleRecord (p0);
		}

		/// <summary>
		/// Method ID for setStyleRecord, looked up once and reused.
		/// </summary>
		static IntPtr id_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_;
		[Register ("setStyleRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;)V", "GetSetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_Handler")]
		public virtual unsafe void SetStyleRecord (global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord p0)
		{
			if (id_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ == IntPtr.Zero)
				id_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ = JNIEnv.GetMethodID (class_ref, "setStyleRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;)V");
			try {
				// Virtual dispatch for an exact TextSampleEntry, nonvirtual for a managed
				// subclass; the argument goes straight into a JValue.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyleRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setType, taking a java.lang.String.
		/// </summary>
		static Delegate cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString turns the Java string into a managed string without taking over native_p0,
		/// then the virtual SetType receives it.
		/// </summary>
		static void n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetType (p0);
		}

		/// <summary>
		/// Method ID for setType with signature "(Ljava/lang/String;)V".
		/// </summary>
		static IntPtr id_setType_Ljava_lang_String_;
		[Register ("setType", "(Ljava/lang/String;)V", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetType (string p0)
		{
			if (id_setType_Ljava_lang_String_ == IntPtr.Zero)
				id_setType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setType", "(Ljava/lang/String;)V");
			// NewString builds a Java string from p0 and returns a local reference that this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setType_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setType", "(Ljava/lang/String;)V"), new JValue (native_p0));
			} finally {
				// Releases the string's local reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.BoxRecord']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord", DoNotGenerateAcw=true)]
		public partial class BoxRecord : global::Java.Lang.Object {
			/// <summary>
			/// JNI class reference for the nested Java class TextSampleEntry$BoxRecord. It is kept
			/// apart from the outer class's fields of the same name, so BoxRecord's method IDs are
			/// resolved against its own class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves TextSampleEntry$BoxRecord on first access and returns the cached handle
			/// afterwards.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord", ref java_class_handle);
				}
			}

			/// <summary>
			/// Target class for BoxRecord's nonvirtual calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() to tell an exact BoxRecord from a managed subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (BoxRecord); }
			}

			/// <summary>
			/// Wraps a BoxRecord reference that already exists, for example one returned by
			/// GetBoxRecord.
			/// </summary>
			protected BoxRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.BoxRecord']/constructor[@name='TextSampleEntry.BoxRecord' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public BoxRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass of BoxRecord gets a Java object of its own Java type,
					// created through the "()V" constructor.
					if (GetType () != typeof (BoxRecord)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}
					// Direct path: cache BoxRecord's constructor ID, then create and initialise
					// the Java object, taking over the new local reference.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for BoxRecord's getSize; BoxRecord's static fields are separate
			/// from the outer class's.
			/// </summary>
			static Delegate cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Returns the virtual Size value of the BoxRecord wrapper to Java.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getSize on TextSampleEntry$BoxRecord, cached on first read.
			/// </summary>
			static IntPtr id_getSize;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.BoxRecord']/method[@name='getSize' and count(parameter)=0]"
			public virtual int Size {
				// Read-only property with the usual choice of dispatch: a virtual call for an
				// exact BoxRecord, a nonvirtual call on ThresholdClass for a subclass.
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					if (id_getSize == IntPtr.Zero)
						id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getSize);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getContent(ByteBuffer).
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
			/// Wraps the ByteBuffer without taking it over and passes it to the virtual GetContent.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (p0);
			}

			/// <summary>
			/// Method ID for getContent, which takes a ByteBuffer and returns nothing.
			/// </summary>
			static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
			{
				if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
				try {
					// The buffer passes to Java through a JValue built from the wrapper, with no
					// local reference to release afterwards.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Callback delegate for BoxRecord's parse(ByteBuffer).
			/// </summary>
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null)
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_nio_ByteBuffer_);
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Forwards the ByteBuffer from Java to the virtual Parse.
			/// </summary>
			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Parse (p0);
			}

			/// <summary>
			/// Method ID for parse with signature "(Ljava/nio/ByteBuffer;)V", cached on first use.
			/// </summary>
			static IntPtr id_parse_Ljava_nio_ByteBuffer_;
			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void Parse (global::Java.Nio.ByteBuffer p0)
			{
				if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
				try {
					// An exact BoxRecord calls the cached ID virtually; a subclass calls
					// BoxRecord's Java parse nonvirtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				} finally {
				}
			}
#pragma warning restore 0169

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.StyleRecord']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord", DoNotGenerateAcw=true)]
		public partial class StyleRecord : global::Java.Lang.Object {
			/// <summary>
			/// JNI class reference for TextSampleEntry$StyleRecord, with its own cache apart from
			/// the outer class and from BoxRecord.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// FindClass fills java_class_handle on the first call and later calls reuse
					// it.
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() so that a managed subclass of StyleRecord takes the
			/// nonvirtual path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (StyleRecord); }
			}

			/// <summary>
			/// Wraps a StyleRecord reference that already exists, for example one returned by
			/// GetStyleRecord.
			/// </summary>
			protected StyleRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.StyleRecord']/constructor[@name='TextSampleEntry.StyleRecord' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public StyleRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java peer already exists, so no second Java object is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A subclass is created as its own Java type, and an exact StyleRecord goes
					// through the cached constructor ID below.
					if (GetType () != typeof (StyleRecord)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for StyleRecord's getSize, built on first request.
			/// </summary>
			static Delegate cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Returns the virtual Size of the StyleRecord wrapper to Java.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getSize on the StyleRecord class, cached separately from BoxRecord's.
			/// </summary>
			static IntPtr id_getSize;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='TextSampleEntry.StyleRecord']/method[@name='getSize' and count(parameter)=0]"
			public virtual int Size {
				// Same dispatch choice as BoxRecord.Size, against StyleRecord's class reference.
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					if (id_getSize == IntPtr.Zero)
						id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getSize);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for StyleRecord's getContent(ByteBuffer).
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
			/// Passes the wrapped ByteBuffer to the virtual GetContent.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (p0);
			}

			static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// The JValue is built straight from p0, so nothing needs releasing after the call.
			/// </summary>
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
			{
				if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Callback delegate for StyleRecord's parse(ByteBuffer).
			/// </summary>
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null)
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_nio_ByteBuffer_);
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Forwards Java's ByteBuffer to the virtual Parse of the StyleRecord wrapper.
			/// </summary>
			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Parse (p0);
			}

			static IntPtr id_parse_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// Method ID for parse on TextSampleEntry$StyleRecord, cached after the first call.
			/// </summary>
			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void Parse (global::Java.Nio.ByteBuffer p0)
			{
				if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
				try {
					// Uses the cached ID virtually for an exact StyleRecord and a nonvirtual call
					// on ThresholdClass for a managed subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				} finally {
				}
			}
#pragma warning restore 0169

		}

	}
}
