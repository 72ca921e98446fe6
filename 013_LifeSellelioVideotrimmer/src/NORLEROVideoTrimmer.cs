/*
 * Wraps a Java FrameLayout subclass so a managed app can create it and configure it. The
 * constructor builds the Java view from a context and an attribute set. Each setter forwards one
 * value to the Java method of the same name: a maximum duration, a listener, a visibility flag or
 * a video URI. None of the setters return anything or keep managed state; the wrapper holds only
 * its handle. Setters that take Java objects keep their argument alive until the JNI call returns.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer
{
	/// <summary>
	/// The trimming view: it shows a video with its timeline and range bar, and reports the
	/// trimmed file and the player's events to the listeners set on it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']"
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/NORLEROVideoTrimmer", DoNotGenerateAcw=true)]
	public class NORLEROVideoTrimmer : global::Android.Widget.FrameLayout {

		/// <summary>
		/// Every constructor and setter below looks up its Java method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/NORLEROVideoTrimmer", typeof (NORLEROVideoTrimmer));

		/// <summary>
		/// Hides FrameLayout's class_ref so this returns the handle of this view's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java view that was not created through the public
		/// constructor.
		/// </summary>
		protected NORLEROVideoTrimmer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/constructor[@name='NORLEROVideoTrimmer' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NORLEROVideoTrimmer (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so the Java view is built at
			// most once for each wrapper.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context or null attributes become null Java references; any other argument
			// must be Java-backed because of the cast.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// The signature string has to match the Java constructor exactly; it selects the
			// (Context, AttributeSet) overload.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			// Binds the new Java view to this wrapper before FinishCreateInstance, which needs
			// this wrapper's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Keeps both arguments reachable until this point, so the garbage collector cannot
			// finalize them and release their handles while the JNI calls above are still using
			// them.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/method[@name='setMaxDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxDuration", "(I)V", "")]
		public unsafe void SetMaxDuration (int maxDuration)
		{
			// A plain int crosses as a JNI int, so no KeepAlive is needed; the value is passed
			// unchanged, with no range check on this side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxDuration);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMaxDuration.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/method[@name='setOnNORLEROVideoListener' and count(parameter)=1 and parameter[1][@type='life.sellelio.videotrimmer.interfaces.OnNORLEROVideoListener']]"
		[Register ("setOnNORLEROVideoListener", "(Llife/sellelio/videotrimmer/interfaces/OnNORLEROVideoListener;)V", "")]
		public unsafe void SetOnNORLEROVideoListener (global::Life.Sellelio.Videotrimmer.Interfaces.IOnNORLEROVideoListener onNORLEROVideoListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((onNORLEROVideoListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onNORLEROVideoListener).Handle);
			// Nonvirtual call: this class's Java setter runs rather than a subclass override, and
			// every setter here is called this way.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOnNORLEROVideoListener.(Llife/sellelio/videotrimmer/interfaces/OnNORLEROVideoListener;)V", this, __args);
			// Keeps the listener wrapper alive until the call above has returned.
			GC.KeepAlive (onNORLEROVideoListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/method[@name='setOnTrimVideoListener' and count(parameter)=1 and parameter[1][@type='life.sellelio.videotrimmer.interfaces.OnTrimVideoListener']]"
		[Register ("setOnTrimVideoListener", "(Llife/sellelio/videotrimmer/interfaces/OnTrimVideoListener;)V", "")]
		public unsafe void SetOnTrimVideoListener (global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener onTrimVideoListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a null Java reference, which the Java setter receives as it is.
			__args [0] = new JniArgumentValue ((onTrimVideoListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onTrimVideoListener).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOnTrimVideoListener.(Llife/sellelio/videotrimmer/interfaces/OnTrimVideoListener;)V", this, __args);
			GC.KeepAlive (onTrimVideoListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/method[@name='setVideoInformationVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVideoInformationVisibility", "(Z)V", "")]
		public unsafe void SetVideoInformationVisibility (bool visible)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool crosses as a JNI boolean.
			__args [0] = new JniArgumentValue (visible);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setVideoInformationVisibility.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer']/class[@name='NORLEROVideoTrimmer']/method[@name='setVideoURI' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("setVideoURI", "(Landroid/net/Uri;)V", "")]
		public unsafe void SetVideoURI (global::Android.Net.Uri videoURI)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a null Java reference; otherwise the Uri's handle is passed.
			__args [0] = new JniArgumentValue ((videoURI == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoURI).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setVideoURI.(Landroid/net/Uri;)V", this, __args);
			// Keeps the Uri wrapper alive until the call above has returned.
			GC.KeepAlive (videoURI);
		}
	}
}
