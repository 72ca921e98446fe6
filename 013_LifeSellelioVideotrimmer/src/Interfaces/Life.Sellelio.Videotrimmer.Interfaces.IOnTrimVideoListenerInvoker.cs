/*
 * Bridges the Java OnTrimVideoListener interface and .NET in both directions. The invoker wraps a
 * Java object: each C# method looks up its Java method ID once and calls it through JNI, and the
 * static n_ methods forward calls from Java to the managed peer. The implementor goes the other
 * way, because it is a Java-visible object whose callbacks raise C# delegate fields, with the two
 * EventArgs types carrying the Uri or the error text.
 */
using System;
using Android.Runtime;

namespace Life.Sellelio.Videotrimmer.Interfaces;

/// <summary>
/// DoNotGenerateAcw means no Java wrapper class is generated, because this type only wraps Java
/// objects that already implement the interface.
/// </summary>
[Register("life/sellelio/videotrimmer/interfaces/OnTrimVideoListener", DoNotGenerateAcw=true)]
internal class IOnTrimVideoListenerInvoker : Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener {
	/// <summary>
	/// Holds the peer members of the Java interface, which supply both the interface class checked
	/// by Validate and the type returned as ThresholdType.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/interfaces/OnTrimVideoListener", typeof (IOnTrimVideoListenerInvoker));

	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Global reference to the wrapped object's own runtime class rather than the interface; method
	/// IDs are resolved against it.
	/// </summary>
	IntPtr class_ref;


	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	public static global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener> (handle, transfer);
	}

	/// <summary>
	/// Runs as the argument to the base constructor, so a handle to an object that is not an
	/// OnTrimVideoListener throws InvalidCastException before any wrapper exists.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "life.sellelio.videotrimmer.interfaces.OnTrimVideoListener"));
		return handle;
	}

	/// <summary>
	/// Zeroing class_ref after deleting it means a second Dispose skips the delete, and base
	/// disposal runs after it.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IOnTrimVideoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference, which is promoted to a global one so that it
		// stays valid after this call, and is then freed.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// This delegate is built on the first request by the getter named in the Register attribute
	/// and reused after that; the other cb_ fields work the same way.
	/// </summary>
	static Delegate? cb_cancelAction;
#pragma warning disable 0169
	static Delegate GetCancelActionHandler ()
	{
		if (cb_cancelAction is null)
			cb_cancelAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAction);
		return cb_cancelAction;
	}

	/// <summary>
	/// Entry point for calls coming from Java. DoNotTransfer leaves the JNI reference with the
	/// caller, and the peer found for native__this receives the call.
	/// </summary>
	static void n_CancelAction (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CancelAction ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID cached per instance: zero means it has not been looked up yet, so only the first
	/// call pays for GetMethodID.
	/// </summary>
	IntPtr id_cancelAction;
	public void CancelAction ()
	{
		if (id_cancelAction == IntPtr.Zero)
			id_cancelAction = JNIEnv.GetMethodID (class_ref, "cancelAction", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_cancelAction);
	}

	static Delegate? cb_getResult_Landroid_net_Uri_;
#pragma warning disable 0169
	static Delegate GetGetResult_Landroid_net_Uri_Handler ()
	{
		if (cb_getResult_Landroid_net_Uri_ is null)
			cb_getResult_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetResult_Landroid_net_Uri_);
		return cb_getResult_Landroid_net_Uri_;
	}

	static void n_GetResult_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Net.Uri? p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
		// The null-forgiving operator only silences the compiler, so a null Uri from Java reaches
		// GetResult as null.
		__this.GetResult (p0!);
	}
#pragma warning restore 0169

	IntPtr id_getResult_Landroid_net_Uri_;
	public unsafe void GetResult (global::Android.Net.Uri? p0)
	{
		if (id_getResult_Landroid_net_Uri_ == IntPtr.Zero)
			id_getResult_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "getResult", "(Landroid/net/Uri;)V");
		// This one-slot argument array lives on the stack only for this call, which is all that
		// CallVoidMethod needs.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_getResult_Landroid_net_Uri_, __args);
	}

	static Delegate? cb_onError_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetOnError_Ljava_lang_String_Handler ()
	{
		if (cb_onError_Ljava_lang_String_ is null)
			cb_onError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_String_);
		return cb_onError_Ljava_lang_String_;
	}

	static void n_OnError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnError (p0!);
	}
