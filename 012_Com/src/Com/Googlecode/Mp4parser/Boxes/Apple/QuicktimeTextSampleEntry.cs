/*
 * Wraps a Java box object that holds a text sample entry: the BackgroundB/G/R, ForegroundB/G/R,
 * font, justification, display flag, default text box and reserved fields, plus writing the box
 * out (GetBox) and reading it in (Parse). Each property forwards to a Java getX/setX method, and
 * no value is kept on the managed side. Each member looks up its JNI method ID once and keeps it
 * in a static field. When the runtime type is a managed subclass, the properties and Parse call
 * this Java class's method nonvirtually. The static n_ methods carry calls the other way: Java
 * reaches them through cached delegates, they find the managed peer and call the virtual member so
 * managed overrides take effect. All members need a valid Handle, so the constructor must have
 * created or bound the Java object before any of them is used.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/QuicktimeTextSampleEntry", DoNotGenerateAcw=true)]
	public partial class QuicktimeTextSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {
		/// <summary>
		/// Cache slot for the JNI class reference. class_ref passes it by ref to JNIEnv.FindClass,
		/// which fills it on the first lookup and reuses it after that, so it stays zero until some
		/// member first needs the class.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the passed JNI reference or leaves its lifetime with the caller.
		/// No Java object is created on this path.
		/// </summary>
		protected QuicktimeTextSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Public constructor that makes a new Java object through its no-argument constructor. The
		/// base call starts with a zero handle, so this body decides how the Java side gets
		/// created.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public QuicktimeTextSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this managed object is already tied to a Java instance,
			// for example when Java created the object and the runtime built this peer for it.
			// Creating a second Java object would leave the first one unbound, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty because no local references are taken here. SetHandle
			// owns the new reference in both branches.
			try {
				// For a managed subclass, the Java object must be an instance of the Java class
				// registered for that subclass, not of this class itself. Otherwise Java calls
				// would never reach the subclass overrides. Passing GetType() lets
				// StartCreateInstance find the right class.
				if (GetType () != typeof (QuicktimeTextSampleEntry)) {
					// TransferLocalRef hands the new local reference to SetHandle, which owns it
					// from then on. The empty JValue array matches the "()V" signature of the
					// constructor being called.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [] { }),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated just above. Allocation and
					// construction are separate steps so Handle is already set before the Java
					// constructor body runs, which matters if that body calls back into managed
					// members.
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [] { });
					// Returning here keeps the exact-type steps below from creating a second Java
					// object for the same managed instance.
					return;
				}

				// Exact-type path: the constructor's method ID is looked up once on the cached
				// class and kept in id_ctor for every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass branch, but it uses class_ref and the
				// cached id_ctor instead of the managed type.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [] { }),
						JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same class and constructor ID used for
				// allocation. If they differed, the object would be built by a constructor of
				// another class.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [] { });
			} finally {
			}
		}

		/// <summary>
		/// Returns the JNI class for this Java class. The new modifier hides the parent's
		/// class_ref, so method IDs in this file are resolved on this class and not on
		/// AbstractSampleEntry's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The first call resolves the class by its JNI name and stores it in
				// java_class_handle. Later calls return the stored value without a new lookup.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/QuicktimeTextSampleEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used together with ThresholdType by every property and by Parse. When the instance's
		/// runtime type differs, calls go nonvirtually to this Java class. A base call from a
		/// managed override then reaches Java's own code instead of dispatching back into the
		/// override and recursing.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). If they are equal, the object is exactly
		/// this wrapper type and an ordinary virtual Java call gives the right result.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (QuicktimeTextSampleEntry); }
		}

		/// <summary>
		/// Constructor method ID. It stays zero until the first exact-type construction looks it
		/// up.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Delegate used when Java calls getBackgroundB on a managed subclass. The handler below
		/// builds it on first request and keeps it in this static field, so it is created only once
		/// and stays referenced while Java can call it.
		/// </summary>
		static Delegate cb_getBackgroundB;
#pragma warning disable 0169
/// <summary>
/// Named as the third argument of the Register attribute on the BackgroundB getter. The runtime
/// calls it when it registers native methods for a managed subclass, and every call returns the
/// same cached delegate.
/// </summary>
static Delegate GetGetBackgroundBHandler ()
{
	// Null only before the first request. After that the existing delegate is returned, so
	// repeated registrations share one instance.
	if (cb_getBackgroundB == null)
		cb_getBackgroundB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundB);
	return cb_getBackgroundB;
}

/// <summary>
/// Entry point Java calls for getBackgroundB when the object's managed peer is a subclass. It
/// receives the raw JNI environment and object reference, not managed objects.
/// </summary>
static int n_GetBackgroundB (IntPtr jnienv, IntPtr native__this)
{
	// Finds the managed peer for the Java reference. DoNotTransfer is used because the reference
	// belongs to the calling Java frame and must not be released here.
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// Reads through the virtual property, so a managed override supplies the int that Java
	// receives.
	return __this.BackgroundB;
}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setBackgroundB. It pairs with the getter's delegate
		/// above and is built the same lazy way.
		/// </summary>
		static Delegate cb_setBackgroundB_I;
#pragma warning disable 0169
/// <summary>
/// Named by the Register attribute on the BackgroundB setter. It wraps n_SetBackgroundB_I as an
/// Action, because the Java method returns void.
/// </summary>
static Delegate GetSetBackgroundB_IHandler ()
{
	if (cb_setBackgroundB_I == null)
		cb_setBackgroundB_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundB_I);
	return cb_setBackgroundB_I;
}

/// <summary>
/// Java-to-managed entry for the setter. p0 arrives as a 32-bit Java int and goes unchanged into
/// the virtual property, so a subclass override sees the value Java passed.
/// </summary>
static void n_SetBackgroundB_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	// DoNotTransfer again: the native reference stays owned by Java, and the lookup only yields
	// the existing managed wrapper.
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.BackgroundB = p0;
}
#pragma warning restore 0169

		/// <summary>
		/// Getter method ID, resolved on first read and reused by every instance after that.
		/// </summary>
		static IntPtr id_getBackgroundB;
		/// <summary>
		/// Setter method ID, resolved separately on the first write, because the getter and setter
		/// are distinct Java methods with different signatures.
		/// </summary>
		static IntPtr id_setBackgroundB_I;
		/// <summary>
		/// Maps the Java getBackgroundB/setBackgroundB pair to one property. No managed copy
		/// exists, so every read and write crosses into Java and sees the Java object's current
		/// state.
		/// </summary>
		public virtual unsafe int BackgroundB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundB' and count(parameter)=0]"
			[Register ("getBackgroundB", "()I", "GetGetBackgroundBHandler")]
			get {
				// The lookup runs against class_ref once per process. The ID then stays usable for
				// every instance, since method IDs remain valid while the class is loaded.
				if (id_getBackgroundB == IntPtr.Zero)
					id_getBackgroundB = JNIEnv.GetMethodID (class_ref, "getBackgroundB", "()I");
				try {

					// Exact type: a plain virtual call through the cached ID. Managed subclass: a
					// nonvirtual call whose ID is looked up on ThresholdClass on each call, which
					// runs this Java class's own getBackgroundB.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBackgroundB);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundB", "()I"));
				} finally {
				}
			}
			// Registered as setBackgroundB with signature (I)V. The handler name lets Java route a
			// subclass's overridden setter back to managed code.
			[Register ("setBackgroundB", "(I)V", "GetSetBackgroundB_IHandler")]
			set {
				// Lazy lookup of the setter ID, kept apart from the getter's so a property that is
				// only read never resolves its setter.
				if (id_setBackgroundB_I == IntPtr.Zero)
					id_setBackgroundB_I = JNIEnv.GetMethodID (class_ref, "setBackgroundB", "(I)V");
				try {
					// The value is wrapped in a JValue as a 32-bit int to match the (I)V
					// signature. The same virtual or nonvirtual choice as the getter applies.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBackgroundB_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundB", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls of getBackgroundG. Its life cycle matches cb_getBackgroundB:
		/// created on first request and then kept.
		/// </summary>
		static Delegate cb_getBackgroundG;
#pragma warning disable 0169
static Delegate GetGetBackgroundGHandler ()
{
	if (cb_getBackgroundG == null)
		cb_getBackgroundG = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundG);
	return cb_getBackgroundG;
}

/// <summary>
/// Java-to-managed path for getBackgroundG. It forwards to the virtual property so a subclass
/// override answers.
/// </summary>
static int n_GetBackgroundG (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// The int goes back to Java as is. An int maps one-to-one to a Java int, so no range check or
	// conversion is needed.
	return __this.BackgroundG;
}
#pragma warning restore 0169

		/// <summary>
		/// Cached setter delegate for setBackgroundG, created only when a managed subclass's
		/// natives are registered.
		/// </summary>
		static Delegate cb_setBackgroundG_I;
#pragma warning disable 0169
static Delegate GetSetBackgroundG_IHandler ()
{
	if (cb_setBackgroundG_I == null)
		cb_setBackgroundG_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundG_I);
	return cb_setBackgroundG_I;
}

/// <summary>
/// Passes Java's int argument into the virtual BackgroundG setter on the managed peer.
/// </summary>
static void n_SetBackgroundG_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.BackgroundG = p0;
}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID for getBackgroundG, zero until the first read.
		/// </summary>
		static IntPtr id_getBackgroundG;
		static IntPtr id_setBackgroundG_I;
		/// <summary>
		/// Same pattern as BackgroundB, for Java's getBackgroundG and setBackgroundG, with no value
		/// held on the managed side.
		/// </summary>
		public virtual unsafe int BackgroundG {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundG' and count(parameter)=0]"
			[Register ("getBackgroundG", "()I", "GetGetBackgroundGHandler")]
			get {
				// Looked up once against this class. The cached ID serves the exact-type fast
				// path.
				if (id_getBackgroundG == IntPtr.Zero)
					id_getBackgroundG = JNIEnv.GetMethodID (class_ref, "getBackgroundG", "()I");
				try {

					// The subclass branch resolves getBackgroundG on ThresholdClass each time
					// instead of caching it, then calls it nonvirtually so this Java class's code
					// runs.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBackgroundG);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundG", "()I"));
				} finally {
				}
			}
			[Register ("setBackgroundG", "(I)V", "GetSetBackgroundG_IHandler")]
			set {
				// Setter ID lookup on first write, with the JNI signature (I)V.
				if (id_setBackgroundG_I == IntPtr.Zero)
					id_setBackgroundG_I = JNIEnv.GetMethodID (class_ref, "setBackgroundG", "(I)V");
				try {
					// Exact type uses the cached ID. Subclasses take the nonvirtual branch with a
					// fresh ID lookup.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBackgroundG_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundG", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getBackgroundR. It stays null until a subclass's
		/// natives are registered.
		/// </summary>
		static Delegate cb_getBackgroundR;
#pragma warning disable 0169
/// <summary>
/// Lazily wraps n_GetBackgroundR. Later calls return the stored delegate.
/// </summary>
static Delegate GetGetBackgroundRHandler ()
{
	if (cb_getBackgroundR == null)
		cb_getBackgroundR = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundR);
	return cb_getBackgroundR;
}

/// <summary>
/// Java-to-managed getter entry for getBackgroundR. It looks up the peer and reads the virtual
/// property.
/// </summary>
static int n_GetBackgroundR (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.BackgroundR;
}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate cache for setBackgroundR.
		/// </summary>
		static Delegate cb_setBackgroundR_I;
#pragma warning disable 0169
static Delegate GetSetBackgroundR_IHandler ()
{
	if (cb_setBackgroundR_I == null)
		cb_setBackgroundR_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundR_I);
	return cb_setBackgroundR_I;
}

/// <summary>
/// Forwards Java's int argument to the managed BackgroundR setter.
/// </summary>
static void n_SetBackgroundR_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.BackgroundR = p0;
}
#pragma warning restore 0169

		static IntPtr id_getBackgroundR;
		static IntPtr id_setBackgroundR_I;
		/// <summary>
		/// Maps Java's getBackgroundR/setBackgroundR. Reads and writes go straight to the Java
		/// object.
		/// </summary>
		public virtual unsafe int BackgroundR {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getBackgroundR' and count(parameter)=0]"
			[Register ("getBackgroundR", "()I", "GetGetBackgroundRHandler")]
			get {
				// First-read lookup of getBackgroundR, signature ()I.
				if (id_getBackgroundR == IntPtr.Zero)
					id_getBackgroundR = JNIEnv.GetMethodID (class_ref, "getBackgroundR", "()I");
				try {

					// Same split between a virtual call for the exact type and a nonvirtual call
					// for subclasses as the other int properties.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBackgroundR);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundR", "()I"));
				} finally {
				}
			}
			[Register ("setBackgroundR", "(I)V", "GetSetBackgroundR_IHandler")]
			set {
				// First-write lookup of setBackgroundR, signature (I)V.
				if (id_setBackgroundR_I == IntPtr.Zero)
					id_setBackgroundR_I = JNIEnv.GetMethodID (class_ref, "setBackgroundR", "(I)V");
				try {
					// The int is wrapped in a JValue and passed to the Java setter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBackgroundR_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundR", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultTextBox. The Func return type is long, because the Java
		/// method returns a 64-bit long.
		/// </summary>
		static Delegate cb_getDefaultTextBox;
#pragma warning disable 0169
static Delegate GetGetDefaultTextBoxHandler ()
{
	// Built once with Func<IntPtr, IntPtr, long>. The return type must match the Java long, or the
	// value would be cut down.
	if (cb_getDefaultTextBox == null)
		cb_getDefaultTextBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultTextBox);
	return cb_getDefaultTextBox;
}

/// <summary>
/// Java-to-managed entry that returns the managed DefaultTextBox as a 64-bit value.
/// </summary>
static long n_GetDefaultTextBox (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.DefaultTextBox;
}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setDefaultTextBox. The _J suffix follows the JNI code J for a long
		/// argument.
		/// </summary>
		static Delegate cb_setDefaultTextBox_J;
#pragma warning disable 0169
static Delegate GetSetDefaultTextBox_JHandler ()
{
	if (cb_setDefaultTextBox_J == null)
		cb_setDefaultTextBox_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultTextBox_J);
	return cb_setDefaultTextBox_J;
}

/// <summary>
/// Passes Java's 64-bit argument into the virtual DefaultTextBox setter.
/// </summary>
static void n_SetDefaultTextBox_J (IntPtr jnienv, IntPtr native__this, long p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.DefaultTextBox = p0;
}
#pragma warning restore 0169

		static IntPtr id_getDefaultTextBox;
		static IntPtr id_setDefaultTextBox_J;
		/// <summary>
		/// Backed by Java getDefaultTextBox ()J and setDefaultTextBox (J)V. A C# long and a Java
		/// long are both signed 64-bit, so every value passes through unchanged.
		/// </summary>
		public virtual unsafe long DefaultTextBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getDefaultTextBox' and count(parameter)=0]"
			[Register ("getDefaultTextBox", "()J", "GetGetDefaultTextBoxHandler")]
			get {
				// Getter ID for the ()J signature, looked up once.
				if (id_getDefaultTextBox == IntPtr.Zero)
					id_getDefaultTextBox = JNIEnv.GetMethodID (class_ref, "getDefaultTextBox", "()J");
				try {

					// CallLongMethod and CallNonvirtualLongMethod are used because the Java return
					// type is long. An int-returning call would not match the signature.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getDefaultTextBox);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultTextBox", "()J"));
				} finally {
				}
			}
			[Register ("setDefaultTextBox", "(J)V", "GetSetDefaultTextBox_JHandler")]
			set {
				// Setter ID for (J)V, resolved on first write.
				if (id_setDefaultTextBox_J == IntPtr.Zero)
					id_setDefaultTextBox_J = JNIEnv.GetMethodID (class_ref, "setDefaultTextBox", "(J)V");
				try {
					// new JValue(value) picks the long overload, so the full 64 bits reach Java.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultTextBox_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultTextBox", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getDisplayFlags.
		/// </summary>
		static Delegate cb_getDisplayFlags;
#pragma warning disable 0169
static Delegate GetGetDisplayFlagsHandler ()
{
	if (cb_getDisplayFlags == null)
		cb_getDisplayFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDisplayFlags);
	return cb_getDisplayFlags;
}

/// <summary>
/// Java-to-managed getter entry. It forwards to the virtual DisplayFlags property.
/// </summary>
static int n_GetDisplayFlags (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.DisplayFlags;
}
#pragma warning restore 0169

		static Delegate cb_setDisplayFlags_I;
#pragma warning disable 0169
static Delegate GetSetDisplayFlags_IHandler ()
{
	if (cb_setDisplayFlags_I == null)
		cb_setDisplayFlags_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDisplayFlags_I);
	return cb_setDisplayFlags_I;
}

/// <summary>
/// Java-to-managed setter entry. It passes the int on unchanged.
/// </summary>
static void n_SetDisplayFlags_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.DisplayFlags = p0;
}
#pragma warning restore 0169

		static IntPtr id_getDisplayFlags;
		static IntPtr id_setDisplayFlags_I;
		/// <summary>
		/// Maps Java getDisplayFlags/setDisplayFlags as a 32-bit int, with no bit checks on the
		/// managed side.
		/// </summary>
		public virtual unsafe int DisplayFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getDisplayFlags' and count(parameter)=0]"
			[Register ("getDisplayFlags", "()I", "GetGetDisplayFlagsHandler")]
			get {
				// Lookup of getDisplayFlags, signature ()I, cached after the first call.
				if (id_getDisplayFlags == IntPtr.Zero)
					id_getDisplayFlags = JNIEnv.GetMethodID (class_ref, "getDisplayFlags", "()I");
				try {

					// Virtual call for the exact type, nonvirtual call on ThresholdClass for
					// subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDisplayFlags);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayFlags", "()I"));
				} finally {
				}
			}
			[Register ("setDisplayFlags", "(I)V", "GetSetDisplayFlags_IHandler")]
			set {
				if (id_setDisplayFlags_I == IntPtr.Zero)
					id_setDisplayFlags_I = JNIEnv.GetMethodID (class_ref, "setDisplayFlags", "(I)V");
				try {
					// Writes the int to Java through the same two call paths.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDisplayFlags_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayFlags", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getFontFace. The Func returns short, to match the Java short return
		/// type.
		/// </summary>
		static Delegate cb_getFontFace;
#pragma warning disable 0169
static Delegate GetGetFontFaceHandler ()
{
	if (cb_getFontFace == null)
		cb_getFontFace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetFontFace);
	return cb_getFontFace;
}

/// <summary>
/// Java-to-managed entry that returns the managed FontFace as a 16-bit value.
/// </summary>
static short n_GetFontFace (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.FontFace;
}
#pragma warning restore 0169

		static Delegate cb_setFontFace_S;
#pragma warning disable 0169
static Delegate GetSetFontFace_SHandler ()
{
	if (cb_setFontFace_S == null)
		cb_setFontFace_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetFontFace_S);
	return cb_setFontFace_S;
}

/// <summary>
/// Passes Java's short argument to the virtual FontFace setter.
/// </summary>
static void n_SetFontFace_S (IntPtr jnienv, IntPtr native__this, short p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.FontFace = p0;
}
#pragma warning restore 0169

		static IntPtr id_getFontFace;
		static IntPtr id_setFontFace_S;
		/// <summary>
		/// Backed by getFontFace ()S and setFontFace (S)V. A Java short and a C# short are both
		/// signed 16-bit, so a Java value of -1 arrives as -1, with no widening or sign change.
		/// </summary>
		public virtual unsafe short FontFace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontFace' and count(parameter)=0]"
			[Register ("getFontFace", "()S", "GetGetFontFaceHandler")]
			get {
				// Getter ID for ()S, looked up once per process.
				if (id_getFontFace == IntPtr.Zero)
					id_getFontFace = JNIEnv.GetMethodID (class_ref, "getFontFace", "()S");
				try {

					// CallShortMethod matches the S return code. The subclass branch resolves the
					// ID on ThresholdClass and calls it nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallShortMethod  (Handle, id_getFontFace);
					else
						return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFontFace", "()S"));
				} finally {
				}
			}
			[Register ("setFontFace", "(S)V", "GetSetFontFace_SHandler")]
			set {
				if (id_setFontFace_S == IntPtr.Zero)
					id_setFontFace_S = JNIEnv.GetMethodID (class_ref, "setFontFace", "(S)V");
				try {
					// new JValue(value) takes the short overload, so the value Java receives
					// matches the (S)V signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFontFace_S, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFontFace", "(S)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getFontName. Its Func returns IntPtr, because a string crosses JNI as
		/// an object reference.
		/// </summary>
		static Delegate cb_getFontName;
#pragma warning disable 0169
static Delegate GetGetFontNameHandler ()
{
	if (cb_getFontName == null)
		cb_getFontName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFontName);
	return cb_getFontName;
}

/// <summary>
/// Java-to-managed getter entry. It turns the managed string back into a Java string reference for
/// the caller.
/// </summary>
static IntPtr n_GetFontName (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// NewString makes a new local reference that is returned to Java. The calling Java frame takes
	// it, so it is not deleted here.
	return JNIEnv.NewString (__this.FontName);
}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate cache for setFontName, where the argument is a Java String.
		/// </summary>
		static Delegate cb_setFontName_Ljava_lang_String_;
#pragma warning disable 0169
static Delegate GetSetFontName_Ljava_lang_String_Handler ()
{
	if (cb_setFontName_Ljava_lang_String_ == null)
		cb_setFontName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFontName_Ljava_lang_String_);
	return cb_setFontName_Ljava_lang_String_;
}

/// <summary>
/// Java-to-managed setter entry. The string arrives as a JNI reference and must be converted before
/// the managed property can use it.
/// </summary>
static void n_SetFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// Copies the Java string into a managed string. DoNotTransfer leaves the reference owned by
	// the Java caller.
	string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	__this.FontName = p0;
}
#pragma warning restore 0169

		static IntPtr id_getFontName;
		static IntPtr id_setFontName_Ljava_lang_String_;
		/// <summary>
		/// Backed by getFontName and setFontName. Each read builds a new managed string from Java's
		/// value, and each write builds a new Java string.
		/// </summary>
		public virtual unsafe string FontName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontName' and count(parameter)=0]"
			[Register ("getFontName", "()Ljava/lang/String;", "GetGetFontNameHandler")]
			get {
				// Getter ID for ()Ljava/lang/String;, resolved once.
				if (id_getFontName == IntPtr.Zero)
					id_getFontName = JNIEnv.GetMethodID (class_ref, "getFontName", "()Ljava/lang/String;");
				try {

					// CallObjectMethod returns a local reference. GetString with TransferLocalRef
					// copies the text and takes over that reference, so it is released without an
					// explicit delete.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFontName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFontName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFontName", "(Ljava/lang/String;)V", "GetSetFontName_Ljava_lang_String_Handler")]
			set {
				// Setter ID for (Ljava/lang/String;)V, resolved on first write.
				if (id_setFontName_Ljava_lang_String_ == IntPtr.Zero)
					id_setFontName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFontName", "(Ljava/lang/String;)V");
				// The managed string is turned into a new Java string before the call. This local
				// reference is what the setter receives.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Passes the Java string reference through the virtual or the nonvirtual path,
					// chosen as in the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFontName_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFontName", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// Releases the local string reference after the call, including when the call
					// throws. Without this, each write would keep a reference alive in the current
					// JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getFontNumber, typed to return a 16-bit short.
		/// </summary>
		static Delegate cb_getFontNumber;
#pragma warning disable 0169
static Delegate GetGetFontNumberHandler ()
{
	if (cb_getFontNumber == null)
		cb_getFontNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetFontNumber);
	return cb_getFontNumber;
}

/// <summary>
/// Java-to-managed entry that returns the managed FontNumber to Java.
/// </summary>
static short n_GetFontNumber (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.FontNumber;
}
#pragma warning restore 0169

		static Delegate cb_setFontNumber_S;
#pragma warning disable 0169
static Delegate GetSetFontNumber_SHandler ()
{
	if (cb_setFontNumber_S == null)
		cb_setFontNumber_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetFontNumber_S);
	return cb_setFontNumber_S;
}

/// <summary>
/// Forwards Java's short argument to the virtual FontNumber setter.
/// </summary>
static void n_SetFontNumber_S (IntPtr jnienv, IntPtr native__this, short p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.FontNumber = p0;
}
#pragma warning restore 0169

		static IntPtr id_getFontNumber;
		static IntPtr id_setFontNumber_S;
		/// <summary>
		/// Maps getFontNumber ()S and setFontNumber (S)V as a signed 16-bit value, like FontFace.
		/// </summary>
		public virtual unsafe short FontNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getFontNumber' and count(parameter)=0]"
			[Register ("getFontNumber", "()S", "GetGetFontNumberHandler")]
			get {
				// Getter ID for ()S, looked up once.
				if (id_getFontNumber == IntPtr.Zero)
					id_getFontNumber = JNIEnv.GetMethodID (class_ref, "getFontNumber", "()S");
				try {

					// Uses the short-returning JNI call variants, since the Java method returns
					// short.
					if (GetType () == ThresholdType)
						return JNIEnv.CallShortMethod  (Handle, id_getFontNumber);
					else
						return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFontNumber", "()S"));
				} finally {
				}
			}
			[Register ("setFontNumber", "(S)V", "GetSetFontNumber_SHandler")]
			set {
				if (id_setFontNumber_S == IntPtr.Zero)
					id_setFontNumber_S = JNIEnv.GetMethodID (class_ref, "setFontNumber", "(S)V");
				try {
					// The short value is wrapped in a JValue and sent to the Java setter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFontNumber_S, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFontNumber", "(S)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getForegroundB.
		/// </summary>
		static Delegate cb_getForegroundB;
#pragma warning disable 0169
static Delegate GetGetForegroundBHandler ()
{
	if (cb_getForegroundB == null)
		cb_getForegroundB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundB);
	return cb_getForegroundB;
}

/// <summary>
/// Java-to-managed entry. It reads the virtual ForegroundB so subclass overrides answer Java.
/// </summary>
static int n_GetForegroundB (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.ForegroundB;
}
#pragma warning restore 0169

		static Delegate cb_setForegroundB_I;
#pragma warning disable 0169
static Delegate GetSetForegroundB_IHandler ()
{
	if (cb_setForegroundB_I == null)
		cb_setForegroundB_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetForegroundB_I);
	return cb_setForegroundB_I;
}

/// <summary>
/// Passes Java's int argument into the managed ForegroundB setter.
/// </summary>
static void n_SetForegroundB_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.ForegroundB = p0;
}
#pragma warning restore 0169

		static IntPtr id_getForegroundB;
		static IntPtr id_setForegroundB_I;
		/// <summary>
		/// Maps Java getForegroundB/setForegroundB, in the same shape as BackgroundB.
		/// </summary>
		public virtual unsafe int ForegroundB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundB' and count(parameter)=0]"
			[Register ("getForegroundB", "()I", "GetGetForegroundBHandler")]
			get {
				// Lookup of getForegroundB, signature ()I, on first read.
				if (id_getForegroundB == IntPtr.Zero)
					id_getForegroundB = JNIEnv.GetMethodID (class_ref, "getForegroundB", "()I");
				try {

					// Virtual call for the exact type, nonvirtual call for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getForegroundB);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundB", "()I"));
				} finally {
				}
			}
			[Register ("setForegroundB", "(I)V", "GetSetForegroundB_IHandler")]
			set {
				if (id_setForegroundB_I == IntPtr.Zero)
					id_setForegroundB_I = JNIEnv.GetMethodID (class_ref, "setForegroundB", "(I)V");
				try {
					// Writes the int through the path that matches the runtime type.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setForegroundB_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundB", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getForegroundG.
		/// </summary>
		static Delegate cb_getForegroundG;
#pragma warning disable 0169
static Delegate GetGetForegroundGHandler ()
{
	if (cb_getForegroundG == null)
		cb_getForegroundG = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundG);
	return cb_getForegroundG;
}

/// <summary>
/// Java-to-managed getter entry for getForegroundG.
/// </summary>
static int n_GetForegroundG (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.ForegroundG;
}
#pragma warning restore 0169

		static Delegate cb_setForegroundG_I;
#pragma warning disable 0169
static Delegate GetSetForegroundG_IHandler ()
{
	if (cb_setForegroundG_I == null)
		cb_setForegroundG_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetForegroundG_I);
	return cb_setForegroundG_I;
}

/// <summary>
/// Java-to-managed setter entry for setForegroundG.
/// </summary>
static void n_SetForegroundG_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.ForegroundG = p0;
}
#pragma warning restore 0169

		static IntPtr id_getForegroundG;
		static IntPtr id_setForegroundG_I;
		/// <summary>
		/// Maps Java getForegroundG/setForegroundG as an int, with no managed copy.
		/// </summary>
		public virtual unsafe int ForegroundG {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundG' and count(parameter)=0]"
			[Register ("getForegroundG", "()I", "GetGetForegroundGHandler")]
			get {
				// Getter ID cached after the first lookup on class_ref.
				if (id_getForegroundG == IntPtr.Zero)
					id_getForegroundG = JNIEnv.GetMethodID (class_ref, "getForegroundG", "()I");
				try {

					// The subclass branch looks the method up on ThresholdClass each time before
					// the nonvirtual call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getForegroundG);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundG", "()I"));
				} finally {
				}
			}
			[Register ("setForegroundG", "(I)V", "GetSetForegroundG_IHandler")]
			set {
				if (id_setForegroundG_I == IntPtr.Zero)
					id_setForegroundG_I = JNIEnv.GetMethodID (class_ref, "setForegroundG", "(I)V");
				try {
					// Sends the int to setForegroundG through the matching path.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setForegroundG_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundG", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getForegroundR.
		/// </summary>
		static Delegate cb_getForegroundR;
#pragma warning disable 0169
static Delegate GetGetForegroundRHandler ()
{
	if (cb_getForegroundR == null)
		cb_getForegroundR = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundR);
	return cb_getForegroundR;
}

/// <summary>
/// Java-to-managed getter entry for getForegroundR.
/// </summary>
static int n_GetForegroundR (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.ForegroundR;
}
#pragma warning restore 0169

		static Delegate cb_setForegroundR_I;
#pragma warning disable 0169
static Delegate GetSetForegroundR_IHandler ()
{
	if (cb_setForegroundR_I == null)
		cb_setForegroundR_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetForegroundR_I);
	return cb_setForegroundR_I;
}

/// <summary>
/// Java-to-managed setter entry for setForegroundR.
/// </summary>
static void n_SetForegroundR_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.ForegroundR = p0;
}
#pragma warning restore 0169

		static IntPtr id_getForegroundR;
		static IntPtr id_setForegroundR_I;
		/// <summary>
		/// Maps Java getForegroundR/setForegroundR as an int.
		/// </summary>
		public virtual unsafe int ForegroundR {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getForegroundR' and count(parameter)=0]"
			[Register ("getForegroundR", "()I", "GetGetForegroundRHandler")]
			get {
				// Lookup of getForegroundR, signature ()I, reused after the first read.
				if (id_getForegroundR == IntPtr.Zero)
					id_getForegroundR = JNIEnv.GetMethodID (class_ref, "getForegroundR", "()I");
				try {

					// Virtual call for the exact type, nonvirtual call on ThresholdClass
					// otherwise.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getForegroundR);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundR", "()I"));
				} finally {
				}
			}
			[Register ("setForegroundR", "(I)V", "GetSetForegroundR_IHandler")]
			set {
				if (id_setForegroundR_I == IntPtr.Zero)
					id_setForegroundR_I = JNIEnv.GetMethodID (class_ref, "setForegroundR", "(I)V");
				try {
					// Writes the int through the path chosen by runtime type.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setForegroundR_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundR", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getReserved1. The Func returns long, to match the Java long.
		/// </summary>
		static Delegate cb_getReserved1;
#pragma warning disable 0169
static Delegate GetGetReserved1Handler ()
{
	if (cb_getReserved1 == null)
		cb_getReserved1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetReserved1);
	return cb_getReserved1;
}

/// <summary>
/// Java-to-managed entry that returns the managed Reserved1 as 64 bits.
/// </summary>
static long n_GetReserved1 (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.Reserved1;
}
#pragma warning restore 0169

		static Delegate cb_setReserved1_J;
#pragma warning disable 0169
static Delegate GetSetReserved1_JHandler ()
{
	if (cb_setReserved1_J == null)
		cb_setReserved1_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetReserved1_J);
	return cb_setReserved1_J;
}

/// <summary>
/// Passes Java's 64-bit argument to the virtual Reserved1 setter.
/// </summary>
static void n_SetReserved1_J (IntPtr jnienv, IntPtr native__this, long p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.Reserved1 = p0;
}
#pragma warning restore 0169

		static IntPtr id_getReserved1;
		static IntPtr id_setReserved1_J;
		/// <summary>
		/// Maps getReserved1 ()J and setReserved1 (J)V as a signed 64-bit value, passed through
		/// unchanged like DefaultTextBox.
		/// </summary>
		public virtual unsafe long Reserved1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved1' and count(parameter)=0]"
			[Register ("getReserved1", "()J", "GetGetReserved1Handler")]
			get {
				// Getter ID for ()J, looked up once.
				if (id_getReserved1 == IntPtr.Zero)
					id_getReserved1 = JNIEnv.GetMethodID (class_ref, "getReserved1", "()J");
				try {

					// Long-returning call variants, to match the J return code.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getReserved1);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved1", "()J"));
				} finally {
				}
			}
			[Register ("setReserved1", "(J)V", "GetSetReserved1_JHandler")]
			set {
				if (id_setReserved1_J == IntPtr.Zero)
					id_setReserved1_J = JNIEnv.GetMethodID (class_ref, "setReserved1", "(J)V");
				try {
					// new JValue(value) selects the long overload, so all 64 bits are written.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved1_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved1", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getReserved2. The Func returns sbyte, because a Java byte is a signed
		/// 8-bit value.
		/// </summary>
		static Delegate cb_getReserved2;
#pragma warning disable 0169
static Delegate GetGetReserved2Handler ()
{
	if (cb_getReserved2 == null)
		cb_getReserved2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetReserved2);
	return cb_getReserved2;
}

/// <summary>
/// Java-to-managed entry that returns the managed Reserved2 as a signed byte.
/// </summary>
static sbyte n_GetReserved2 (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.Reserved2;
}
#pragma warning restore 0169

		static Delegate cb_setReserved2_B;
#pragma warning disable 0169
static Delegate GetSetReserved2_BHandler ()
{
	if (cb_setReserved2_B == null)
		cb_setReserved2_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetReserved2_B);
	return cb_setReserved2_B;
}

/// <summary>
/// Passes Java's signed byte to the virtual Reserved2 setter.
/// </summary>
static void n_SetReserved2_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.Reserved2 = p0;
}
#pragma warning restore 0169

		static IntPtr id_getReserved2;
		static IntPtr id_setReserved2_B;
		/// <summary>
		/// Maps getReserved2 ()B and setReserved2 (B)V to sbyte, which covers -128 to 127. A Java
		/// byte with all bits set reads here as -1, not 255.
		/// </summary>
		public virtual unsafe sbyte Reserved2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved2' and count(parameter)=0]"
			[Register ("getReserved2", "()B", "GetGetReserved2Handler")]
			get {
				// Getter ID for ()B, resolved once.
				if (id_getReserved2 == IntPtr.Zero)
					id_getReserved2 = JNIEnv.GetMethodID (class_ref, "getReserved2", "()B");
				try {

					// CallByteMethod matches the B return code and yields an sbyte directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallByteMethod  (Handle, id_getReserved2);
					else
						return JNIEnv.CallNonvirtualByteMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved2", "()B"));
				} finally {
				}
			}
			[Register ("setReserved2", "(B)V", "GetSetReserved2_BHandler")]
			set {
				if (id_setReserved2_B == IntPtr.Zero)
					id_setReserved2_B = JNIEnv.GetMethodID (class_ref, "setReserved2", "(B)V");
				try {
					// new JValue(value) takes the sbyte overload, so Java gets exactly one signed
					// byte.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved2_B, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved2", "(B)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getReserved3, typed to return a short.
		/// </summary>
		static Delegate cb_getReserved3;
#pragma warning disable 0169
static Delegate GetGetReserved3Handler ()
{
	if (cb_getReserved3 == null)
		cb_getReserved3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetReserved3);
	return cb_getReserved3;
}

/// <summary>
/// Java-to-managed entry that returns the managed Reserved3 to Java.
/// </summary>
static short n_GetReserved3 (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.Reserved3;
}
#pragma warning restore 0169

		static Delegate cb_setReserved3_S;
#pragma warning disable 0169
static Delegate GetSetReserved3_SHandler ()
{
	if (cb_setReserved3_S == null)
		cb_setReserved3_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetReserved3_S);
	return cb_setReserved3_S;
}

/// <summary>
/// Forwards Java's short argument to the virtual Reserved3 setter.
/// </summary>
static void n_SetReserved3_S (IntPtr jnienv, IntPtr native__this, short p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.Reserved3 = p0;
}
#pragma warning restore 0169

		static IntPtr id_getReserved3;
		static IntPtr id_setReserved3_S;
		/// <summary>
		/// Maps getReserved3 ()S and setReserved3 (S)V as a signed 16-bit value.
		/// </summary>
		public virtual unsafe short Reserved3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getReserved3' and count(parameter)=0]"
			[Register ("getReserved3", "()S", "GetGetReserved3Handler")]
			get {
				// Getter ID for ()S, cached after first use.
				if (id_getReserved3 == IntPtr.Zero)
					id_getReserved3 = JNIEnv.GetMethodID (class_ref, "getReserved3", "()S");
				try {

					// Short-returning call variants, with the same virtual or nonvirtual choice as
					// the other properties.
					if (GetType () == ThresholdType)
						return JNIEnv.CallShortMethod  (Handle, id_getReserved3);
					else
						return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved3", "()S"));
				} finally {
				}
			}
			[Register ("setReserved3", "(S)V", "GetSetReserved3_SHandler")]
			set {
				if (id_setReserved3_S == IntPtr.Zero)
					id_setReserved3_S = JNIEnv.GetMethodID (class_ref, "setReserved3", "(S)V");
				try {
					// The short is wrapped in a JValue and sent to setReserved3.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved3_S, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved3", "(S)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getTextJustification.
		/// </summary>
		static Delegate cb_getTextJustification;
#pragma warning disable 0169
static Delegate GetGetTextJustificationHandler ()
{
	if (cb_getTextJustification == null)
		cb_getTextJustification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTextJustification);
	return cb_getTextJustification;
}

/// <summary>
/// Java-to-managed getter entry for getTextJustification.
/// </summary>
static int n_GetTextJustification (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.TextJustification;
}
#pragma warning restore 0169

		static Delegate cb_setTextJustification_I;
#pragma warning disable 0169
static Delegate GetSetTextJustification_IHandler ()
{
	if (cb_setTextJustification_I == null)
		cb_setTextJustification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTextJustification_I);
	return cb_setTextJustification_I;
}

/// <summary>
/// Java-to-managed setter entry for setTextJustification.
/// </summary>
static void n_SetTextJustification_I (IntPtr jnienv, IntPtr native__this, int p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	__this.TextJustification = p0;
}
#pragma warning restore 0169

		static IntPtr id_getTextJustification;
		static IntPtr id_setTextJustification_I;
		/// <summary>
		/// Maps Java getTextJustification/setTextJustification as a 32-bit int. Any int value is
		/// passed on as is.
		/// </summary>
		public virtual unsafe int TextJustification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='getTextJustification' and count(parameter)=0]"
			[Register ("getTextJustification", "()I", "GetGetTextJustificationHandler")]
			get {
				// Lookup of getTextJustification, signature ()I, on first read.
				if (id_getTextJustification == IntPtr.Zero)
					id_getTextJustification = JNIEnv.GetMethodID (class_ref, "getTextJustification", "()I");
				try {

					// Exact type goes virtual, subclasses go nonvirtual against this Java class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTextJustification);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTextJustification", "()I"));
				} finally {
				}
			}
			[Register ("setTextJustification", "(I)V", "GetSetTextJustification_IHandler")]
			set {
				if (id_setTextJustification_I == IntPtr.Zero)
					id_setTextJustification_I = JNIEnv.GetMethodID (class_ref, "setTextJustification", "(I)V");
				try {
					// Writes the int through the matching call path.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTextJustification_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextJustification", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getBox when a managed subclass overrides GetBox.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
/// <summary>
/// Wraps n_GetBox... as an Action that takes one extra object reference, matching the void method
/// with a channel argument.
/// </summary>
static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
{
	if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
		cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
	return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
}

/// <summary>
/// Java-to-managed entry for getBox. It receives the channel as a raw JNI reference.
/// </summary>
static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// Gets a managed wrapper for the Java channel through its interface type. DoNotTransfer leaves
	// the reference owned by the Java caller.
	global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
	// Calls the virtual GetBox, so a subclass override does the writing.
	__this.GetBox (p0);
}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBox with a WritableByteChannel argument, resolved on first call.
		/// </summary>
		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Overrides the parent's GetBox by calling Java getBox with the given channel, which
		/// writes the box's content to it. It always calls virtually, without the ThresholdType
		/// check the properties use.
		/// </summary>
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// Turns the managed channel into a local JNI reference for the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
			// Releases the local channel reference made above once the call returns normally.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for Java calls of parse on a managed subclass.
		/// </summary>
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
/// <summary>
/// Wraps the parse callback with its JNI shape: three object references, a long in third position,
/// and no return value.
/// </summary>
static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
{
	if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
		cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
	return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
}

/// <summary>
/// Java-to-managed entry for parse. The object arguments arrive as raw references, and p2 arrives
/// already as a 64-bit long.
/// </summary>
static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
{
	global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.QuicktimeTextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// Wraps the data source reference through its interface type, without taking ownership.
	global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
	// Gets the managed ByteBuffer wrapper for the second argument.
	global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
	// Gets the box parser wrapper for the fourth argument. The long in between needs no
	// conversion.
	global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
	// Calls the virtual Parse with the arguments in Java's order, so a subclass override reads the
	// data.
	__this.Parse (p0, p1, p2, p3);
}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the four-argument parse, resolved once on class_ref.
		/// </summary>
		static IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='QuicktimeTextSampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			// Looked up only on first use. The subclass branch below does its own lookup on
			// ThresholdClass.
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// Each object argument becomes a local JNI reference. They are released in the finally
			// block whatever the call does.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			IntPtr native_p3 = JNIEnv.ToLocalJniHandle (p3);
			try {
				// The four JValues sit on the stack in the order of the JNI signature: data
				// source, buffer, long, parser. Changing the order would pass values into the
				// wrong Java parameters.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The long goes in directly as a 64-bit JValue. No reference is needed, so nothing
				// is released for it.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				// Exact type: virtual call with the cached ID. Subclass: nonvirtual call on
				// ThresholdClass, so a base call from an override runs Java's own parse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V"), __args);
			} finally {
				// Releasing the three local references in finally keeps them from piling up in the
				// JNI frame when parse is called many times or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}
}
