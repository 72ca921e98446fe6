/*
 * Binds the Java PlayReadyHeader, a subclass of ProtectionSpecificHeader, to .NET. Its data
 * buffer, system ID, record list, parse step and a static UUID field are all reached through JNI.
 * Instance members cache a method ID, then call Java virtually when the object is exactly
 * PlayReadyHeader, or non-virtually on the bound class for a .NET subclass. Java-to-.NET calls
 * arrive through the handler methods named in the Register attributes. Each handler caches a
 * delegate to an n_ method that converts handles and calls the managed member. Records cross
 * between Java lists and IList<PlayReadyRecord> through JavaList in both directions.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Contentprotection {

	[Register ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader", DoNotGenerateAcw = true)]
	public partial class PlayReadyHeader : Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader {

		/// <summary>
		/// Field ID of the static PROTECTION_SYSTEM_ID; zero until the property first uses it.
		/// </summary>
		static IntPtr PROTECTION_SYSTEM_ID_jfieldId;
		/// <summary>
		/// Global reference to the Java class, filled by class_ref on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static Delegate cb_getData;
		static IntPtr id_getData;
		static Delegate cb_getRecords;
		static Delegate cb_setRecords_Ljava_util_List_;
		static IntPtr id_getRecords;
		static IntPtr id_setRecords_Ljava_util_List_;
		static Delegate cb_getSystemId;
		static IntPtr id_getSystemId;
		static Delegate cb_parse_Ljava_nio_ByteBuffer_;
		static IntPtr id_parse_Ljava_nio_ByteBuffer_;
		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
			// Example: for a .NET class MyHeader : PlayReadyHeader, GetType() differs from
			// ThresholdType, so the Java parse is called non-virtually. A virtual call would
			// return into MyHeader's managed Parse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
		}
		static Func<IntPtr, IntPtr, IntPtr> getDataFunc;
		static Func<IntPtr, IntPtr, IntPtr> getRecordsFunc;
		static Action<IntPtr, IntPtr, IntPtr> setRecordsAction;
		static Func<IntPtr, IntPtr, IntPtr> getSystemIdFunc;
		static Action<IntPtr, IntPtr, IntPtr> parseAction;

		protected PlayReadyHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public PlayReadyHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass is created from the Java type registered for GetType(), not from
				// class_ref.
				if (GetType () != typeof (PlayReadyHeader)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The object is attached before its Java constructor runs, so callbacks made
				// during construction find this instance.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
			} finally {
			}
		}

		/// <summary>
		/// Reads and writes the Java class's static field directly, so the value is shared by every
		/// user of that Java class.
		/// </summary>
		[Register ("PROTECTION_SYSTEM_ID")]
		public static Java.Util.UUID ProtectionSystemId {
			get {
				if (PROTECTION_SYSTEM_ID_jfieldId == IntPtr.Zero)
					PROTECTION_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROTECTION_SYSTEM_ID", "Ljava/util/UUID;");
				IntPtr native_value = JNIEnv.GetStaticObjectField (class_ref, PROTECTION_SYSTEM_ID_jfieldId);
				// GetStaticObjectField returns a local reference that the UUID wrapper takes over.
				return Java.Lang.Object.GetObject<Java.Util.UUID> (native_value, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PROTECTION_SYSTEM_ID_jfieldId == IntPtr.Zero)
					PROTECTION_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROTECTION_SYSTEM_ID", "Ljava/util/UUID;");
				// The local reference made here is deleted in finally after the field is set; the
				// static field keeps its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, PROTECTION_SYSTEM_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// FindClass looks the class up only while java_class_handle is zero and caches the result
		/// there.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/contentprotection/PlayReadyHeader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (PlayReadyHeader); }
		}

		/// <summary>
		/// Connector for getData, building and caching its delegate on the first call.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null) {
				if (getDataFunc == null)
					getDataFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetData);
				cb_getData = JNINativeWrapper.CreateDelegate (getDataFunc);
			}
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			PlayReadyHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Data is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}

		/// <summary>
		/// Overrides ProtectionSpecificHeader's Data with the same virtual or non-virtual choice as
		/// Parse.
		/// </summary>
		public override Java.Nio.ByteBuffer Data {
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/nio/ByteBuffer;");
				try {
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
					return Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetRecordsHandler ()
		{
			if (cb_getRecords == null) {
				if (getRecordsFunc == null)
					getRecordsFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetRecords);
				cb_getRecords = JNINativeWrapper.CreateDelegate (getRecordsFunc);
			}
			return cb_getRecords;
		}

		static IntPtr n_GetRecords (IntPtr jnienv, IntPtr native__this)
		{
			PlayReadyHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed list into a Java list and returns it as a local
			// reference.
			return JavaList<PlayReadyHeader.PlayReadyRecord>.ToLocalJniHandle (__this.Records);
		}

		static Delegate GetSetRecords_Ljava_util_List_Handler ()
		{
			if (cb_setRecords_Ljava_util_List_ == null) {
				if (setRecordsAction == null)
					setRecordsAction = new Action<IntPtr, IntPtr, IntPtr> (n_SetRecords_Ljava_util_List_);
				cb_setRecords_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (setRecordsAction);
			}
			return cb_setRecords_Ljava_util_List_;
		}

		static void n_SetRecords_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PlayReadyHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle converts the Java list argument; DoNotTransfer leaves its reference
			// with the JNI call.
			IList<PlayReadyHeader.PlayReadyRecord> p0 = JavaList<PlayReadyHeader.PlayReadyRecord>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Records = p0;
		}

		/// <summary>
		/// The getter converts the list that Java getRecords returns; the setter passes the given
		/// IList to setRecords as a Java list.
		/// </summary>
		public virtual IList<PlayReadyHeader.PlayReadyRecord> Records {
			[Register ("getRecords", "()Ljava/util/List;", "GetGetRecordsHandler")]
			get {
				if (id_getRecords == IntPtr.Zero)
					id_getRecords = JNIEnv.GetMethodID (class_ref, "getRecords", "()Ljava/util/List;");
				try {
					if (GetType () == ThresholdType)
						return JavaList<PlayReadyHeader.PlayReadyRecord>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getRecords), JniHandleOwnership.TransferLocalRef);
					return JavaList<PlayReadyHeader.PlayReadyRecord>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecords", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRecords", "(Ljava/util/List;)V", "GetSetRecords_Ljava_util_List_Handler")]
			set {
				if (id_setRecords_Ljava_util_List_ == IntPtr.Zero)
					id_setRecords_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setRecords", "(Ljava/util/List;)V");
				// The local list reference comes from JavaList, and the finally below frees it
				// whether or not setRecords throws.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Contentprotection.PlayReadyHeader.PlayReadyRecord>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecords_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecords", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Connector for getSystemId, created once and cached in cb_getSystemId.
		/// </summary>
		static Delegate GetGetSystemIdHandler ()
		{
			if (cb_getSystemId == null) {
				if (getSystemIdFunc == null)
					getSystemIdFunc = new Func<IntPtr, IntPtr, IntPtr> (n_GetSystemId);
				cb_getSystemId = JNINativeWrapper.CreateDelegate (getSystemIdFunc);
			}
			return cb_getSystemId;
		}

		static IntPtr n_GetSystemId (IntPtr jnienv, IntPtr native__this)
		{
			PlayReadyHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SystemId);
		}

		/// <summary>
		/// Overrides the inherited SystemId; the UUID comes from the Java object on every read.
		/// </summary>
		public override Java.Util.UUID SystemId {
			[Register ("getSystemId", "()Ljava/util/UUID;", "GetGetSystemIdHandler")]
			get {
				if (id_getSystemId == IntPtr.Zero)
					id_getSystemId = JNIEnv.GetMethodID (class_ref, "getSystemId", "()Ljava/util/UUID;");
				try {
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallObjectMethod (Handle, id_getSystemId), JniHandleOwnership.TransferLocalRef);
					return Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSystemId", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null) {
				// The unwrapped delegate is built once and shared by every later registration.
				if (parseAction == null)
					parseAction = new Action<IntPtr, IntPtr, IntPtr> (n_Parse_Ljava_nio_ByteBuffer_);
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseAction);
			}
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the JNI call, so neither wrapper takes ownership.
			PlayReadyHeader __this = Java.Lang.Object.GetObject<PlayReadyHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer p0 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Parse, so Java's parse(ByteBuffer)
			// reaches an override defined in .NET.
			__this.Parse (p0);
		}
	}
}
