/*
 * Lets C# code use and subclass the Java class
 * com.googlecode.mp4parser.boxes.piff.ProtectionSpecificHeader through JNI. Calls from C# go out
 * through JNI field and method IDs that are cached in static fields and resolved against the class
 * handle from class_ref. The static handler methods build delegates that Java uses to call back
 * into a managed subclass's Parse, Data and SystemId. ProtectionSpecificHeaderInvoker forwards
 * those three abstract members to a Java object's own methods, and UuidRegistry reads and writes
 * the Java class's static uuidRegistry map directly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
	[global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", DoNotGenerateAcw=true)]
	public abstract class ProtectionSpecificHeader : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/field[@name='uuidRegistry']"
		[Register ("uuidRegistry")]
		protected static global::System.Collections.IDictionary UuidRegistry {
			// The field ID is resolved on first use, then the current Java map is fetched and
			// wrapped; TransferLocalRef hands the returned local reference to the wrapper, so no
			// DeleteLocalRef is needed here.
			get {
				if (uuidRegistry_jfieldId == IntPtr.Zero)
					uuidRegistry_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "uuidRegistry", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, uuidRegistry_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Converts the managed dictionary to a temporary local JNI reference and stores it in
			// the static field; the finally block deletes that local reference even if
			// SetStaticField throws, while the field itself keeps the map reachable.
			set {
				if (uuidRegistry_jfieldId == IntPtr.Zero)
					uuidRegistry_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "uuidRegistry", "Ljava/util/Map;");
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);;
				try {
					JNIEnv.SetStaticField (class_ref, uuidRegistry_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached JNI field ID for uuidRegistry; zero means it is not yet looked up, and both
		/// accessors check this before use.
		/// </summary>
		static IntPtr uuidRegistry_jfieldId;
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by name and passes java_class_handle by reference so the lookup
		/// can keep the handle there; every field and method ID in this file's outer class is
		/// resolved against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProtectionSpecificHeader); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected ProtectionSpecificHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/constructor[@name='ProtectionSpecificHeader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProtectionSpecificHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this managed object, so
			// no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, for example MyHeader deriving from this class, the Java
				// instance is created from the Java class registered for GetType(), so that Java
				// calls can reach the subclass's overrides.
				if (GetType () != typeof (ProtectionSpecificHeader)) {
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

		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Builds on first request, then reuses, the delegate through which Java's getData reaches
		/// n_GetData; its name matches the handler named in the Data property's Register attribute.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Wraps the Java this without taking over the caller's reference, reads the managed Data
		/// override, and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_getSystemId;
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as GetGetDataHandler, for getSystemId and the SystemId property.
		/// </summary>
		static Delegate GetGetSystemIdHandler ()
		{
			if (cb_getSystemId == null)
				cb_getSystemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemId);
			return cb_getSystemId;
		}

		static IntPtr n_GetSystemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SystemId);
		}
#pragma warning restore 0169

		static IntPtr id_createFor_Ljava_util_UUID_Ljava_nio_ByteBuffer_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public abstract void Parse (global::Java.Nio.ByteBuffer p0);

		static Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null)
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_nio_ByteBuffer_);
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The object and the buffer are both wrapped with DoNotTransfer because Java owns those
		/// references for the duration of the call.
		/// </summary>
		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='getData' and count(parameter)=0]"
		public abstract global::Java.Nio.ByteBuffer Data {
			// A managed subclass must override these getters; Java reaches the overrides through
			// the handlers named in the Register attributes.
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "GetGetDataHandler")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='getSystemId' and count(parameter)=0]"
		public abstract global::Java.Util.UUID SystemId {
			[Register ("getSystemId", "()Ljava/util/UUID;", "GetGetSystemIdHandler")] get;
		}
	}

	/// <summary>
	/// Concrete subclass that lets an existing Java ProtectionSpecificHeader be wrapped even though
	/// the managed class is abstract; each member calls the Java method directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", DoNotGenerateAcw=true)]
	internal class ProtectionSpecificHeaderInvoker : ProtectionSpecificHeader {

		public ProtectionSpecificHeaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProtectionSpecificHeaderInvoker); }
		}

		static IntPtr id_getData;
		public override unsafe global::Java.Nio.ByteBuffer Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "GetGetDataHandler")]
			get {
				// The method ID is resolved once against the outer class's Java class.
				// CallObjectMethod dispatches virtually, so the Java object's own getData runs,
				// and TransferLocalRef gives the returned local reference to the ByteBuffer
				// wrapper.
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/nio/ByteBuffer;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSystemId;
		public override unsafe global::Java.Util.UUID SystemId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='getSystemId' and count(parameter)=0]"
			[Register ("getSystemId", "()Ljava/util/UUID;", "GetGetSystemIdHandler")]
			get {
				if (id_getSystemId == IntPtr.Zero)
					id_getSystemId = JNIEnv.GetMethodID (class_ref, "getSystemId", "()Ljava/util/UUID;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallObjectMethod  (Handle, id_getSystemId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_parse_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='ProtectionSpecificHeader']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
			try {
				// A single JValue on the stack carries the buffer, matching the one-parameter JNI
				// signature; it lives only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, __args);
			} finally {
			}
		}
	}
}
