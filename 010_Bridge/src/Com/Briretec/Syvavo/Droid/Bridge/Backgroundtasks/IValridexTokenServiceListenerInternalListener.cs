using System;
using Android.Runtime;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge.backgroundtasks']/interface[@name='ValridexTokenServiceListener']"
    [global::Android.Runtime.RegisterAttribute ("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", DoNotGenerateAcw=true)]
	internal partial class IValridexTokenServiceListenerInvoker : global::Java.Lang.Object, IValridexTokenServiceListener {

		/// <summary>
		/// Global reference to the Java object's class, created in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

				/// <summary>
				/// Resolved on first use against class_ref and cached per instance.
				/// </summary>
				IntPtr id_onFail_I;
		public void OnFail (int p0)
		{
			if (id_onFail_I == IntPtr.Zero)
				id_onFail_I = JNIEnv.GetMethodID (class_ref, "onFail", "(I)V");
			// The int goes by value, so no reference is created or freed.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFail_I, new JValue (p0));
		}

		IntPtr id_onSuccess_Ljava_lang_String_;
		public void OnSuccess (string p0)
		{
			if (id_onSuccess_Ljava_lang_String_ == IntPtr.Zero)
				id_onSuccess_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/String;)V");
			// NewString yields a local reference; deleting it after the call keeps repeated calls
			// from filling the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSuccess_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", typeof (IValridexTokenServiceListenerInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///   <para>Constructs an <see cref="global::Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.IValridexTokenServiceListenerInvoker" /> instance based upon an existing JNI peer instance.</para>
		/// </summary>
		/// <param name="handle">The handle to the existing JNI peer instance.</param>
		/// <param name="transfer">Indicates what to do with <paramref name="handle" />. For  more information, see the <see cref="T:Android.Runtime.JniHandleOwnership" /> documentation.</param>
		/// <remarks>
		///   <para>Constructs an <see cref="global::Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks.IValridexTokenServiceListenerInvoker" /> instance based upon an existing JNI peer instance. A new JNI object reference to the same instance as <paramref name="handle" /> will be obtained.</para>
		/// </remarks>
		/// <altmember cref="M:Java.Interop.JniObjectReference.Construct(System.IntPtr,Android.Runtime.JniObjectReferenceType)" />
		/// <altmember cref="M:Android.Runtime.JNIEnv.NewObject(System.IntPtr,System.IntPtr,Android.Runtime.JValue*)" />
		/// <altmember cref="M:Android.Runtime.JNIEnv.NewGlobalRef(System.IntPtr)" />
		/// <altmember cref="M:Android.Runtime.JNIEnv.NewLocalRef(System.IntPtr)" />
		/// <altmember cref="P:Java.Lang.Object.Handle" />
		/// <altmember cref="P:Java.Lang.Object.PeerReference" />
		/// <altmember cref="T:Java.Interop.JniObjectReference" />
		/// <altmember cref="M:Java.Interop.JniObjectReference.IsValid(Java.Interop.JniObjectReference@)" />
		/// <altmember cref="M:Java.Interop.JniObjectReference.Dispose(Java.Interop.JniObjectReference&amp;)" />
		public IValridexTokenServiceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this JNI frame,
			// then freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle; an object that is not this listener
		/// type throws InvalidCastException.
		/// </summary>
		internal static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briretec.syvavo.droid.bridge.backgroundtasks.ValridexTokenServiceListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zero after release, so repeated Dispose calls delete the reference only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	}
}
