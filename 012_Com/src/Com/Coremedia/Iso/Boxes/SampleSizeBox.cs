/*
 * Exposes a Java sample-size box object to C# through JNI and lets C# subclasses override its Java
 * methods. Each managed member looks up its Java method ID once, caches it in a static field, and
 * calls the Java method on the object's Handle. When the object is a managed subclass, calls go
 * through the nonvirtual JNI path so they reach the Java implementation rather than looping back
 * into the override. In the other direction, each member has a static handler getter that lazily
 * builds a delegate to an n_ callback; the Register attributes name these so Java can call into
 * the managed object. The class handle and every method ID are filled in on first use and shared
 * by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleSizeBox", DoNotGenerateAcw=true)]
	public partial class SampleSizeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cached JNI class reference, filled by FindClass on the first read of class_ref and
		/// reused afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SampleSizeBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell each member whether the current object is exactly
		/// this type; members compare GetType() with ThresholdType to choose virtual or nonvirtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SampleSizeBox); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes ownership
		/// of the JNI reference.
		/// </summary>
		protected SampleSizeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up once on the first direct construction of this exact
		/// type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']/constructor[@name='SampleSizeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SampleSizeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists, for example when Java
			// created it and the managed peer is being built, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type, so it is created from GetType() rather than from class_ref.
				if (GetType () != typeof (SampleSizeBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getContentSize callback; GetGetContentSizeHandler builds it on
		/// first request and returns the same instance afterwards.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point when Java calls getContentSize on an object whose behaviour is overridden in
		/// C#. It finds the managed wrapper for the Java this pointer without taking ownership of
		/// it and returns the managed property value.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The method ID is resolved against class_ref once and cached; the nonvirtual
				// branch below instead looks it up against ThresholdClass on every call.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// For the exact type this is an ordinary virtual call. For a subclass it is a
					// nonvirtual call to this class's Java implementation, since a virtual call
					// would be dispatched back into the managed override and recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getSampleCount;
#pragma warning disable 0169
		static Delegate GetGetSampleCountHandler ()
		{
			if (cb_getSampleCount == null)
				cb_getSampleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleCount);
			return cb_getSampleCount;
		}

		static long n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleCount;
		}
#pragma warning restore 0169

		static IntPtr id_getSampleCount;
		/// <summary>
		/// Read-only wrapper over Java getSampleCount, following the same cached-ID and dispatch
		/// pattern as ContentSize.
		/// </summary>
		public virtual unsafe long SampleCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']/method[@name='getSampleCount' and count(parameter)=0]"
			[Register ("getSampleCount", "()J", "GetGetSampleCountHandler")]
			get {
				if (id_getSampleCount == IntPtr.Zero)
					id_getSampleCount = JNIEnv.GetMethodID (class_ref, "getSampleCount", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSampleCount);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCount", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getSampleSize;
#pragma warning disable 0169
		static Delegate GetGetSampleSizeHandler ()
		{
			if (cb_getSampleSize == null)
				cb_getSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleSize);
			return cb_getSampleSize;
		}

		static long n_GetSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Handler for the setter side; it is typed as Action because the Java setter returns void.
		/// </summary>
		static Delegate cb_setSampleSize_J;
#pragma warning disable 0169
		static Delegate GetSetSampleSize_JHandler ()
		{
			if (cb_setSampleSize_J == null)
				cb_setSampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleSize_J);
			return cb_setSampleSize_J;
		}

		/// <summary>
		/// Java-to-managed setter callback: the long from Java is assigned to the managed
		/// SampleSize property, so a C# override of the setter receives it.
		/// </summary>
		static void n_SetSampleSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleSize = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSampleSize;
		static IntPtr id_setSampleSize_J;
		/// <summary>
		/// The getter and setter map to separate Java methods, getSampleSize and setSampleSize,
		/// each with its own cached method ID.
		/// </summary>
		public virtual unsafe long SampleSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']/method[@name='getSampleSize' and count(parameter)=0]"
			[Register ("getSampleSize", "()J", "GetGetSampleSizeHandler")]
			get {
				if (id_getSampleSize == IntPtr.Zero)
					id_getSampleSize = JNIEnv.GetMethodID (class_ref, "getSampleSize", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSampleSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSize", "()J"));
				} finally {
				}
			}
			[Register ("setSampleSize", "(J)V", "GetSetSampleSize_JHandler")]
			set {
				if (id_setSampleSize_J == IntPtr.Zero)
					id_setSampleSize_J = JNIEnv.GetMethodID (class_ref, "setSampleSize", "(J)V");
				try {
					// The value is passed as a single long JValue argument matching the (J)V
					// signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSampleSize_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleSize", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-managed path for _parseDetails: the handler delegate is built once and routes to
		/// n__parseDetails_Ljava_nio_ByteBuffer_, which calls the managed _parseDetails.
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
		/// Both the this pointer and the ByteBuffer argument are wrapped without taking ownership,
		/// because those references belong to the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Same lazy delegate pattern for getContent, which also receives a ByteBuffer and returns
		/// nothing to Java.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		static Delegate cb_getSampleSizeAtIndex_I;
#pragma warning disable 0169
		static Delegate GetGetSampleSizeAtIndex_IHandler ()
		{
			if (cb_getSampleSizeAtIndex_I == null)
				cb_getSampleSizeAtIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetSampleSizeAtIndex_I);
			return cb_getSampleSizeAtIndex_I;
		}

		/// <summary>
		/// The int index from Java is passed straight to the managed GetSampleSizeAtIndex, and its
		/// long result is returned to Java.
		/// </summary>
		static long n_GetSampleSizeAtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetSampleSizeAtIndex (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleSizeAtIndex_I;
		[Register ("getSampleSizeAtIndex", "(I)J", "GetGetSampleSizeAtIndex_IHandler")]
		public virtual unsafe long GetSampleSizeAtIndex (int p0)
		{
			if (id_getSampleSizeAtIndex_I == IntPtr.Zero)
				id_getSampleSizeAtIndex_I = JNIEnv.GetMethodID (class_ref, "getSampleSizeAtIndex", "(I)J");
			// The index is wrapped in a JValue for the (I)J signature; nothing on the managed side
			// checks its range, so any bounds handling is left to the Java method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getSampleSizeAtIndex_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSizeAtIndex", "(I)J"), new JValue (p0));
		}

		static Delegate cb_getSampleSizes;
#pragma warning disable 0169
		static Delegate GetGetSampleSizesHandler ()
		{
			if (cb_getSampleSizes == null)
				cb_getSampleSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleSizes);
			return cb_getSampleSizes;
		}

		/// <summary>
		/// Converts the managed long[] returned by the override into a new Java long array and
		/// returns that reference to the Java caller.
		/// </summary>
		static IntPtr n_GetSampleSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleSizes ());
		}
#pragma warning restore 0169

		static IntPtr id_getSampleSizes;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleSizeBox']/method[@name='getSampleSizes' and count(parameter)=0]"
		[Register ("getSampleSizes", "()[J", "GetGetSampleSizesHandler")]
		public virtual unsafe long[] GetSampleSizes ()
		{
			if (id_getSampleSizes == IntPtr.Zero)
				id_getSampleSizes = JNIEnv.GetMethodID (class_ref, "getSampleSizes", "()[J");
			try {

				// The returned Java array reference is handed to GetArray with TransferLocalRef,
				// so its elements are copied into a new managed long[] and the local reference is
				// released by that call.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleSizes), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSizes", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_setSampleSizes_arrayJ;
#pragma warning disable 0169
		static Delegate GetSetSampleSizes_arrayJHandler ()
		{
			if (cb_setSampleSizes_arrayJ == null)
				cb_setSampleSizes_arrayJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSampleSizes_arrayJ);
			return cb_setSampleSizes_arrayJ;
		}

		/// <summary>
		/// Java-to-managed callback for setSampleSizes: the Java array is copied into a managed
		/// long[] before the override runs.
		/// </summary>
		static void n_SetSampleSizes_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long[] p0 = (long[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.SetSampleSizes (p0);
			// After the override returns, its changes to the managed array elements are copied
			// back into the caller's Java array, so in-place edits stay visible to Java; a null
			// array skips this step.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSampleSizes_arrayJ;
		[Register ("setSampleSizes", "([J)V", "GetSetSampleSizes_arrayJHandler")]
		public virtual unsafe void SetSampleSizes (long[] p0)
		{
			if (id_setSampleSizes_arrayJ == IntPtr.Zero)
				id_setSampleSizes_arrayJ = JNIEnv.GetMethodID (class_ref, "setSampleSizes", "([J)V");
			// The managed array is copied into a new Java long array before the call, because JNI
			// can only pass Java arrays.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSampleSizes_arrayJ, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleSizes", "([J)V"), new JValue (native_p0));
			} finally {
				// After the call, the Java array's contents are copied back into p0 so edits made
				// on the Java side appear in the caller's array, and then the local reference is
				// freed. Both steps run only when p0 is not null, and they run even if the call
				// throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
