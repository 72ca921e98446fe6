/*
 * Binds a Java class derived from `android.view.View` so it can be built from C# with a context,
 * an attribute set and, optionally, a style attribute. It also lets C# call its `setVideo(Uri)`.
 * Each constructor creates the Java object only when no handle is attached yet. The `n_SetVideo`
 * callback and its cached delegate let a managed subclass override `SetVideo` and still receive
 * calls made from Java. All lookups go through one shared `_members` table.
 */
using System;
using Android.Views;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='TimeLineView']"
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/view/TimeLineView", DoNotGenerateAcw=true)]
	public class TimeLineView : global::Android.Views.View {
		
		/// <summary>
		/// Java class handle for `TimeLineView`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes instance lookups use this class's table rather than the base View's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with `ThresholdType`, reports the Java class and managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java view reference with the given ownership.
		/// </summary>
		protected TimeLineView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='TimeLineView']/constructor[@name='TimeLineView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe TimeLineView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when the peer already has a Java object, for example when the view was
			// inflated on the Java side and this wrapper is being attached.
			if (Handle != IntPtr.Zero)
				return;

			// Slots follow `(Landroid/content/Context;Landroid/util/AttributeSet;)V`: context,
			// then attrs.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// Using `this.GetType()` lets a managed subclass get its own Java counterpart class
			// instead of the base one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			// The handle is bound before the Java constructor runs, so any overridden method it
			// calls back into finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Context and attrs stay reachable until the Java constructor has used their handles.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='TimeLineView']/constructor[@name='TimeLineView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe TimeLineView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the two-argument form, for a peer that already has a Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// `defStyleAttr` is passed as a Java int (`I`) in the third slot.
			__args [2] = new JniArgumentValue (defStyleAttr);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Cached delegate for Java `setVideo`; the name encodes its Uri parameter type.
		/// </summary>
		static Delegate cb_setVideo_Landroid_net_Uri_;
		/// <summary>
		/// Named by the `Register` attribute on `SetVideo`; asked for when a subclass registers its
		/// overrides.
		/// </summary>
		static Delegate GetSetVideo_Landroid_net_Uri_Handler ()
		{
			if (cb_setVideo_Landroid_net_Uri_ == null)
				cb_setVideo_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideo_Landroid_net_Uri_);
			return cb_setVideo_Landroid_net_Uri_;
		}

		static void n_SetVideo_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Life.Sellelio.Videotrimmer.View.TimeLineView __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.TimeLineView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Uri argument without taking ownership, since the reference belongs to
			// the JNI call.
			global::Android.Net.Uri data = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_data, JniHandleOwnership.DoNotTransfer);
			// Calls the managed `SetVideo`, which runs a subclass override if one exists.
			__this.SetVideo (data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='TimeLineView']/method[@name='setVideo' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("setVideo", "(Landroid/net/Uri;)V", "GetSetVideo_Landroid_net_Uri_Handler")]
		public virtual unsafe void SetVideo (global::Android.Net.Uri data)
		{
			// A null Uri is sent to Java as a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			// Virtual call, so an override of `setVideo` in a Java subclass is used.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setVideo.(Landroid/net/Uri;)V", this, __args);
			// Keeps the Uri wrapper alive until Java has returned.
			GC.KeepAlive (data);
		}

		/// <summary>
		/// Member lookups for `TimeLineView` are cached here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/view/TimeLineView", typeof (TimeLineView));
	}
}
