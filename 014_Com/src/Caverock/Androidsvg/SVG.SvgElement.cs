/*
 * Adds to the SVG class the managed wrappers for several of its nested Java types: two element
 * classes that only hold a handle, an interface for setting a transform matrix, and an interface
 * for adding children, plus an internal invoker that implements the child interface. The invoker
 * works in both directions. AddChild calls from managed code go to Java addChild through a method
 * ID that it looks up once per instance. Java calls into a managed implementation arrive through
 * the static handler and the n_ method, which rebuild managed objects from the JNI handles and
 * call AddChild. The invoker also keeps a global reference to the wrapped object's runtime class
 * and frees it on dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Caverock.Androidsvg {
	partial class SVG {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.SvgElement']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$SvgElement", DoNotGenerateAcw=true)]
		public partial class SvgElement : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for the nested Java class; the $ in its name is how JNI writes a nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$SvgElement", typeof (SvgElement));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// The only constructor, so managed code receives element wrappers rather than creating
			/// them.
			/// </summary>
			protected SvgElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.SvgPreserveAspectRatioContainer']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$SvgPreserveAspectRatioContainer", DoNotGenerateAcw=true)]
		public partial class SvgPreserveAspectRatioContainer : global::Com.Caverock.Androidsvg.SVG.SvgConditionalContainer {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$SvgPreserveAspectRatioContainer", typeof (SvgPreserveAspectRatioContainer));

			/// <summary>
			/// Hides the inherited class_ref so that it returns this nested class's own handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java object and passes the ownership choice on to the base
			/// constructor.
			/// </summary>
			protected SvgPreserveAspectRatioContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.caverock.androidsvg']/interface[@name='SVG.HasTransform']"
		[Register ("com/caverock/androidsvg/SVG$HasTransform", "", "Com.Caverock.Androidsvg.SVG/IHasTransformInvoker")]
		public partial interface IHasTransform : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The matrix parameter is nullable, so implementations must accept null.
			/// </summary>
			[Register ("setTransform", "(Landroid/graphics/Matrix;)V", "GetSetTransform_Landroid_graphics_Matrix_Handler:Com.Caverock.Androidsvg.SVG/IHasTransformInvoker, XamarinDataManLibrary")]
			void SetTransform (global::Android.Graphics.Matrix? p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.caverock.androidsvg']/interface[@name='SVG.SvgContainer']"
		[Register ("com/caverock/androidsvg/SVG$SvgContainer", "", "Com.Caverock.Androidsvg.SVG/ISvgContainerInvoker")]
		public partial interface ISvgContainer : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The child is typed as any Java object, so implementations choose how to handle the
			/// kinds they receive.
			/// </summary>
			[Register ("addChild", "(Ljava/lang/Object;)V", "GetAddChild_Ljava_lang_Object_Handler:Com.Caverock.Androidsvg.SVG/ISvgContainerInvoker, XamarinDataManLibrary")]
			void AddChild (global::Java.Lang.Object elem);
		}

		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$SvgContainer", DoNotGenerateAcw=true)]
		internal class ISvgContainerInvoker : global::Java.Lang.Object, ISvgContainer {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$SvgContainer", typeof (ISvgContainerInvoker));

			/// <summary>
			/// Per-instance global reference to the wrapped object's actual Java class. The
			/// constructor sets it and Dispose frees it, and both ThresholdClass and the method
			/// lookup in AddChild use it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Static handle of the SvgContainer interface itself, used only for the instance check
			/// in Validate.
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

			public static new ISvgContainer? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Defers to the general lookup, which reuses an existing wrapper for the handle or
				// creates a new one.
				return global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.ISvgContainer> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor, since it sits in that constructor's argument
				// list, so a handle to an object that does not implement the interface is refused
				// with InvalidCastException before any wrapper exists.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.caverock.androidsvg.SVG.SvgContainer"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference; zeroing it afterwards makes a repeated
				// Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ISvgContainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives the runtime class rather than the interface, so later
				// method lookups find the implementing class's addChild.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local class reference is freed as soon as the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate shared by all instances, built the first time the handler is
			/// requested.
			/// </summary>
			static Delegate? cb_addChild_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetAddChild_Ljava_lang_Object_Handler ()
			{
				if (cb_addChild_Ljava_lang_Object_ == null)
					cb_addChild_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddChild_Ljava_lang_Object_);
				return cb_addChild_Ljava_lang_Object_;
			}

			static void n_AddChild_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elem)
			{
				// DoNotTransfer is used because both handles belong to the incoming JNI call, so
				// the wrappers must not delete them.
				Com.Caverock.Androidsvg.SVG.ISvgContainer __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.ISvgContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object elem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_elem, JniHandleOwnership.DoNotTransfer)!;
				// Runs the managed implementation's AddChild with the rebuilt child.
				__this.AddChild (elem);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache, which stays zero until the first AddChild.
			/// </summary>
			IntPtr id_addChild_Ljava_lang_Object_;
			public unsafe void AddChild (global::Java.Lang.Object elem)
			{
				if (id_addChild_Ljava_lang_Object_ == IntPtr.Zero)
					id_addChild_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "addChild", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				// A null child becomes a null Java reference; any other child is passed by its
				// handle.
				__args [0] = new JValue (elem == null ? IntPtr.Zero : elem.Handle);
				// Direct JNI call on this object's handle; CallVoidMethod dispatches virtually, so
				// the implementing class's addChild runs.
				JNIEnv.CallVoidMethod (Handle, id_addChild_Ljava_lang_Object_, __args);
			}
		}
	}
}
