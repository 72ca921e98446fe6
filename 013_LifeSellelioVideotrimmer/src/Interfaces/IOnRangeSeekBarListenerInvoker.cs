/*
 * Wraps a Java object that implements OnRangeSeekBarListener so managed code can call its four
 * callbacks: onCreate, onSeek, onSeekStart and onSeekStop. Each takes a RangeSeekBarView, an int
 * and a float. Every callback has two paths. A static n_ method behind a cached delegate takes a
 * Java call and forwards it to the managed peer. An instance method packs the managed arguments
 * and calls the Java method. All four instance methods share class_ref, which the constructor sets
 * after validation and Dispose releases, and each keeps its own lazily found method ID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.Interfaces
{
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/interfaces/OnRangeSeekBarListener", DoNotGenerateAcw=true)]
	internal class IOnRangeSeekBarListenerInvoker : global::Java.Lang.Object, global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/interfaces/OnRangeSeekBarListener", typeof (IOnRangeSeekBarListenerInvoker));

		/// <summary>
		/// Reference to the OnRangeSeekBarListener interface class itself, used only by Validate
		/// for the instance check.
		/// </summary>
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

		static Delegate? cb_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around the onCreate native method on the first request only; later
		/// calls return the same cached delegate, and the other three handler getters work the same
		/// way.
		/// </summary>
		static Delegate GetOnCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler ()
		{
			if (cb_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == null)
				cb_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, float>) n_OnCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF);
			return cb_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		}

		static void n_OnCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, float p2)
		{
			// Gets the managed object for the Java this reference; DoNotTransfer leaves that
			// reference owned by the caller.
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The view is wrapped without taking ownership of its reference. Its declared type is
			// nullable, and the ! passes it on to OnCreate without a check.
			global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0 = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0!, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		public unsafe void OnCreate (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			// The signature reads as a RangeSeekBarView, an int and a float with no result. The ID
			// is found on the object's own class on first use and cached per wrapper.
			if (id_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == IntPtr.Zero)
				id_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNIEnv.GetMethodID (class_ref, "onCreate", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V");
			// Arguments go into a three-slot stack buffer in Java parameter order: OnCreate(view,
			// 5, 0.25f) fills it with the view's handle, 5 and 0.25f.
			JValue* __args = stackalloc JValue [3];
			// A null view becomes IntPtr.Zero, which Java receives as null; otherwise the view's
			// own JNI handle is passed.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onCreate_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF, __args);
		}

		static Delegate? cb_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
#pragma warning disable 0169
		/// <summary>
		/// Created once and reused, like the onCreate delegate.
		/// </summary>
		static Delegate GetOnSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler ()
		{
			if (cb_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == null)
				cb_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, float>) n_OnSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF);
			return cb_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		}

		static void n_OnSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, float p2)
		{
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in the onCreate path, the view is forwarded without a null check.
			global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0 = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSeek (p0!, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		public unsafe void OnSeek (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			// Kept separate from the onCreate ID because a method ID belongs to one method name
			// plus signature, even when the signatures match.
			if (id_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == IntPtr.Zero)
				id_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNIEnv.GetMethodID (class_ref, "onSeek", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V");
			JValue* __args = stackalloc JValue [3];
			// A null view maps to a Java null reference, as in OnCreate.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onSeek_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF, __args);
		}

		static Delegate? cb_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
#pragma warning disable 0169
		static Delegate GetOnSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler ()
		{
			if (cb_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == null)
				cb_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, float>) n_OnSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF);
			return cb_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		}

		static void n_OnSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, float p2)
		{
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java view argument without taking ownership, then forwards all three
			// values unchanged to the managed OnSeekStart.
			global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0 = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSeekStart (p0!, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		public unsafe void OnSeekStart (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			// Looked up under the name "onSeekStart"; if the object's class lacks that method,
			// GetMethodID fails on this first call.
			if (id_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == IntPtr.Zero)
				id_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNIEnv.GetMethodID (class_ref, "onSeekStart", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The JNI call runs synchronously on the calling thread, so the Java onSeekStart has
			// finished when this returns.
			JNIEnv.CallVoidMethod (Handle, id_onSeekStart_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF, __args);
		}

		static Delegate? cb_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
#pragma warning disable 0169
		static Delegate GetOnSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IFHandler ()
		{
			if (cb_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == null)
				cb_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, float>) n_OnSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF);
			return cb_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		}

		static void n_OnSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, float p2)
		{
			// Resolves the managed listener for the Java this reference and forwards the
			// onSeekStop arguments to it.
			global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView? p0 = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSeekStop (p0!, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF;
		public unsafe void OnSeekStop (global::Life.Sellelio.Videotrimmer.View.RangeSeekBarView p0, int p1, float p2)
		{
			// Cached after the first lookup, so later OnSeekStop calls skip the search by name and
			// signature.
			if (id_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF == IntPtr.Zero)
				id_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF = JNIEnv.GetMethodID (class_ref, "onSeekStop", "(Llife/sellelio/videotrimmer/view/RangeSeekBarView;IF)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onSeekStop_Llife_sellelio_videotrimmer_view_RangeSeekBarView_IF, __args);
		}

		/// <summary>
		/// Global reference to the wrapped object's actual class, which can be a class that
		/// implements the interface rather than the interface itself. All four method-ID lookups
		/// and ThresholdClass use it, and it stays valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.Interfaces.IOnRangeSeekBarListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Because this check runs from the base constructor argument list, no wrapper state
			// exists yet; a mismatched object throws InvalidCastException with its Java class
			// name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "life.sellelio.videotrimmer.interfaces.OnRangeSeekBarListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing class_ref means repeated Dispose calls release the global
			// reference only once.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnRangeSeekBarListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// call, and the local one is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