#pragma warning restore 0169

	IntPtr id_onError_Ljava_lang_String_;
	public unsafe void OnError (string? p0)
	{
		if (id_onError_Ljava_lang_String_ == IntPtr.Zero)
			id_onError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/String;)V");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod  (Handle, id_onError_Ljava_lang_String_, __args);
		// NewString created a local reference, so it is freed once Java has used it, which keeps
		// repeated calls from filling the local reference table.
		JNIEnv.DeleteLocalRef (native_p0);
	}

	static Delegate? cb_onTrimStarted;
#pragma warning disable 0169
	static Delegate GetOnTrimStartedHandler ()
	{
		if (cb_onTrimStarted is null)
			cb_onTrimStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTrimStarted);
		return cb_onTrimStarted;
	}

	static void n_OnTrimStarted (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnTrimStarted ();
	}
#pragma warning restore 0169

	IntPtr id_onTrimStarted;
	public void OnTrimStarted ()
	{
		if (id_onTrimStarted == IntPtr.Zero)
			id_onTrimStarted = JNIEnv.GetMethodID (class_ref, "onTrimStarted", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_onTrimStarted);
	}

}

/// <summary>
/// Carries the Uri passed to GetResult to GetResultHandler subscribers, and P0 is read-only after
/// construction.
/// </summary>
public class GetResultEventArgs : global::System.EventArgs {
	public GetResultEventArgs (global::Android.Net.Uri? p0)
	{
		this.p0 = p0;
	}

	global::Android.Net.Uri? p0;
	public global::Android.Net.Uri? P0 {
		get { return p0; }
	}
}

public class ErrorEventArgs : global::System.EventArgs {
	public ErrorEventArgs (string? p0)
	{
		this.p0 = p0;
	}

	string? p0;
	public string? P0 {
		get { return p0; }
	}
}

/// <summary>
/// Java-visible listener backed by C# delegates. Each interface call raises the matching handler
/// field with the sender given at construction, and does nothing if that field is null.
/// </summary>
[global::Android.Runtime.Register ("mono/life/sellelio/videotrimmer/interfaces/OnTrimVideoListenerImplementor")]
internal sealed class IOnTrimVideoListenerImplementor : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener {

	object sender;

	/// <summary>
	/// Creation has two phases: StartCreateInstance builds the Java object with its no-argument
	/// constructor, the base takes over that local reference, and only then does Handle exist for
	/// FinishCreateInstance.
	/// </summary>
	public IOnTrimVideoListenerImplementor (object sender):
		base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/life/sellelio/videotrimmer/interfaces/OnTrimVideoListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
	{

		global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
		this.sender = sender;
	}

	public global::System.EventHandler? CancelActionHandler;
	public void CancelAction ()
	{
		// The delegate is copied to a local before the null check, so another thread that clears
		// the field between the check and the call cannot cause a null invocation.
		var __h = CancelActionHandler;
		if (__h != null)
			__h (sender, new global::System.EventArgs ());
	}

	public global::System.EventHandler<global::Life.Sellelio.Videotrimmer.Interfaces.GetResultEventArgs>? GetResultHandler;
	public void GetResult (global::Android.Net.Uri? p0)
	{
		var __h = GetResultHandler;
		if (__h != null)
			__h (sender, new global::Life.Sellelio.Videotrimmer.Interfaces.GetResultEventArgs (p0));
	}

	public global::System.EventHandler<global::Life.Sellelio.Videotrimmer.Interfaces.ErrorEventArgs>? OnErrorHandler;
	public void OnError (string? p0)
	{
		var __h = OnErrorHandler;
		if (__h != null)
			__h (sender, new global::Life.Sellelio.Videotrimmer.Interfaces.ErrorEventArgs (p0));
	}

	public global::System.EventHandler? OnTrimStartedHandler;
	public void OnTrimStarted ()
	{
		var __h = OnTrimStartedHandler;
		if (__h != null)
			__h (sender, new global::System.EventArgs ());
	}

	/// <summary>
	/// True only when all four handler fields are null, which lets callers tell whether this object
	/// still forwards anything.
	/// </summary>
	internal static bool __IsEmpty (global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListenerImplementor value)
	{
		return
			value.CancelActionHandler == null &&
			value.GetResultHandler == null &&
			value.OnErrorHandler == null &&
			value.OnTrimStartedHandler == null;
	}
}
