/*
 * Exposes a Java box class and its two nested entry classes to C# through JNI, so that each
 * managed object wraps a handle to a Java peer object. Every property accessor looks up its Java
 * method ID once, caches it in a static field, and then calls the Java method through JNIEnv. The
 * box holds a list of sample entries. Each sample entry holds a sample delta, a subsample count
 * and a list of subsample entries, and each subsample entry holds a size, a priority, a
 * discardable value and a reserved value. For each Java method, a Register attribute names a
 * static handler factory, and that factory builds a cached delegate around an n_ method so that
 * Java calls to an overridden method reach the managed property. When the instance is a managed
 * subclass, accessors call this class's Java method non-virtually so that the managed override is
 * not entered again.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox", DoNotGenerateAcw=true)]
	public partial class SubSampleInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Holds the Java class reference once class_ref has looked it up. The `new` modifier hides
		/// the base class's slot, so this class keeps its own reference instead of the base
		/// class's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The ref overload stores the found class in java_class_handle, so later reads
				// reuse that handle instead of searching again. The slash-separated JNI name has
				// to match the Java package and class exactly.
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SubSampleInformationBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks where this binding ends and managed subclasses
		/// begin. Accessors compare GetType() with ThresholdType to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SubSampleInformationBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example an element read out of a Java list.
		/// The transfer argument says whether the wrapper takes over the reference it is given.
		/// </summary>
		protected SubSampleInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the Java no-argument constructor. It stays zero until the first construction
		/// of an instance whose type is exactly SubSampleInformationBox.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']/constructor[@name='SubSampleInformationBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SubSampleInformationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this wrapper, so this
			// constructor must not allocate a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java peer type, so that Java
				// calls to methods it overrides come back into managed code. This overload finds
				// that Java class from the managed type and the "()V" signature, which means no
				// arguments and a void return.
				if (GetType () != typeof (SubSampleInformationBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocating and constructing in two steps lets the Java constructor run only
					// after SetHandle has tied the new object to this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// This path is for the exact type, where the constructor ID can be resolved once
				// against class_ref and reused by every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference from StartCreateInstance to the
				// wrapper, so this code must not delete that reference itself.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef
				);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getContentSize. It is null until
		/// GetGetContentSizeHandler is first asked for it, and the same delegate is reused after
		/// that.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentSize names this method, so it is reached by that name
		/// when a Java subclass's native getContentSize is bound, not by a direct call.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed wrapper for the Java this pointer with
		/// DoNotTransfer, because that reference belongs to the JNI call, and then reads
		/// ContentSize. That read dispatches to any managed override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContentSize, with the signature "()J": no arguments and a Java long
		/// returned.
		/// </summary>
		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The ID is resolved once against this class and reused; JNI method IDs stay valid
				// while the class is loaded.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// For the exact type, a virtual call lets Java overrides apply. For a managed
					// subclass, a virtual call would reach the subclass's Java peer, which
					// forwards back into the managed override; if that override reads
					// base.ContentSize, the calls would loop. The non-virtual call on
					// ThresholdClass runs this class's Java code, but that path looks up its
					// method ID again on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getEntries, built on first request by
		/// GetGetEntriesHandler.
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
		/// Reads the managed Entries property, which may be overridden, and hands Java a local JNI
		/// reference for that list. Java receives it as the method's return value.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setEntries, with the signature "(Ljava/util/List;)V":
		/// one java.util.List argument and a void return.
		/// </summary>
		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming Java list without taking ownership, because the argument reference
		/// belongs to the calling frame. It then assigns the list through the Entries setter, so a
		/// managed override sees the new value.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> p0 = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Entries = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter cache separate method IDs, because each one resolves a
		/// different Java method.
		/// </summary>
		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// List of SubSampleEntry objects exposed as a .NET IList over a Java List. Reads and
		/// writes go through the Java getEntries and setEntries methods.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {

					// TransferLocalRef gives the returned wrapper ownership of the local reference
					// from CallObjectMethod, so the getter does not have to delete it.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// Converts the managed list to a local JNI reference before the call, because
				// JValue can only carry a raw Java reference.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.ToLocalJniHandle (value);
				try {
					// Uses the same rule as ContentSize: a virtual call for the exact type and a
					// non-virtual call on ThresholdClass for managed subclasses, so that an
					// overriding setter calling base does not recurse.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					// Runs even when the Java call throws, so the local reference from
					// ToLocalJniHandle is released every time. Without this, each set would leave
					// a reference behind in the thread's limited local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java _parseDetails method, which takes a java.nio.ByteBuffer.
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
		/// Wraps both the box and the ByteBuffer argument with DoNotTransfer, because the JNI call
		/// owns those references, and passes the buffer wrapper to the managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java getContent method, which takes a ByteBuffer and returns
		/// nothing.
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
		/// Follows the same pattern as _parseDetails: it wraps this and the buffer without taking
		/// ownership, then forwards the buffer to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static method-ID slots for _parseDetails and getContent. Like the other id_ fields, they
		/// start at zero.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry", DoNotGenerateAcw=true)]
		public partial class SubSampleEntry : global::Java.Lang.Object {
			/// <summary>
			/// Separate class-reference cache for the nested entry class; `new` keeps it apart from
			/// the Java.Lang.Object slot.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// In JNI names, '$' separates a nested class from its outer class, so this
					// resolves the Java class nested inside the box class.
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Plays the same threshold role as in the box. Entry accessors use it to avoid
			/// re-entering managed overrides.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SubSampleInformationBox.SubSampleEntry); }
			}

			/// <summary>
			/// Wraps existing Java entries, such as the elements read through the box's Entries
			/// list.
			/// </summary>
			protected SubSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor ID for this nested class, kept apart from the box's id_ctor because each
			/// class has its own field.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry']/constructor[@name='SubSampleInformationBox.SubSampleEntry' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public SubSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Follows the same guard as the box constructor: if a Java peer is already
				// attached, no new Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass is built as its own Java peer type, so that overridden
					// entry properties can be called back from Java.
					if (GetType () != typeof (SubSampleEntry)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The exact type takes this path. It resolves "<init>" with "()V" once and
					// reuses the ID for every later SubSampleEntry.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef
					);
					// Completes Java construction after SetHandle has taken ownership of the local
					// reference.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to getSampleDelta.
			/// </summary>
			static Delegate cb_getSampleDelta;
#pragma warning disable 0169
			static Delegate GetGetSampleDeltaHandler ()
			{
				if (cb_getSampleDelta == null)
					cb_getSampleDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleDelta);
				return cb_getSampleDelta;
			}

			/// <summary>
			/// Finds the managed entry for the Java this reference without taking ownership, then
			/// returns SampleDelta through any managed override.
			/// </summary>
			static long n_GetSampleDelta (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleDelta;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setSampleDelta; the "_J" in its name matches the single Java
			/// long argument in "(J)V".
			/// </summary>
			static Delegate cb_setSampleDelta_J;
#pragma warning disable 0169
			static Delegate GetSetSampleDelta_JHandler ()
			{
				if (cb_setSampleDelta_J == null)
					cb_setSampleDelta_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleDelta_J);
				return cb_setSampleDelta_J;
			}

			/// <summary>
			/// Passes the long argument straight to the SampleDelta setter, so a managed override
			/// receives the value Java set.
			/// </summary>
			static void n_SetSampleDelta_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleDelta = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter and the setter each resolve and cache their own ID on first use.
			/// </summary>
			static IntPtr id_getSampleDelta;
			static IntPtr id_setSampleDelta_J;
			/// <summary>
			/// This is a 64-bit Java long, so the full value passes through unchanged.
			/// </summary>
			public virtual unsafe long SampleDelta {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry']/method[@name='getSampleDelta' and count(parameter)=0]"
				[Register ("getSampleDelta", "()J", "GetGetSampleDeltaHandler")]
				get {
					// Resolves "()J" against the entry class, not the box class, because each
					// nested class has its own class_ref.
					if (id_getSampleDelta == IntPtr.Zero)
						id_getSampleDelta = JNIEnv.GetMethodID (class_ref, "getSampleDelta", "()J");
					try {

						// Uses the same virtual or non-virtual choice as the box accessors, so
						// that a subclass's override of SampleDelta cannot loop through Java.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSampleDelta);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDelta", "()J"));
					} finally {
					}
				}

				[Register ("setSampleDelta", "(J)V", "GetSetSampleDelta_JHandler")]
				set {
					// Resolves "(J)V" only once, on the first write, even if reads have already
					// happened.
					if (id_setSampleDelta_J == IntPtr.Zero)
						id_setSampleDelta_J = JNIEnv.GetMethodID (class_ref, "setSampleDelta", "(J)V");
					try {
						// The long is wrapped in a JValue, which carries it as a Java long
						// argument to setSampleDelta.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleDelta_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleDelta", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to getSubsampleCount.
			/// </summary>
			static Delegate cb_getSubsampleCount;
#pragma warning disable 0169
			static Delegate GetGetSubsampleCountHandler ()
			{
				if (cb_getSubsampleCount == null)
					cb_getSubsampleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSubsampleCount);
				return cb_getSubsampleCount;
			}

			/// <summary>
			/// Returns SubsampleCount from the managed wrapper, so a Java caller sees any managed
			/// override of the count.
			/// </summary>
			static int n_GetSubsampleCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SubsampleCount;
			}
#pragma warning restore 0169

			static IntPtr id_getSubsampleCount;
			/// <summary>
			/// Read-only here: only getSubsampleCount, with signature "()I", is bound, and it maps
			/// a Java int to a C# int. Nothing in this class ties the count to the length of
			/// SubsampleEntries.
			/// </summary>
			public virtual unsafe int SubsampleCount {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry']/method[@name='getSubsampleCount' and count(parameter)=0]"
				[Register ("getSubsampleCount", "()I", "GetGetSubsampleCountHandler")]
				get {
					// Resolved on the first read and reused by every later read.
					if (id_getSubsampleCount == IntPtr.Zero)
						id_getSubsampleCount = JNIEnv.GetMethodID (class_ref, "getSubsampleCount", "()I");
					try {

						// For the exact type, CallIntMethod dispatches virtually. For a managed
						// subclass, the non-virtual call runs this class's Java getter.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getSubsampleCount);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleCount", "()I"));
					} finally {
					}
				}

			}

			/// <summary>
			/// Cached delegate for Java calls to getSubsampleEntries.
			/// </summary>
			static Delegate cb_getSubsampleEntries;
#pragma warning disable 0169
			static Delegate GetGetSubsampleEntriesHandler ()
			{
				if (cb_getSubsampleEntries == null)
					cb_getSubsampleEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleEntries);
				return cb_getSubsampleEntries;
			}

			/// <summary>
			/// Hands Java a local reference for the managed SubsampleEntries list, read through any
			/// override of the property.
			/// </summary>
			static IntPtr n_GetSubsampleEntries (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>.ToLocalJniHandle (__this.SubsampleEntries);
			}
#pragma warning restore 0169

			static IntPtr id_getSubsampleEntries;
			/// <summary>
			/// Read-only list of the innermost SubsampleEntry type. Only getSubsampleEntries is
			/// bound, with no setter.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> SubsampleEntries {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry']/method[@name='getSubsampleEntries' and count(parameter)=0]"
				[Register ("getSubsampleEntries", "()Ljava/util/List;", "GetGetSubsampleEntriesHandler")]
				get {
					// Resolves "()Ljava/util/List;", which means no arguments and a java.util.List
					// returned.
					if (id_getSubsampleEntries == IntPtr.Zero)
						id_getSubsampleEntries = JNIEnv.GetMethodID (class_ref, "getSubsampleEntries", "()Ljava/util/List;");
					try {

						// The wrapper takes ownership of the returned local reference, as in the
						// box's Entries getter.
						if (GetType () == ThresholdType)
							return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSubsampleEntries), JniHandleOwnership.TransferLocalRef);
						else
							return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']"
			[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry$SubsampleEntry", DoNotGenerateAcw=true)]
			public partial class SubsampleEntry : global::Java.Lang.Object {
				/// <summary>
				/// Class-reference cache for the innermost class, separate from both outer classes.
				/// </summary>
				internal static new IntPtr java_class_handle;
				internal static new IntPtr class_ref {
					get {
						// Two '$' separators reach the class nested two levels deep, inside
						// SubSampleEntry inside the box.
						return JNIEnv.FindClass ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry$SubsampleEntry", ref java_class_handle);
					}
				}

				/// <summary>
				/// Threshold pair for the innermost class. Its four properties compare against it
				/// to choose the call style.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (SubSampleInformationBox.SubSampleEntry.SubsampleEntry); }
				}

				/// <summary>
				/// Wraps Java subsample entries that already exist, such as those read from
				/// SubsampleEntries.
				/// </summary>
				protected SubsampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Constructor ID for the innermost class. It is resolved only when a
				/// SubsampleEntry of exactly this type is created.
				/// </summary>
				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']/constructor[@name='SubSampleInformationBox.SubSampleEntry.SubsampleEntry' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public SubsampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a Java peer is already attached to this wrapper.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// A managed subclass gets an instance of its own Java peer class, so its
						// overrides can be called from Java.
						if (GetType () != typeof (SubsampleEntry)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V");
							return;
						}

						// Resolves "<init>" with "()V" once and keeps it for later constructions
						// of the exact type.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef
						);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

				/// <summary>
				/// Cached delegate for Java calls to getDiscardable.
				/// </summary>
				static Delegate cb_getDiscardable;
#pragma warning disable 0169
				static Delegate GetGetDiscardableHandler ()
				{
					if (cb_getDiscardable == null)
						cb_getDiscardable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDiscardable);
					return cb_getDiscardable;
				}

				/// <summary>
				/// Returns Discardable from the managed wrapper found for the Java this reference,
				/// without taking ownership of that reference.
				/// </summary>
				static int n_GetDiscardable (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.Discardable;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for setDiscardable; "_I" matches the single Java int argument in
				/// "(I)V".
				/// </summary>
				static Delegate cb_setDiscardable_I;
#pragma warning disable 0169
				static Delegate GetSetDiscardable_IHandler ()
				{
					if (cb_setDiscardable_I == null)
						cb_setDiscardable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDiscardable_I);
					return cb_setDiscardable_I;
				}

				/// <summary>
				/// Forwards the int from Java to the Discardable setter, so a managed override sees
				/// the write.
				/// </summary>
				static void n_SetDiscardable_I (IntPtr jnienv, IntPtr native__this, int p0)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.Discardable = p0;
				}
#pragma warning restore 0169

				static IntPtr id_getDiscardable;
				static IntPtr id_setDiscardable_I;
				/// <summary>
				/// Int property backed by the Java getDiscardable and setDiscardable methods. This
				/// wrapper passes values through without checking them.
				/// </summary>
				public virtual unsafe int Discardable {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']/method[@name='getDiscardable' and count(parameter)=0]"
					[Register ("getDiscardable", "()I", "GetGetDiscardableHandler")]
					get {
						if (id_getDiscardable == IntPtr.Zero)
							id_getDiscardable = JNIEnv.GetMethodID (class_ref, "getDiscardable", "()I");
						try {

							// A managed subclass takes the non-virtual path, whose method ID is
							// looked up again on each read.
							if (GetType () == ThresholdType)
								return JNIEnv.CallIntMethod  (Handle, id_getDiscardable);
							else
								return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDiscardable", "()I"));
						} finally {
						}
					}

					[Register ("setDiscardable", "(I)V", "GetSetDiscardable_IHandler")]
					set {
						if (id_setDiscardable_I == IntPtr.Zero)
							id_setDiscardable_I = JNIEnv.GetMethodID (class_ref, "setDiscardable", "(I)V");
						try {
							// Chooses the call style the same way as the getter, so that a
							// subclass override calling base reaches the Java setter instead of
							// itself.
							if (GetType () == ThresholdType)
								JNIEnv.CallVoidMethod (Handle, id_setDiscardable_I, new JValue (value));
							else
								JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDiscardable", "(I)V"), new JValue (value));
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for Java calls to getReserved.
				/// </summary>
				static Delegate cb_getReserved;
#pragma warning disable 0169
				static Delegate GetGetReservedHandler ()
				{
					if (cb_getReserved == null)
						cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetReserved);
					return cb_getReserved;
				}

				/// <summary>
				/// Returns Reserved, which is a Java long, to Java through any managed override.
				/// </summary>
				static long n_GetReserved (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.Reserved;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for setReserved, whose signature "(J)V" takes one long.
				/// </summary>
				static Delegate cb_setReserved_J;
#pragma warning disable 0169
				static Delegate GetSetReserved_JHandler ()
				{
					if (cb_setReserved_J == null)
						cb_setReserved_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetReserved_J);
					return cb_setReserved_J;
				}

				/// <summary>
				/// Forwards the long from Java to the Reserved setter.
				/// </summary>
				static void n_SetReserved_J (IntPtr jnienv, IntPtr native__this, long p0)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.Reserved = p0;
				}
#pragma warning restore 0169

				static IntPtr id_getReserved;
				static IntPtr id_setReserved_J;
				/// <summary>
				/// Long property backed by getReserved and setReserved. The value crosses JNI as a
				/// Java long and is not range-checked here.
				/// </summary>
				public virtual unsafe long Reserved {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']/method[@name='getReserved' and count(parameter)=0]"
					[Register ("getReserved", "()J", "GetGetReservedHandler")]
					get {
						if (id_getReserved == IntPtr.Zero)
							id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()J");
						try {

							// Uses a virtual call for the exact type and a non-virtual call on
							// ThresholdClass for subclasses.
							if (GetType () == ThresholdType)
								return JNIEnv.CallLongMethod  (Handle, id_getReserved);
							else
								return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()J"));
						} finally {
						}
					}

					[Register ("setReserved", "(J)V", "GetSetReserved_JHandler")]
					set {
						// The setter caches its own ID for "(J)V", separate from the getter's ID.
						if (id_setReserved_J == IntPtr.Zero)
							id_setReserved_J = JNIEnv.GetMethodID (class_ref, "setReserved", "(J)V");
						try {
							if (GetType () == ThresholdType)
								JNIEnv.CallVoidMethod (Handle, id_setReserved_J, new JValue (value));
							else
								JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(J)V"), new JValue (value));
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for Java calls to getSubsamplePriority.
				/// </summary>
				static Delegate cb_getSubsamplePriority;
#pragma warning disable 0169
				static Delegate GetGetSubsamplePriorityHandler ()
				{
					if (cb_getSubsamplePriority == null)
						cb_getSubsamplePriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSubsamplePriority);
					return cb_getSubsamplePriority;
				}

				/// <summary>
				/// Returns SubsamplePriority from the managed wrapper for the Java this reference.
				/// </summary>
				static int n_GetSubsamplePriority (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.SubsamplePriority;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for setSubsamplePriority, which takes one int.
				/// </summary>
				static Delegate cb_setSubsamplePriority_I;
#pragma warning disable 0169
				static Delegate GetSetSubsamplePriority_IHandler ()
				{
					if (cb_setSubsamplePriority_I == null)
						cb_setSubsamplePriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSubsamplePriority_I);
					return cb_setSubsamplePriority_I;
				}

				/// <summary>
				/// Forwards the int from Java to the SubsamplePriority setter.
				/// </summary>
				static void n_SetSubsamplePriority_I (IntPtr jnienv, IntPtr native__this, int p0)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.SubsamplePriority = p0;
				}
#pragma warning restore 0169

				static IntPtr id_getSubsamplePriority;
				static IntPtr id_setSubsamplePriority_I;
				/// <summary>
				/// Int property backed by getSubsamplePriority and setSubsamplePriority, with the
				/// signatures "()I" and "(I)V".
				/// </summary>
				public virtual unsafe int SubsamplePriority {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']/method[@name='getSubsamplePriority' and count(parameter)=0]"
					[Register ("getSubsamplePriority", "()I", "GetGetSubsamplePriorityHandler")]
					get {
						if (id_getSubsamplePriority == IntPtr.Zero)
							id_getSubsamplePriority = JNIEnv.GetMethodID (class_ref, "getSubsamplePriority", "()I");
						try {

							// Uses the same threshold check as the other accessors, so that an
							// override reading base does not recurse through Java.
							if (GetType () == ThresholdType)
								return JNIEnv.CallIntMethod  (Handle, id_getSubsamplePriority);
							else
								return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsamplePriority", "()I"));
						} finally {
						}
					}

					[Register ("setSubsamplePriority", "(I)V", "GetSetSubsamplePriority_IHandler")]
					set {
						// Resolved on the first write and reused afterwards.
						if (id_setSubsamplePriority_I == IntPtr.Zero)
							id_setSubsamplePriority_I = JNIEnv.GetMethodID (class_ref, "setSubsamplePriority", "(I)V");
						try {
							if (GetType () == ThresholdType)
								JNIEnv.CallVoidMethod (Handle, id_setSubsamplePriority_I, new JValue (value));
							else
								JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubsamplePriority", "(I)V"), new JValue (value));
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for Java calls to getSubsampleSize.
				/// </summary>
				static Delegate cb_getSubsampleSize;
#pragma warning disable 0169
				static Delegate GetGetSubsampleSizeHandler ()
				{
					if (cb_getSubsampleSize == null)
						cb_getSubsampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSubsampleSize);
					return cb_getSubsampleSize;
				}

				/// <summary>
				/// Returns SubsampleSize, a Java long, through any managed override.
				/// </summary>
				static long n_GetSubsampleSize (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.SubsampleSize;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for setSubsampleSize, whose signature "(J)V" takes one long.
				/// </summary>
				static Delegate cb_setSubsampleSize_J;
#pragma warning disable 0169
				static Delegate GetSetSubsampleSize_JHandler ()
				{
					if (cb_setSubsampleSize_J == null)
						cb_setSubsampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSubsampleSize_J);
					return cb_setSubsampleSize_J;
				}

				/// <summary>
				/// Forwards the long from Java to the SubsampleSize setter.
				/// </summary>
				static void n_SetSubsampleSize_J (IntPtr jnienv, IntPtr native__this, long p0)
				{
					global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.SubsampleSize = p0;
				}
#pragma warning restore 0169

				static IntPtr id_getSubsampleSize;
				static IntPtr id_setSubsampleSize_J;
				/// <summary>
				/// Long property backed by getSubsampleSize and setSubsampleSize. A value of any
				/// size in the long range passes to Java unchanged.
				/// </summary>
				public virtual unsafe long SubsampleSize {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox$SubSampleEntry.SubsampleEntry']/method[@name='getSubsampleSize' and count(parameter)=0]"
					[Register ("getSubsampleSize", "()J", "GetGetSubsampleSizeHandler")]
					get {
						if (id_getSubsampleSize == IntPtr.Zero)
							id_getSubsampleSize = JNIEnv.GetMethodID (class_ref, "getSubsampleSize", "()J");
						try {

							// A managed subclass calls the Java getter non-virtually on
							// ThresholdClass, so its own override is not entered again.
							if (GetType () == ThresholdType)
								return JNIEnv.CallLongMethod  (Handle, id_getSubsampleSize);
							else
								return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleSize", "()J"));
						} finally {
						}
					}

					[Register ("setSubsampleSize", "(J)V", "GetSetSubsampleSize_JHandler")]
					set {
						if (id_setSubsampleSize_J == IntPtr.Zero)
							id_setSubsampleSize_J = JNIEnv.GetMethodID (class_ref, "setSubsampleSize", "(J)V");
						try {
							// Uses the same choice as the getter: a virtual call for the exact
							// type and a non-virtual call for managed subclasses.
							if (GetType () == ThresholdType)
								JNIEnv.CallVoidMethod (Handle, id_setSubsampleSize_J, new JValue (value));
							else
								JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubsampleSize", "(J)V"), new JValue (value));
						} finally {
						}
					}
				}

			} // class SubsampleEntry

		} // class SubSampleEntry

	}
}
