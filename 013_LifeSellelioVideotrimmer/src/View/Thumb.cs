/*
 * Wraps a Java class whose instances expose a bitmap, an integer index, a bitmap width and three
 * float properties (`Pos`, `Val`, `LastTouchX`), plus static helpers that take or return a
 * `java.util.List` of these objects. Each property getter and setter makes a virtual JNI call by
 * name and descriptor through the shared `_members` table. The paired `n_` methods and cached
 * delegates let Java calls on an instance of a managed subclass reach the C# override. Lists cross
 * the boundary as `JavaList` references, and the ones this code creates are freed after the call.
 * `Left` and `Right` mirror the Java int constants 0 and 1.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Graphics;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Runtime;
using Java.Interop;

namespace Life.Sellelio.Videotrimmer.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']"
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/view/Thumb", DoNotGenerateAcw=true)]
	public class Thumb : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/field[@name='LEFT']"
		[Register ("LEFT")]
		public const int Left = (int) 0;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public const int Right = (int) 1;
		
		/// <summary>
		/// Java class handle for `Thumb`, resolved through the shared lookup table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Directs instance lookups to the `Thumb` class table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with `ThresholdType`, identifies the bound Java class and managed type so the
		/// runtime can compare them with an instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps existing Java references; no public constructor exists, so instances come
		/// from Java, for example via `InitThumbs`.
		/// </summary>
		protected Thumb (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for Java getBitmap, built once and kept alive in this static field.
		/// </summary>
		static Delegate cb_getBitmap;
		/// <summary>
		/// Named by the `Register` attribute on the `Bitmap` getter; used when a managed subclass
		/// registers its overrides.
		/// </summary>
		static Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBitmap);
			return cb_getBitmap;
		}

		static IntPtr n_GetBitmap (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for Java `this` without taking ownership of the reference.
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference for the bitmap, which Java then owns; a null bitmap
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Bitmap);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap Bitmap {
			// Registers the getter under Java `getBitmap` with descriptor
			// `()Landroid/graphics/Bitmap;`: no arguments, returns a Bitmap.
			[Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler")]
			get {
				// Wraps the returned local reference and takes ownership of it, so no separate
				// delete is needed.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBitmap.()Landroid/graphics/Bitmap;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getIndex, returning a Java int.
		/// </summary>
		static Delegate cb_getIndex;
		static Delegate GetGetIndexHandler ()
		{
			if (cb_getIndex == null)
				cb_getIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIndex);
			return cb_getIndex;
		}

		/// <summary>
		/// Callback for Java getIndex; it reads the managed `Index`, which a subclass may override.
		/// </summary>
		static int n_GetIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Index;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getIndex' and count(parameter)=0]"
		public virtual unsafe int Index {
			[Register ("getIndex", "()I", "GetGetIndexHandler")]
			get {
				// Virtual call, so a Java subclass override of getIndex is honoured.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIndex.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate for getLastTouchX, typed `Func&lt;IntPtr, IntPtr, float&gt;` to match the `()F`
		/// descriptor.
		/// </summary>
		static Delegate cb_getLastTouchX;
		static Delegate GetGetLastTouchXHandler ()
		{
			if (cb_getLastTouchX == null)
				cb_getLastTouchX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLastTouchX);
			return cb_getLastTouchX;
		}

		/// <summary>
		/// Returns the managed `LastTouchX` value to a Java caller.
		/// </summary>
		static float n_GetLastTouchX (IntPtr jnienv, IntPtr native__this)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastTouchX;
		}

		/// <summary>
		/// Setter delegate; the `_F` suffix matches the single float parameter in `(F)V`.
		/// </summary>
		static Delegate cb_setLastTouchX_F;
		static Delegate GetSetLastTouchX_FHandler ()
		{
			if (cb_setLastTouchX_F == null)
				cb_setLastTouchX_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLastTouchX_F);
			return cb_setLastTouchX_F;
		}

		/// <summary>
		/// Forwards a Java setLastTouchX call to the managed setter.
		/// </summary>
		static void n_SetLastTouchX_F (IntPtr jnienv, IntPtr native__this, float lastTouchX)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LastTouchX = lastTouchX;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getLastTouchX' and count(parameter)=0]"
		public virtual unsafe float LastTouchX {
			// Getter and setter each carry their own `Register` attribute, because Java sees them
			// as two separate methods.
			[Register ("getLastTouchX", "()F", "GetGetLastTouchXHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getLastTouchX.()F", this, null);
			}

			// Descriptor `(F)V` takes one float and returns void.
			[Register ("setLastTouchX", "(F)V", "GetSetLastTouchX_FHandler")]
			set {
				// One slot holding the new value as a Java float.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLastTouchX.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Delegate for getPos, cached after first creation.
		/// </summary>
		static Delegate cb_getPos;
		static Delegate GetGetPosHandler ()
		{
			if (cb_getPos == null)
				cb_getPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPos);
			return cb_getPos;
		}

		/// <summary>
		/// Reads the managed `Pos`, so an override in a subclass answers Java.
		/// </summary>
		static float n_GetPos (IntPtr jnienv, IntPtr native__this)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Pos;
		}

		/// <summary>
		/// Cached delegate for setPos with one float argument.
		/// </summary>
		static Delegate cb_setPos_F;
		static Delegate GetSetPos_FHandler ()
		{
			if (cb_setPos_F == null)
				cb_setPos_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPos_F);
			return cb_setPos_F;
		}

		/// <summary>
		/// Applies a Java setPos call through the managed setter.
		/// </summary>
		static void n_SetPos_F (IntPtr jnienv, IntPtr native__this, float pos)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pos = pos;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getPos' and count(parameter)=0]"
		public virtual unsafe float Pos {
			// Reads `pos` from Java with a virtual float call.
			[Register ("getPos", "()F", "GetGetPosHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getPos.()F", this, null);
			}

			// Writes `pos` through Java setPos.
			[Register ("setPos", "(F)V", "GetSetPos_FHandler")]
			set {
				// The value crosses as a 32-bit float on both sides.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPos.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Delegate for getVal, cached for the life of the process.
		/// </summary>
		static Delegate cb_getVal;
		static Delegate GetGetValHandler ()
		{
			if (cb_getVal == null)
				cb_getVal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVal);
			return cb_getVal;
		}

		/// <summary>
		/// Java getVal reaches the managed `Val` getter here.
		/// </summary>
		static float n_GetVal (IntPtr jnienv, IntPtr native__this)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Val;
		}

		/// <summary>
		/// Setter delegate for setVal.
		/// </summary>
		static Delegate cb_setVal_F;
		static Delegate GetSetVal_FHandler ()
		{
			if (cb_setVal_F == null)
				cb_setVal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetVal_F);
			return cb_setVal_F;
		}

		/// <summary>
		/// Passes the float received from Java into the managed `Val` setter.
		/// </summary>
		static void n_SetVal_F (IntPtr jnienv, IntPtr native__this, float val)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Val = val;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getVal' and count(parameter)=0]"
		public virtual unsafe float Val {
			// Virtual getter for val; descriptor `()F`.
			[Register ("getVal", "()F", "GetGetValHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getVal.()F", this, null);
			}

			// Setter maps to Java `setVal` with descriptor `(F)V`.
			[Register ("setVal", "(F)V", "GetSetVal_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVal.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Delegate for the instance getWidthBitmap, separate from the static overload that takes a
		/// list.
		/// </summary>
		static Delegate cb_getWidthBitmap;
		static Delegate GetGetWidthBitmapHandler ()
		{
			if (cb_getWidthBitmap == null)
				cb_getWidthBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidthBitmap);
			return cb_getWidthBitmap;
		}

		/// <summary>
		/// Reads the managed `WidthBitmap` for a Java caller.
		/// </summary>
		static int n_GetWidthBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Life.Sellelio.Videotrimmer.View.Thumb __this = global::Java.Lang.Object.GetObject<global::Life.Sellelio.Videotrimmer.View.Thumb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WidthBitmap;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getWidthBitmap' and count(parameter)=0]"
		public virtual unsafe int WidthBitmap {
			// Instance form `()I`; the static form below uses `(Ljava/util/List;)I`, so the two
			// stay distinct in Java.
			[Register ("getWidthBitmap", "()I", "GetGetWidthBitmapHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidthBitmap.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getHeightBitmap' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;life.sellelio.videotrimmer.view.Thumb&gt;']]"
		[Register ("getHeightBitmap", "(Ljava/util/List;)I", "")]
		public static unsafe int GetHeightBitmap (global::System.Collections.Generic.IList<global::Life.Sellelio.Videotrimmer.View.Thumb> thumbs)
		{
			// Copies the managed list into a new Java List local reference; an element must be a
			// Java-backed `Thumb` to have a handle to store.
			IntPtr native_thumbs = global::Android.Runtime.JavaList<global::Life.Sellelio.Videotrimmer.View.Thumb>.ToLocalJniHandle (thumbs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_thumbs);
				// Static call returning a Java int, passed through unchanged.
				int __ret = _members.StaticMethods.InvokeInt32Method ("getHeightBitmap.(Ljava/util/List;)I", __args);
				return __ret;
			} finally {
				// Frees the temporary Java list and keeps the managed list reachable until the
				// call is done, even on an exception.
				JNIEnv.DeleteLocalRef (native_thumbs);
				GC.KeepAlive (thumbs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='getWidthBitmap' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;life.sellelio.videotrimmer.view.Thumb&gt;']]"
		[Register ("getWidthBitmap", "(Ljava/util/List;)I", "")]
		public static unsafe int GetWidthBitmap (global::System.Collections.Generic.IList<global::Life.Sellelio.Videotrimmer.View.Thumb> thumbs)
		{
			// Same conversion as in `GetHeightBitmap`; each call builds and frees its own Java
			// list.
			IntPtr native_thumbs = global::Android.Runtime.JavaList<global::Life.Sellelio.Videotrimmer.View.Thumb>.ToLocalJniHandle (thumbs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_thumbs);
				// Static `getWidthBitmap` with a List argument, distinct from the instance getter
				// by descriptor.
				int __ret = _members.StaticMethods.InvokeInt32Method ("getWidthBitmap.(Ljava/util/List;)I", __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_thumbs);
				GC.KeepAlive (thumbs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.view']/class[@name='Thumb']/method[@name='initThumbs' and count(parameter)=1 and parameter[1][@type='android.content.res.Resources']]"
		[Register ("initThumbs", "(Landroid/content/res/Resources;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Life.Sellelio.Videotrimmer.View.Thumb> InitThumbs (global::Android.Content.Res.Resources resources)
		{
			// A null `resources` is passed as a null Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resources).Handle);
			// The returned Java List is wrapped as a `JavaList`, which takes ownership of the
			// local reference; its elements are read as `Thumb` wrappers.
			global::System.Collections.Generic.IList<global::Life.Sellelio.Videotrimmer.View.Thumb> __ret = global::Android.Runtime.JavaList<global::Life.Sellelio.Videotrimmer.View.Thumb>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("initThumbs.(Landroid/content/res/Resources;)Ljava/util/List;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (resources);
			return __ret;
		}

		/// <summary>
		/// Lookup cache for the `Thumb` Java class, shared by all members above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/view/Thumb", typeof (Thumb));
	}
}
