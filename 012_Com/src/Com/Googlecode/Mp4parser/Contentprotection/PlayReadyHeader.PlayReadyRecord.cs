/*
 * Exposes the Java PlayReadyRecord class hierarchy to .NET through JNI. It covers an abstract
 * record with a ByteBuffer value and a parse step, three nested subclasses, and an invoker for
 * Java objects known only as the abstract record. Calls from .NET cache a JNI method ID per
 * member, then call the Java method virtually, or non-virtually on the bound Java class when the
 * object is a .NET subclass. Calls from Java arrive through the handler methods named in each
 * Register attribute. Each handler lazily builds and caches a delegate to an n_ method, which
 * turns JNI handles into managed objects and calls the managed member. Every class keeps its own
 * static caches of class handle, method IDs and delegates.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Contentprotection
{
	public partial class PlayReadyHeader
	{
		[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord", DoNotGenerateAcw = true)]
		public abstract partial class PlayReadyRecord : Java.Lang.Object
		{
			/// <summary>
			/// Global reference to the Java class, stored by JNIEnv.FindClass on the first read of
			/// class_ref and reused afterwards; zero until then.
			/// </summary>
			internal static IntPtr java_class_handle;
			static IntPtr id_ctor_I;
			/// <summary>
			/// Delegate that Java calls for getValue. It is kept in a static field so it stays
			/// reachable while Java may still call through it.
			/// </summary>
			static Delegate cb_getValue;
			static IntPtr id_createFor_Ljava_nio_ByteBuffer_I;
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// Unwrapped delegate to n_GetValue that cb_getValue is built from; both are created
			/// once and then reused.
			/// </summary>
			static Func<IntPtr, IntPtr, IntPtr> getValueFunc;
			static Action<IntPtr, IntPtr, IntPtr> parseAction;

			/// <summary>
			/// Abstract here; each subclass and the invoker supply the Java call. A Java-side
			/// getValue on a .NET subclass reaches this property through GetGetValueHandler and
			/// n_GetValue.
			/// </summary>
			public abstract Java.Nio.ByteBuffer Value {
				[Register ("getValue", "()Ljava/nio/ByteBuffer;", "GetGetValueHandler")]
				get;
			}

			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public abstract void Parse (Java.Nio.ByteBuffer p0);

			/// <summary>
			/// Wraps an existing Java object; transfer says whether the wrapper takes over the
			/// reference or leaves it with the caller (DoNotTransfer).
			/// </summary>
			protected PlayReadyRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			internal static IntPtr class_ref {
				get {
					// FindClass looks the class up only while java_class_handle is zero and writes
					// the result into it, so later reads cost no lookup.
					return JNIEnv.FindClass ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in the subclasses to choose between a virtual and a
			/// non-virtual Java call.
			/// </summary>
			protected override Type ThresholdType {
				get { return typeof (PlayReadyHeader.PlayReadyRecord); }
			}

			/// <summary>
			/// Connector named in the Register attribute on Value's getter, used when Java methods
			/// of a .NET subclass are bound to managed code. It builds both delegates on the first
			/// call and returns the cached one after that.
			/// </summary>
			static Delegate GetGetValueHandler ()
			{
				if (cb_getValue == null) {
					if (getValueFunc == null)
						getValueFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetValue);
					// CreateDelegate wraps n_GetValue with the runtime's handling for calls that
					// arrive from Java, including managed exceptions.
					cb_getValue = JNINativeWrapper.CreateDelegate (getValueFunc);
				}
				return cb_getValue;
			}

			static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the handle belongs to the current JNI call; the wrapper
				// must not delete it.
				PlayReadyHeader.PlayReadyRecord __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a new local reference; the managed ByteBuffer keeps its own.
				return JNIEnv.ToLocalJniHandle (__this.Value);
			}

			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null) {
					if (parseAction == null)
						parseAction = new Action<IntPtr, IntPtr, IntPtr> (n_Parse_Ljava_nio_ByteBuffer_);
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseAction);
				}
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				PlayReadyHeader.PlayReadyRecord __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The buffer argument is borrowed from the JNI call in the same way.
				Java.Nio.ByteBuffer p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the most-derived managed Parse, so a .NET override runs when Java
				// calls parse.
				__this.Parse (p0);
			}

			[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$DefaulPlayReadyRecord", DoNotGenerateAcw = true)]
			public partial class DefaulPlayReadyRecord : PlayReadyHeader.PlayReadyRecord
			{
				/// <summary>
				/// new hides PlayReadyRecord's handle so this class caches its own Java class.
				/// </summary>
				internal static new IntPtr java_class_handle;
				static IntPtr id_ctor_I;
				static Delegate cb_getValue;
				/// <summary>
				/// Method ID of getValue on this class; zero means not looked up yet.
				/// </summary>
				static IntPtr id_getValue;
				static Delegate cb_parse_Ljava_nio_ByteBuffer_;
				static IntPtr id_parse_Ljava_nio_ByteBuffer_;
				[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
				public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
				{
					// Looks the ID up once; later calls reuse it from the static field.
					if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
						id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
					// Example: for a .NET class MyRecord : DefaulPlayReadyRecord, GetType() is
					// MyRecord, not ThresholdType, so the else branch calls this class's Java
					// parse non-virtually. A virtual call would reach MyRecord's Java override and
					// come back into the managed Parse, looping when that override calls
					// base.Parse.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				}
				static Func<IntPtr, IntPtr, IntPtr> getValueFunc;
				static Action<IntPtr, IntPtr, IntPtr> parseAction;

				protected DefaulPlayReadyRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Hides the outer class_ref, so method IDs in this class are looked up on the
				/// nested Java class.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$DefaulPlayReadyRecord", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override Type ThresholdType {
					get { return typeof (PlayReadyHeader.PlayReadyRecord.DefaulPlayReadyRecord); }
				}

				/// <summary>
				/// Same lazy connector pattern as the outer class, but it binds to this class's
				/// n_GetValue.
				/// </summary>
				static Delegate GetGetValueHandler ()
				{
					if (cb_getValue == null) {
						if (getValueFunc == null)
							getValueFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetValue);
						cb_getValue = JNINativeWrapper.CreateDelegate (getValueFunc);
					}
					return cb_getValue;
				}

				static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
				{
					PlayReadyHeader.PlayReadyRecord.DefaulPlayReadyRecord __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.DefaulPlayReadyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.Value);
				}

				/// <summary>
				/// Calls Java getValue and wraps the returned local reference. TransferLocalRef
				/// lets the wrapper take the reference over, so none is left behind per call.
				/// </summary>
				public override Java.Nio.ByteBuffer Value {
					[Register ("getValue", "()Ljava/nio/ByteBuffer;", "GetGetValueHandler")]
					get {
						if (id_getValue == IntPtr.Zero)
							id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/nio/ByteBuffer;");
						try {
							if (GetType () == ThresholdType)
								return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
							// The non-virtual branch looks the method ID up on ThresholdClass on
							// every call instead of using id_getValue.
							return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getValue", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
				{
					if (cb_parse_Ljava_nio_ByteBuffer_ == null) {
						if (parseAction == null)
							parseAction = new Action<IntPtr, IntPtr, IntPtr> (n_Parse_Ljava_nio_ByteBuffer_);
						cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseAction);
					}
					return cb_parse_Ljava_nio_ByteBuffer_;
				}

				static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					PlayReadyHeader.PlayReadyRecord.DefaulPlayReadyRecord __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.DefaulPlayReadyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					Java.Nio.ByteBuffer p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.Parse (p0);
				}
			}

			[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$EmeddedLicenseStore", DoNotGenerateAcw = true)]
			public partial class EmeddedLicenseStore : PlayReadyHeader.PlayReadyRecord
			{
				/// <summary>
				/// Own class handle for this nested Java class, hiding the outer one.
				/// </summary>
				internal static new IntPtr java_class_handle;
				static IntPtr id_ctor;
				static Delegate cb_getValue;
				static IntPtr id_getValue;
				static Delegate cb_parse_Ljava_nio_ByteBuffer_;
				static IntPtr id_parse_Ljava_nio_ByteBuffer_;
				[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
				public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
				{
					if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
						id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				}
				static Func<IntPtr, IntPtr, IntPtr> getValueFunc;
				static Action<IntPtr, IntPtr, IntPtr> parseAction;

				protected EmeddedLicenseStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Creates the Java object behind a new managed instance using Java's no-argument
				/// constructor.
				/// </summary>
				[Register (".ctor", "()V", "")]
				public EmeddedLicenseStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when a Java object is already attached, so one managed
					// instance never gets a second Java peer.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// A .NET subclass needs its own Java type. StartCreateInstance finds it
						// from GetType(): a MyStore : EmeddedLicenseStore gets the Java type
						// registered for MyStore, not this class.
						if (GetType () != typeof (PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore)) {
							SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
							return;
						}

						// Exact type: build the bound Java class directly with its cached
						// constructor ID.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						// Allocation and construction are split so SetHandle attaches the object
						// before the Java constructor runs. Calls the constructor makes back into
						// .NET then find this instance.
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
					} finally {
					}
				}

				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$EmeddedLicenseStore", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override Type ThresholdType {
					get { return typeof (PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore); }
				}

				static Delegate GetGetValueHandler ()
				{
					if (cb_getValue == null) {
						if (getValueFunc == null)
							getValueFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetValue);
						cb_getValue = JNINativeWrapper.CreateDelegate (getValueFunc);
					}
					return cb_getValue;
				}

				/// <summary>
				/// Returns a local reference for Java, built from whatever the managed Value
				/// returns.
				/// </summary>
				static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
				{
					PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.Value);
				}

				/// <summary>
				/// Same virtual or non-virtual choice as Parse, with the ID cached in id_getValue.
				/// </summary>
				public override Java.Nio.ByteBuffer Value {
					[Register ("getValue", "()Ljava/nio/ByteBuffer;", "GetGetValueHandler")]
					get {
						if (id_getValue == IntPtr.Zero)
							id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/nio/ByteBuffer;");
						try {
							if (GetType () == ThresholdType)
								return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
							return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getValue", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				/// <summary>
				/// Connector for parse, built and cached on the first call.
				/// </summary>
				static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
				{
					if (cb_parse_Ljava_nio_ByteBuffer_ == null) {
						if (parseAction == null)
							parseAction = new Action<IntPtr, IntPtr, IntPtr> (n_Parse_Ljava_nio_ByteBuffer_);
						cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseAction);
					}
					return cb_parse_Ljava_nio_ByteBuffer_;
				}

				static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.EmeddedLicenseStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					Java.Nio.ByteBuffer p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.Parse (p0);
				}
			}

			[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$RMHeader", DoNotGenerateAcw = true)]
			public partial class RMHeader : PlayReadyHeader.PlayReadyRecord
			{
				/// <summary>
				/// Own class handle for the nested Java class, hiding the outer one.
				/// </summary>
				internal static new IntPtr java_class_handle;
				static IntPtr id_ctor;
				static Delegate cb_getHeader;
				static Delegate cb_setHeader_Ljava_lang_String_;
				static IntPtr id_getHeader;
				static IntPtr id_setHeader_Ljava_lang_String_;
				static Delegate cb_getValue;
				static IntPtr id_getValue;
				static Delegate cb_parse_Ljava_nio_ByteBuffer_;
				static IntPtr id_parse_Ljava_nio_ByteBuffer_;
				[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
				public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
				{
					if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
						id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
				}
				/// <summary>
				/// Unwrapped delegates for the two Header callbacks, kept beside the ones for
				/// getValue and parse.
				/// </summary>
				static Func<IntPtr, IntPtr, IntPtr> getHeaderFunc;
				static Action<IntPtr, IntPtr, IntPtr> setHeaderAction;
				static Func<IntPtr, IntPtr, IntPtr> getValueFunc;
				static Action<IntPtr, IntPtr, IntPtr> parseAction;

				protected RMHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[Register (".ctor", "()V", "")]
				public RMHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same early return as the other constructors when a Java peer already exists.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// A subclass gets a Java instance of its own registered type; only
						// RMHeader itself uses class_ref and id_ctor below.
						if (GetType () != typeof (PlayReadyHeader.PlayReadyRecord.RMHeader)) {
							SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
							return;
						}

						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
					} finally {
					}
				}

				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord$RMHeader", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override Type ThresholdType {
					get { return typeof (PlayReadyHeader.PlayReadyRecord.RMHeader); }
				}

				/// <summary>
				/// Connector named in the Register attribute on Header's getter; it builds the
				/// delegate once and then returns the cached one.
				/// </summary>
				static Delegate GetGetHeaderHandler ()
				{
					if (cb_getHeader == null) {
						if (getHeaderFunc == null)
							getHeaderFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetHeader);
						cb_getHeader = JNINativeWrapper.CreateDelegate (getHeaderFunc);
					}
					return cb_getHeader;
				}

				static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
				{
					PlayReadyHeader.PlayReadyRecord.RMHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.RMHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					// NewString copies the managed text into a new Java string returned as a local
					// reference.
					return JNIEnv.NewString (__this.Header);
				}

				static Delegate GetSetHeader_Ljava_lang_String_Handler ()
				{
					if (cb_setHeader_Ljava_lang_String_ == null) {
						if (setHeaderAction == null)
							setHeaderAction = new Action<IntPtr, IntPtr, IntPtr> (n_SetHeader_Ljava_lang_String_);
						cb_setHeader_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (setHeaderAction);
					}
					return cb_setHeader_Ljava_lang_String_;
				}

				static void n_SetHeader_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					PlayReadyHeader.PlayReadyRecord.RMHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.RMHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					// GetString copies the Java string's text; DoNotTransfer leaves that reference
					// with the JNI call.
					string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.Header = p0;
				}

				/// <summary>
				/// Virtual so a .NET subclass can override it, and Java calls to getHeader or
				/// setHeader on such a subclass come back through n_GetHeader and n_SetHeader.
				/// </summary>
				public virtual string Header {
					[Register ("getHeader", "()Ljava/lang/String;", "GetGetHeaderHandler")]
					get {
						if (id_getHeader == IntPtr.Zero)
							id_getHeader = JNIEnv.GetMethodID (class_ref, "getHeader", "()Ljava/lang/String;");
						try {
							if (GetType () == ThresholdType)
								return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHeader), JniHandleOwnership.TransferLocalRef);
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeader", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
					[Register ("setHeader", "(Ljava/lang/String;)V", "GetSetHeader_Ljava_lang_String_Handler")]
					set {
						if (id_setHeader_Ljava_lang_String_ == IntPtr.Zero)
							id_setHeader_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeader", "(Ljava/lang/String;)V");
						// This local reference is created here, so the setter must free it itself.
						IntPtr native_value = JNIEnv.NewString (value);
						try {
							if (GetType () == ThresholdType)
								JNIEnv.CallVoidMethod (Handle, id_setHeader_Ljava_lang_String_, new JValue (native_value));
							else
								JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeader", "(Ljava/lang/String;)V"), new JValue (native_value));
						} finally {
							// Freed in finally, so the reference is released even when the Java
							// call throws; otherwise each call would leave one in the current JNI
							// frame.
							JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				static Delegate GetGetValueHandler ()
				{
					if (cb_getValue == null) {
						if (getValueFunc == null)
							getValueFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetValue);
						cb_getValue = JNINativeWrapper.CreateDelegate (getValueFunc);
					}
					return cb_getValue;
				}

				static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
				{
					// Takes the borrowed handle for this object and passes the managed Value back
					// to Java as a new local reference.
					PlayReadyHeader.PlayReadyRecord.RMHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.RMHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.Value);
				}

				public override Java.Nio.ByteBuffer Value {
					[Register ("getValue", "()Ljava/nio/ByteBuffer;", "GetGetValueHandler")]
					get {
						// Cached on first use, like id_getHeader and
						// id_setHeader_Ljava_lang_String_.
						if (id_getValue == IntPtr.Zero)
							id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/nio/ByteBuffer;");
						try {
							if (GetType () == ThresholdType)
								return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
							return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getValue", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
				}

				static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
				{
					if (cb_parse_Ljava_nio_ByteBuffer_ == null) {
						if (parseAction == null)
							parseAction = new Action<IntPtr, IntPtr, IntPtr> (n_Parse_Ljava_nio_ByteBuffer_);
						cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseAction);
					}
					return cb_parse_Ljava_nio_ByteBuffer_;
				}

				static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					// Looks up the managed RMHeader for the borrowed handle and forwards the
					// buffer to its Parse.
					PlayReadyHeader.PlayReadyRecord.RMHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader.PlayReadyRecord.RMHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					Java.Nio.ByteBuffer p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.Parse (p0);
				}
			}
		}

		[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader$PlayReadyRecord", DoNotGenerateAcw = true)]
		internal partial class PlayReadyRecordInvoker : PlayReadyHeader.PlayReadyRecord
		{
			/// <summary>
			/// Method IDs resolved on the abstract PlayReadyRecord class; a virtual call with them
			/// still runs the concrete Java class's method.
			/// </summary>
			static IntPtr id_getValue;
			static IntPtr id_parse_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// Always a virtual call, since no .NET subclass logic needs guarding here; the real
			/// Java class's parse runs.
			/// </summary>
			public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
			{
				if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (PlayReadyHeader.PlayReadyRecord.class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
			}

			/// <summary>
			/// Wraps a Java object whose class has no binding of its own here, giving the abstract
			/// members a working implementation.
			/// </summary>
			public PlayReadyRecordInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			/// <summary>
			/// ThresholdType is the invoker itself; ThresholdClass is inherited from
			/// PlayReadyRecord.
			/// </summary>
			protected override Type ThresholdType {
				get { return typeof (PlayReadyHeader.PlayReadyRecordInvoker); }
			}

			public override Java.Nio.ByteBuffer Value {
				[Register ("getValue", "()Ljava/nio/ByteBuffer;", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (PlayReadyHeader.PlayReadyRecord.class_ref, "getValue", "()Ljava/nio/ByteBuffer;");
					try {
						// TransferLocalRef hands the returned local reference to the ByteBuffer
						// wrapper.
						return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}
	}
}
