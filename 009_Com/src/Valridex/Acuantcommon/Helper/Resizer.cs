/*
 * Exposes a Java helper class and its Companion object, through which a bitmap resize method is
 * called. Resizer itself only offers a no-argument constructor. Resize is an instance method of
 * Companion, invoked on this, so it needs a Companion wrapping the Java companion object. Each
 * class keeps its own static _members table naming its Java class, which class_ref and the
 * threshold properties read. Resize uses that table to find the Java method by name and signature,
 * passes the bitmap handle and an int, and wraps the returned Java bitmap as a managed Bitmap that
 * owns the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Helper {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='Resizer']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/helper/Resizer", DoNotGenerateAcw=true)]
	public sealed class Resizer : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer sets whether this object owns it afterwards.
		/// </summary>
		internal Resizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Resizer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, the Java object exists and none is created here.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Null arguments, because the ()V constructor signature takes none.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance so the finish step sees this
				// instance bound to its Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The JNI name here must equal the one in the Register attribute, or the class lookup
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcommon/helper/Resizer", typeof (Resizer));


		// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='Resizer.Companion']"
		[global::Android.Runtime.Register ("com/valridex/acuantcommon/helper/Resizer$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Companion has only this wrapping constructor, so its instances come from existing
			/// Java references.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='Resizer.Companion']/method[@name='resize' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("resize", "(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Android.Graphics.Bitmap? Resize (global::Android.Graphics.Bitmap? image, int maxForMinSide)
			{
				// Key is the method name, a dot, then the JNI signature: a Bitmap and an int in, a
				// Bitmap out.
				const string __id = "resize.(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;";
				try {
					 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null image is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
					__args [1] = new JniArgumentValue (maxForMinSide);
					// Nonvirtual call: the Companion class's own resize runs, found by __id in
					// this class's member table.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The returned local reference is given to the wrapper, which takes ownership
					// of it.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps image reachable until the Java call has returned, so its handle stays
					// valid while Java uses it.
					GC.KeepAlive (image);
				}
			}

			/// <summary>
			/// Uses the nested Java name with $Companion, a table separate from the outer Resizer
			/// one.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valridex/acuantcommon/helper/Resizer$Companion", typeof (Companion));

		}
	}
}
