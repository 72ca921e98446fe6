/*
 * Wraps the Java AppleCoverBox type so managed code can create one, give it JPEG or PNG bytes,
 * parse it from a ByteBuffer, and read back its cover bytes, serialized data and data length.
 * Every call goes through JNI to the Java object behind Handle. Each Java method has a cached
 * method ID and a call wrapper. It also has a static n_ callback with a lazily built delegate,
 * which Java uses when a managed subclass overrides the member. Wrappers call virtually when the
 * instance is exactly AppleCoverBox, and non-virtually on the Java class otherwise. The class
 * supplies the abstract DataLength, ParseData and WriteData members of AppleDataBox.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']"
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/apple/AppleCoverBox
	/// </java-name>
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/boxes/apple/AppleCoverBox", DoNotGenerateAcw=true)]
    public partial class AppleCoverBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox 
	{
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it, so class_ref looks the
		/// class up only on first use. AppleDataBox keeps its own field of the same name.
		/// </summary>
		internal static IntPtr java_class_handle;

		// MonoDroid generated
		protected AppleCoverBox(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// MonoDroid generated
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached value
				// afterwards. Because class_ref hides AppleDataBox.class_ref, the method IDs in
				// this class are resolved against the AppleCoverBox Java class.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/AppleCoverBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class used for non-virtual calls when a managed subclass goes through
		/// these wrappers. This makes the AppleCoverBox Java implementation run instead of
		/// dispatching back into the managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every wrapper compares this with GetType(). Equal means the object is a plain
		/// AppleCoverBox, and an ordinary virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppleCoverBox); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/constructor[@name='AppleCoverBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AppleCoverBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached to this object, so a managed
			// object never gets a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass type
				// itself rather than from the bound Java class. A class MyBox : AppleCoverBox
				// takes this branch and returns without touching id_ctor.
				if (GetType () != typeof (AppleCoverBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and cached. TransferLocalRef
				// lets SetHandle take over the local reference that StartCreateInstance returns.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate. The Register attribute on DataLength names
		/// GetGetDataLengthHandler, which builds the delegate on first request and reuses it
		/// afterwards.
		/// </summary>
		static Delegate cb_getDataLength;
#pragma warning disable 0169
		static Delegate GetGetDataLengthHandler ()
		{
			if (cb_getDataLength == null)
				cb_getDataLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataLength);
			return cb_getDataLength;
		}

		/// <summary>
		/// Java enters here when getDataLength runs on a managed subclass. It finds the managed
		/// wrapper for the Java this pointer without taking ownership, then reads DataLength, which
		/// dispatches to any managed override.
		/// </summary>
		static int n_GetDataLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataLength;
		}
#pragma warning restore 0169

		static IntPtr id_getDataLength;
		protected override unsafe int DataLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='getDataLength' and count(parameter)=0]"
			[Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
			get {
				if (id_getDataLength == IntPtr.Zero)
					id_getDataLength = JNIEnv.GetMethodID (class_ref, "getDataLength", "()I");
				try {

					// Non-virtual example: for MyBox : AppleCoverBox, GetType() is MyBox but
					// ThresholdType is AppleCoverBox, so AppleCoverBox's Java getDataLength is
					// called directly. A virtual call could land back in MyBox's override and
					// recurse. The method ID is fetched on every call in this branch because
					// ThresholdClass depends on the runtime type, so one static cache could not
					// serve all subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDataLength);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataLength", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getCoverData;
#pragma warning disable 0169
		static Delegate GetGetCoverDataHandler ()
		{
			if (cb_getCoverData == null)
				cb_getCoverData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCoverData);
			return cb_getCoverData;
		}

		static IntPtr n_GetCoverData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java byte array, and that array's local
			// reference is what Java receives.
			return JNIEnv.NewArray (__this.GetCoverData ());
		}
#pragma warning restore 0169

		static IntPtr id_getCoverData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='getCoverData' and count(parameter)=0]"
		[Register ("getCoverData", "()[B", "GetGetCoverDataHandler")]
		public virtual unsafe byte[] GetCoverData ()
		{
			if (id_getCoverData == IntPtr.Zero)
				id_getCoverData = JNIEnv.GetMethodID (class_ref, "getCoverData", "()[B");
			try {

				// GetArray copies the returned Java byte[] into a managed array. With
				// TransferLocalRef, it also releases the local reference, so none is leaked per
				// call.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCoverData), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoverData", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_parseData_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseData_Ljava_nio_ByteBuffer_ == null)
				cb_parseData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseData_Ljava_nio_ByteBuffer_);
			return cb_parseData_Ljava_nio_ByteBuffer_;
		}

		static void n_ParseData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ByteBuffer argument is wrapped without taking ownership, because its local
			// reference belongs to the Java caller.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_parseData_Ljava_nio_ByteBuffer_;
		[Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void ParseData (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parseData_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parseData_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseData", "(Ljava/nio/ByteBuffer;)V");
			// The ByteBuffer is passed as a JValue object reference, so the Java parseData reads
			// the same buffer the caller holds, including its position.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parseData_Ljava_nio_ByteBuffer_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseData", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
		}

		static Delegate cb_setJpg_arrayB;
#pragma warning disable 0169
		static Delegate GetSetJpg_arrayBHandler ()
		{
			if (cb_setJpg_arrayB == null)
				cb_setJpg_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetJpg_arrayB);
			return cb_setJpg_arrayB;
		}

		static void n_SetJpg_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed array before SetJpg runs. Afterwards, any
			// changes the managed code made are written back, so the Java caller's array sees
			// them.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetJpg (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("setJpg", "([B)V", "GetSetJpg_arrayBHandler")]
		public virtual unsafe void SetJpg (byte[] p0)
		{
			if (id_setJpg_arrayB == IntPtr.Zero)
				id_setJpg_arrayB = JNIEnv.GetMethodID (class_ref, "setJpg", "([B)V");
			// NewArray copies p0 into a fresh Java array used only for this call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setJpg_arrayB, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setJpg", "([B)V"), new JValue (native_p0));
			} finally {
				// When p0 is not null, the finally block copies the Java array back into p0, so
				// changes made by Java's setJpg reach the caller, and then deletes the local
				// reference. This runs even if the JNI call throws. A null p0 skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setJpg, declared after its wrapper but filled on the wrapper's first call.
		/// </summary>
		static IntPtr id_setJpg_arrayB;

		static Delegate cb_setPng_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPng_arrayBHandler ()
		{
			if (cb_setPng_arrayB == null)
				cb_setPng_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPng_arrayB);
			return cb_setPng_arrayB;
		}

		static void n_SetPng_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Same marshaling as the JPEG path: the managed copy is handed to SetPng, then copied
			// back into the Java array.
			__this.SetPng (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("setPng", "([B)V", "GetSetPng_arrayBHandler")]
		public virtual unsafe void SetPng (byte[] p0)
		{
			if (id_setPng_arrayB == IntPtr.Zero)
				id_setPng_arrayB = JNIEnv.GetMethodID (class_ref, "setPng", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPng_arrayB, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPng", "([B)V"), new JValue (native_p0));
			} finally {
				// Same copy-back and local-reference cleanup as SetJpg, so a caller's PNG array
				// reflects any changes made by the Java setPng.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
#pragma warning restore 0169

		static IntPtr id_setPng_arrayB;

		static Delegate cb_writeData;
#pragma warning disable 0169
		static Delegate GetWriteDataHandler ()
		{
			if (cb_writeData == null)
				cb_writeData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WriteData);
			return cb_writeData;
		}

		static IntPtr n_WriteData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleCoverBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed WriteData result is copied into a new Java byte array for the Java
			// caller.
			return JNIEnv.NewArray (__this.WriteData ());
		}
#pragma warning restore 0169

		static IntPtr id_writeData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleCoverBox']/method[@name='writeData' and count(parameter)=0]"
		[Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected override unsafe byte[] WriteData ()
		{
			if (id_writeData == IntPtr.Zero)
				id_writeData = JNIEnv.GetMethodID (class_ref, "writeData", "()[B");
			try {

				// Uses the same dispatch rule as the other wrappers. The serialized Java byte[]
				// comes back as a managed copy, and its local reference is released.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_writeData), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeData", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
