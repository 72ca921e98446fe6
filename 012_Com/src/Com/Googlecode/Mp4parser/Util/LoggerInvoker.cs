/*
 * Wraps a Java logger object that was not created from managed code, so it can be used through the
 * abstract Logger type. Each override converts its message to a Java string, calls the matching
 * Java method through a method ID that is looked up once and cached in a static field, then
 * deletes the local string reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Logger", DoNotGenerateAcw=true)]
	internal class LoggerInvoker : Logger {

		public LoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoggerInvoker); }
		}

		static IntPtr id_logDebug_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logDebug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public override unsafe void LogDebug (string p0)
		{
			if (id_logDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_logDebug_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logDebug", "(Ljava/lang/String;)V");
			// NewString creates a local JNI reference that is deleted after the call. The argument
			// buffer is stack-allocated for the single JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// Uses a virtual JNI call, so whichever Java implementation the wrapped object has is
			// the one that runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logDebug_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_logError_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public override unsafe void LogError (string p0)
		{
			if (id_logError_Ljava_lang_String_ == IntPtr.Zero)
				id_logError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logError", "(Ljava/lang/String;)V");
			// Same pattern as LogDebug, using the logError method ID.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_logWarn_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logWarn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public override unsafe void LogWarn (string p0)
		{
			if (id_logWarn_Ljava_lang_String_ == IntPtr.Zero)
				id_logWarn_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logWarn", "(Ljava/lang/String;)V");
			// Same pattern as LogDebug, using the logWarn method ID.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logWarn_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
