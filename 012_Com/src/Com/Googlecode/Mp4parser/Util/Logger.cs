/*
 * Exposes the Java logger class to .NET as an abstract peer type: managed code can subclass it and
 * implement LogDebug, LogError and LogWarn, and Java calls to logDebug, logError and logWarn on
 * such an object reach the managed override. Each handler getter builds its JNI delegate once and
 * caches it in a static field. The n_ method it wraps resolves the managed peer from the Java
 * reference, converts the Java string argument and forwards the call. GetLogger calls the Java
 * static factory and wraps the object it returns. class_ref resolves the Java class lazily and is
 * shared by the factory call and the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Logger", DoNotGenerateAcw=true)]
	public abstract class Logger : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference. It is passed by ref to FindClass, which fills it on the
		/// first lookup so later reads of class_ref can reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/util/Logger", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Logger); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logDebug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logDebug", "(Ljava/lang/String;)V", "GetLogDebug_Ljava_lang_String_Handler")]
		public abstract void LogDebug (string p0);

		private static Delegate cb_logDebug_Ljava_lang_String_;
		/// <summary>
		/// Named in the Register attribute on LogDebug, so the runtime can find it when wiring the
		/// Java method to managed code. The delegate is created on the first request and the same
		/// instance is returned afterwards.
		/// </summary>
		private static Delegate GetLogDebug_Ljava_lang_String_Handler ()
		{
			if (cb_logDebug_Ljava_lang_String_ == null)
				cb_logDebug_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogDebug_Ljava_lang_String_);
			return cb_logDebug_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. native__this is looked up as the managed Logger peer, and
		/// native_p0 is turned into a .NET string. DoNotTransfer leaves both JNI references owned
		/// by the caller, so nothing is released here.
		/// </summary>
		private static void n_LogDebug_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Logger __this = global::Java.Lang.Object.GetObject<Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogDebug (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logError", "(Ljava/lang/String;)V", "GetLogError_Ljava_lang_String_Handler")]
		public abstract void LogError (string p0);

		private static Delegate cb_logError_Ljava_lang_String_;
		private static Delegate GetLogError_Ljava_lang_String_Handler ()
		{
			if (cb_logError_Ljava_lang_String_ == null)
				cb_logError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogError_Ljava_lang_String_);
			return cb_logError_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion path as n_LogDebug, ending in the LogError override.
		/// </summary>
		private static void n_LogError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Logger __this = global::Java.Lang.Object.GetObject<Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogError (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logWarn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logWarn", "(Ljava/lang/String;)V", "GetLogWarn_Ljava_lang_String_Handler")]
		public abstract void LogWarn (string p0);

		private static Delegate cb_logWarn_Ljava_lang_String_;
		private static Delegate GetLogWarn_Ljava_lang_String_Handler ()
		{
			if (cb_logWarn_Ljava_lang_String_ == null)
				cb_logWarn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogWarn_Ljava_lang_String_);
			return cb_logWarn_Ljava_lang_String_;
		}

		private static void n_LogWarn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Logger __this = global::Java.Lang.Object.GetObject<Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogWarn (p0);
		}

		static IntPtr id_getLogger_Ljava_lang_Class_;
		/// <summary>
		/// Calls the Java static getLogger with the class handle and wraps the result.
		/// TransferLocalRef hands the returned local reference to the managed wrapper, while the
		/// argument's local reference is released in finally even if the call throws.
		/// </summary>
		public static global::Com.Googlecode.Mp4parser.Util.Logger GetLogger (global::Java.Lang.Class p0)
		{
			// The static method ID is looked up on the first call only and reused afterwards.
			if (id_getLogger_Ljava_lang_Class_ == IntPtr.Zero)
				id_getLogger_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "getLogger", "(Ljava/lang/Class;)Lcom/googlecode/mp4parser/util/Logger;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				global::Com.Googlecode.Mp4parser.Util.Logger __ret = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Logger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLogger_Ljava_lang_Class_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// says whether the wrapper takes over the reference.
		/// </summary>
		protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/constructor[@name='Logger' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Logger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, and creating another here
			// would produce a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// Java type with the no-argument signature, so Java calls to the abstract methods
				// can reach the managed overrides.
				if (GetType () != typeof (Logger)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
