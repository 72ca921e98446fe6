/*
 * Exposes a Java box class to .NET through JNI. C# code can read and write its base and purchase
 * location strings, read its content size, parse it from a ByteBuffer and write its content into
 * one. Each managed member looks up and caches a Java method ID on first use, then calls the Java
 * method on Handle. The call is virtual when the runtime type is exactly this class and nonvirtual
 * against this Java class otherwise. In the other direction, each static Get...Handler builds and
 * caches a delegate that the runtime binds through the member's Register attribute. The n_ method
 * that delegate wraps finds the managed peer of the Java object and forwards to the managed
 * member, converting strings and buffers across the boundary.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Dece {
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/dece/BaseLocationBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/dece/BaseLocationBox", DoNotGenerateAcw=true)]
	public class BaseLocationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Java class reference, filled in by JNIEnv.FindClass through class_ref on first access
		/// and then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method IDs stay IntPtr.Zero until the first call that needs them looks them up; the cb_
		/// fields stay null until their handler method first runs. All of them are static, so every
		/// instance shares them.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getBaseLocation;
		static Delegate cb_setBaseLocation_Ljava_lang_String_;
		static IntPtr id_getBaseLocation;
		static IntPtr id_setBaseLocation_Ljava_lang_String_;
		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		static Delegate cb_getPurchaseLocation;
		static Delegate cb_setPurchaseLocation_Ljava_lang_String_;
		static IntPtr id_getPurchaseLocation;
		static IntPtr id_setPurchaseLocation_Ljava_lang_String_;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Plain delegates over the n_ callbacks, created once by the handlers and held in static
		/// fields alongside their JNI-wrapped forms.
		/// </summary>
		static Func<IntPtr, IntPtr, IntPtr> getBaseLocationDelegate;
		static Action<IntPtr, IntPtr, IntPtr> setBaseLocationDelegate;
		static Func<IntPtr, IntPtr, long> getContentSizeDelegate;
		static Func<IntPtr, IntPtr, IntPtr> getPurchaseLocationDelegate;
		static Action<IntPtr, IntPtr, IntPtr> setPurchaseLocationDelegate;
		static Action<IntPtr, IntPtr, IntPtr> parseDetailsDelegate;
		static Action<IntPtr, IntPtr, IntPtr> getContentDelegate;

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected BaseLocationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public BaseLocationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor received IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already attached and none must be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java instance is built from the subclass's own type
				// and signature, so its Java counterpart is constructed rather than a plain
				// BaseLocationBox.
				if (GetType () != typeof (BaseLocationBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance returns a local reference that SetHandle takes over;
					// FinishCreateInstance then runs the no-argument constructor on it.
					JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
					return;
				}

				// For this exact type the constructor ID is looked up once and reused by later
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
			} finally {
			}
		}

		/// <summary>
		/// Each read calls FindClass, which only resolves the class when java_class_handle is still
		/// empty.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/dece/BaseLocationBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared against GetType() in every member to pick
		/// a virtual or nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseLocationBox); }
		}

		/// <summary>
		/// Returns the cached JNI-wrapped delegate for getBaseLocation, building the plain delegate
		/// and its wrapper only on the first request.
		/// </summary>
		static Delegate GetGetBaseLocationHandler ()
		{
			if (cb_getBaseLocation == null) {
				if (getBaseLocationDelegate == null)
					getBaseLocationDelegate = new Func<IntPtr, IntPtr, IntPtr> (n_GetBaseLocation);
				cb_getBaseLocation = JNINativeWrapper.CreateDelegate (getBaseLocationDelegate);
			}
			return cb_getBaseLocation;
		}

		static IntPtr n_GetBaseLocation (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of native__this, which the Java
			// caller still holds.
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string reference that is handed back to Java
			// as the return value.
			return JNIEnv.NewString (__this.BaseLocation);
		}

		static Delegate GetSetBaseLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseLocation_Ljava_lang_String_ == null) {
				if (setBaseLocationDelegate == null)
					setBaseLocationDelegate = new Action<IntPtr, IntPtr, IntPtr> (n_SetBaseLocation_Ljava_lang_String_);
				cb_setBaseLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (setBaseLocationDelegate);
			}
			return cb_setBaseLocation_Ljava_lang_String_;
		}

		static void n_SetBaseLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference belongs to the Java caller and must not
			// be released here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BaseLocation = p0;
		}

		public virtual unsafe string BaseLocation {
			[Register ("getBaseLocation", "()Ljava/lang/String;", "GetGetBaseLocationHandler")]
			get {
				if (id_getBaseLocation == IntPtr.Zero)
					id_getBaseLocation = JNIEnv.GetMethodID (class_ref, "getBaseLocation", "()Ljava/lang/String;");
				try {
					// When GetType() differs, a managed subclass exists, so the call goes
					// nonvirtually to this class's Java method. This lets a C# override that calls
					// base reach the Java code instead of looping back into itself.
					// TransferLocalRef frees the returned string reference after conversion.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBaseLocation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBaseLocation", "(Ljava/lang/String;)V", "GetSetBaseLocation_Ljava_lang_String_Handler")]
			set {
				if (id_setBaseLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_setBaseLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaseLocation", "(Ljava/lang/String;)V");
				// NewString creates a local reference that the finally block below releases.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One-slot argument array on the stack, holding the Java string for the
					// setter.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBaseLocation_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseLocation", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so the local string reference is always
					// released.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null) {
				if (getContentSizeDelegate == null)
					getContentSizeDelegate = new Func<IntPtr, IntPtr, long> (n_GetContentSize);
				cb_getContentSize = JNINativeWrapper.CreateDelegate (getContentSizeDelegate);
			}
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value goes back to Java as a long, matching the "()J" signature.
			return __this.ContentSize;
		}

		/// <summary>
		/// Overrides the base class's ContentSize by calling Java getContentSize, which returns a
		/// 64-bit long.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same caching pattern as the base location handler, here for getPurchaseLocation.
		/// </summary>
		static Delegate GetGetPurchaseLocationHandler ()
		{
			if (cb_getPurchaseLocation == null) {
				if (getPurchaseLocationDelegate == null)
					getPurchaseLocationDelegate = new Func<IntPtr, IntPtr, IntPtr> (n_GetPurchaseLocation);
				cb_getPurchaseLocation = JNINativeWrapper.CreateDelegate (getPurchaseLocationDelegate);
			}
			return cb_getPurchaseLocation;
		}

		static IntPtr n_GetPurchaseLocation (IntPtr jnienv, IntPtr native__this)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed PurchaseLocation into a new Java string returned to the caller.
			return JNIEnv.NewString (__this.PurchaseLocation);
		}

		static Delegate GetSetPurchaseLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setPurchaseLocation_Ljava_lang_String_ == null) {
				if (setPurchaseLocationDelegate == null)
					setPurchaseLocationDelegate = new Action<IntPtr, IntPtr, IntPtr> (n_SetPurchaseLocation_Ljava_lang_String_);
				cb_setPurchaseLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (setPurchaseLocationDelegate);
			}
			return cb_setPurchaseLocation_Ljava_lang_String_;
		}

		static void n_SetPurchaseLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the caller's Java string without taking ownership, then assigns it through
			// the managed setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PurchaseLocation = p0;
		}

		public virtual unsafe string PurchaseLocation {
			[Register ("getPurchaseLocation", "()Ljava/lang/String;", "GetGetPurchaseLocationHandler")]
			get {
				if (id_getPurchaseLocation == IntPtr.Zero)
					id_getPurchaseLocation = JNIEnv.GetMethodID (class_ref, "getPurchaseLocation", "()Ljava/lang/String;");
				try {
					// Same virtual or nonvirtual choice as BaseLocation's getter, applied to
					// getPurchaseLocation.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPurchaseLocation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPurchaseLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPurchaseLocation", "(Ljava/lang/String;)V", "GetSetPurchaseLocation_Ljava_lang_String_Handler")]
			set {
				if (id_setPurchaseLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_setPurchaseLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPurchaseLocation", "(Ljava/lang/String;)V");
				// As with BaseLocation, the Java string made here is a local reference released in
				// finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setPurchaseLocation_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPurchaseLocation", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the wrapped delegate that Java's _parseDetails is routed through when a managed
		/// subclass overrides it.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null) {
				if (parseDetailsDelegate == null)
					parseDetailsDelegate = new Action<IntPtr, IntPtr, IntPtr> (n__parseDetails_Ljava_nio_ByteBuffer_);
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (parseDetailsDelegate);
			}
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming buffer reference without taking ownership; the Java caller keeps
			// it.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}

		/// <summary>
		/// Forwards the buffer to the Java _parseDetails method; what that method reads from it is
		/// decided on the Java side.
		/// </summary>
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue passes the buffer's existing handle, so no new reference is created and
				// nothing is deleted afterwards, unlike the string setters.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null) {
				if (getContentDelegate == null)
					getContentDelegate = new Action<IntPtr, IntPtr, IntPtr> (n_GetContent_Ljava_nio_ByteBuffer_);
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (getContentDelegate);
			}
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entry point from Java for getContent: resolves the managed peer and buffer, then calls
		/// the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseLocationBox __this = global::Java.Lang.Object.GetObject<BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

		/// <summary>
		/// Passes the buffer to Java getContent, choosing a virtual or nonvirtual call by the same
		/// GetType() check as the other members.
		/// </summary>
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

	}
}
