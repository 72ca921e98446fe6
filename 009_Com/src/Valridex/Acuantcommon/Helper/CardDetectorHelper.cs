/*
 * Exposes a Java helper class and its nested Companion class to managed code, forwarding every
 * call through JNI. Each class keeps its own static JniPeerMembers table, keyed by its Java class
 * name, and its constructor and methods reach Java through that table. The outer class has static
 * CaculateAspectRatio and IsLargeDocument methods, and Companion has instance methods with the
 * same JNI names and signatures. The first pair is invoked on the Java class and the second on a
 * Companion object, so they are separate entry points.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Helper {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/helper/CardDetectorHelper", DoNotGenerateAcw=true)]
	public sealed class CardDetectorHelper : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class reference held by _members; it is what ThresholdClass reports.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer states whether this wrapper takes over the
		/// given reference or only borrows it.
		/// </summary>
		internal CardDetectorHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/constructor[@name='CardDetectorHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardDetectorHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer was attached before this body ran, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Creation happens in three ordered steps: create the Java object for the
				// no-argument ()V constructor, attach its reference to this wrapper, then let
				// FinishCreateInstance complete construction while this wrapper already holds the
				// reference.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// TransferLocalRef hands the local reference to the wrapper, which keeps its own
				// reference and releases the local one, so no separate delete is needed.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/method[@name='caculateAspectRatio' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[global::Android.Runtime.RegisterAttribute ("caculateAspectRatio", "(FF)F", "")]
		public static unsafe float CaculateAspectRatio (float d1, float d2)
		{
			// The id joins the Java method name with its JNI signature, two floats in and one
			// float out, which selects this exact overload.
			const string __id = "caculateAspectRatio.(FF)F";
			try {
				// Arguments go into a stack buffer in Java parameter order; the buffer index is
				// the only thing tying d1 to the first parameter and d2 to the second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (d1);
				__args [1] = new JniArgumentValue (d2);
				// Static call on the Java class; the float result is returned as is, with no range
				// check on the managed side.
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/method[@name='isLargeDocument' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.RegisterAttribute ("isLargeDocument", "(F)Z", "")]
		public static unsafe bool IsLargeDocument (float aspectRatio)
		{
			// Signature (F)Z means one float in and a Java boolean out.
			const string __id = "isLargeDocument.(F)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (aspectRatio);
				// InvokeBooleanMethod turns the Java boolean into a bool; no receiver object is
				// passed because this is a static call.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lookup table for the outer class, created once when the class is first used; the
		/// constructor and both static calls resolve their ids through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/helper/CardDetectorHelper", typeof (CardDetectorHelper));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/valridex/acuantcommon/helper/CardDetectorHelper$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Companion has no public constructor, so managed code only gets Companion instances
			/// by wrapping references that come from Java.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/class[@name='Companion']/method[@name='caculateAspectRatio' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[global::Android.Runtime.RegisterAttribute ("caculateAspectRatio", "(FF)F", "")]
			public unsafe float CaculateAspectRatio (float d1, float d2)
			{
				const string __id = "caculateAspectRatio.(FF)F";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (d1);
					__args [1] = new JniArgumentValue (d2);
					// Uses the same name and signature as the outer static method, but is called
					// on this object with nonvirtual dispatch, so the Companion class's own Java
					// implementation runs.
					var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CardDetectorHelper']/class[@name='Companion']/method[@name='isLargeDocument' and count(parameter)=1 and parameter[1][@type='float']]"
			[global::Android.Runtime.RegisterAttribute ("isLargeDocument", "(F)Z", "")]
			public unsafe bool IsLargeDocument (float aspectRatio)
			{
				const string __id = "isLargeDocument.(F)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (aspectRatio);
					// Same pattern as CaculateAspectRatio above, with the Java boolean returned as
					// a bool.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Separate table keyed by the nested class's own Java name, so Companion calls resolve
			/// against Companion and not against the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/helper/CardDetectorHelper$Companion", typeof (CardDetectorHelper.Companion));
		}

	}

}
