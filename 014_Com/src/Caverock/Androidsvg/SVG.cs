/*
 * Exposes nested Java types of the androidsvg SVG class to managed code as thin peers. Each
 * managed object holds a JNI handle to a Java object, and every field read, field write and method
 * call is forwarded through a per-class JniPeerMembers table keyed by the Java class name. Group,
 * Image and Length map Java fields onto properties and Java methods onto virtual methods, while
 * IHasTransformInvoker wraps any Java object that implements the HasTransform interface. Calls
 * also flow the other way: each virtual method is paired with a cached delegate and a static n_
 * callback, so Java code calling the method reaches a managed override. Constructors first create
 * and bind the Java object, then finish its construction, and local references taken along the way
 * are released in finally blocks.
 */
using System;
using System.Collections.Concurrent;
using Android.Runtime;
using Java.Interop;

namespace Com.Caverock.Androidsvg {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG']"
	[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG", DoNotGenerateAcw=true)]
	public partial class SVG : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Group']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$Group", DoNotGenerateAcw=true)]
		protected internal class Group : global::Com.Caverock.Androidsvg.SVG.SvgConditionalContainer {

			/// <summary>
			/// Hands the base object this class's own member table, so member lookups made through
			/// it resolve against the Java class for Group rather than against its parent.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hides the parent's class_ref with the JNI class handle for Group. It is read from
			/// the member table on each access rather than stored in a field.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and managed type this binding
			/// is registered for. The base object compares them against the runtime type of the
			/// instance.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping a Java object that already exists; transfer states whether this
			/// wrapper takes over the passed reference.
			/// </summary>
			protected Group (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The '$' in the class name is the JNI form of a nested Java class. Every field and
			/// method access below goes through this table, so the name must match the Java class
			/// exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$Group", typeof (Group));

			/// <summary>
			/// Maps the Java field "transform" directly. Reads and writes touch the field itself
			/// and do not go through SetTransform, so that method is not called.
			/// </summary>
			[global::Android.Runtime.Register ("transform")]
			public global::Android.Graphics.Matrix Transform {
				// The field read returns a new local reference, and TransferLocalRef hands it to
				// the wrapper, which releases it. A Java null yields a null result.
				get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceFields.GetObjectValue ("transform.Landroid/graphics/Matrix;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// ToLocalJniHandle makes a local reference for the value, or zero for null.
					// The finally block deletes it after the write, so repeated sets do not fill
					// the JNI local reference table.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("transform.Landroid/graphics/Matrix;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Group']/constructor[@name='SVG.Group' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			protected unsafe Group () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means this instance is being created as the peer of a
				// Java object that already exists, so no second Java object may be made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java object for the runtime type of this instance, so a managed
				// subclass gets its own Java counterpart. With no constructor arguments, null is
				// passed.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is bound before FinishCreateInstance, so this managed instance is
				// already attached to the Java object while its construction completes, and calls
				// back into managed code can find it.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Cached delegate for Java calls to setTransform. It starts null and is built on the
			/// first request, then reused.
			/// </summary>
			static Delegate? cb_setTransform_Landroid_graphics_Matrix_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on SetTransform. The runtime asks for it when a
			/// managed subclass overrides the method, so that Java calls can be routed to managed
			/// code.
			/// </summary>
			static Delegate GetSetTransform_Landroid_graphics_Matrix_Handler ()
			{
				if (cb_setTransform_Landroid_graphics_Matrix_ == null)
					cb_setTransform_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransform_Landroid_graphics_Matrix_);
				return cb_setTransform_Landroid_graphics_Matrix_;
			}

			/// <summary>
			/// Entry point from Java. Both pointers are borrowed references, hence DoNotTransfer,
			/// and the call goes through the virtual SetTransform so a managed override runs.
			/// </summary>
			static void n_SetTransform_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transform)
			{
				Com.Caverock.Androidsvg.SVG.Group __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Group> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Matrix? transform = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_transform, JniHandleOwnership.DoNotTransfer);
				// A null Java matrix arrives here as a null transform and is passed on as null.
				__this.SetTransform (transform);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Group']/method[@name='setTransform' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
			[global::Android.Runtime.Register ("setTransform", "(Landroid/graphics/Matrix;)V", "GetSetTransform_Landroid_graphics_Matrix_Handler")]
			public virtual unsafe void SetTransform (global::Android.Graphics.Matrix? transform)
			{
				// Packs the matrix into a single JNI argument, with null becoming a Java null, and
				// invokes setTransform virtually so an override in a Java subclass is honoured.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (transform == null ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTransform.(Landroid/graphics/Matrix;)V", this, __args);
				} finally {
					// Keeps the matrix wrapper reachable until the Java call returns, so
					// collection cannot release its handle during the call.
					global::System.GC.KeepAlive (transform);
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.caverock.androidsvg']/interface[@name='SVG.HasTransform']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$HasTransform", DoNotGenerateAcw=true)]
		internal class IHasTransformInvoker : global::Java.Lang.Object, IHasTransform {
			/// <summary>
			/// Shared by all invoker instances. Here it is used only for the instanceof check in
			/// Validate, while method lookups use the per-instance class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$HasTransform", typeof (IHasTransformInvoker));

			/// <summary>
			/// Global reference to the actual Java class of the wrapped object. It is taken in the
			/// constructor, released in Dispose, and zero after disposal.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike the classes above, the threshold class here is the wrapped object's
				// actual class, not the interface.
				get { return class_ref; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns a managed object for a Java handle typed as IHasTransform; transfer states
			/// whether the caller's reference is handed over.
			/// </summary>
			public static new IHasTransform? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.IHasTransform> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base call, so an object that does not implement the
			/// Java interface is rejected before the base constructor stores its handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// On failure the exception message names the Java class of the rejected object and
				// the interface it was expected to implement.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.caverock.androidsvg.SVG.HasTransform"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference once and clears the field, so a repeated Dispose
			/// does not delete it twice. The base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Steps run in order: validate the handle, let the base take it according to transfer,
			/// then look up the object's class from the stored Handle.
			/// </summary>
			public IHasTransformInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// stays valid across later calls, and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Same lazy delegate cache and callback pattern as in Group. Here the callback
			/// dispatches through the interface, so any managed implementation of IHasTransform can
			/// receive the call.
			/// </summary>
			static Delegate? cb_setTransform_Landroid_graphics_Matrix_;
#pragma warning disable 0169
			static Delegate GetSetTransform_Landroid_graphics_Matrix_Handler ()
			{
				if (cb_setTransform_Landroid_graphics_Matrix_ == null)
					cb_setTransform_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransform_Landroid_graphics_Matrix_);
				return cb_setTransform_Landroid_graphics_Matrix_;
			}

			static void n_SetTransform_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Com.Caverock.Androidsvg.SVG.IHasTransform __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.IHasTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Matrix? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetTransform (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for setTransform, looked up against this object's class on the first call
			/// and reused by later calls on the same invoker. It is zero until then.
			/// </summary>
			IntPtr id_setTransform_Landroid_graphics_Matrix_;
			// Metadata.xml XPath interface method reference: path="/api/package[@name='com.caverock.androidsvg']/interface[@name='SVG.HasTransform']/method[@name='setTransform' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
			public unsafe void SetTransform (global::Android.Graphics.Matrix? p0)
			{
				if (id_setTransform_Landroid_graphics_Matrix_ == IntPtr.Zero)
					id_setTransform_Landroid_graphics_Matrix_ = JNIEnv.GetMethodID (class_ref, "setTransform", "(Landroid/graphics/Matrix;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// CallVoidMethod makes a virtual call on the wrapped object, so its Java
				// implementation of the interface method runs. A null p0 is passed as Java null.
				JNIEnv.CallVoidMethod (Handle, id_setTransform_Landroid_graphics_Matrix_, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Image']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$Image", DoNotGenerateAcw=true)]
		protected internal class Image : global::Com.Caverock.Androidsvg.SVG.SvgPreserveAspectRatioContainer {

			/// <summary>
			/// Same member-table override as in Group, pointing lookups at the Java class for
			/// Image.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Image object; whether the reference is taken over depends on
			/// transfer.
			/// </summary>
			protected Image (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$Image", typeof (Image));

			/// <summary>
			/// Reads the Java field "height" on each access, so changes made on the Java side are
			/// seen at once. A null field gives null.
			/// </summary>
			[global::Android.Runtime.Register ("height")]
			public global::Com.Caverock.Androidsvg.SVG.Length? Height {
				get { return global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVG.Length> (_members.InstanceFields.GetObjectValue ("height.Lcom/caverock/androidsvg/SVG$Length;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("height.Lcom/caverock/androidsvg/SVG$Length;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[global::Android.Runtime.Register ("href")]
			public string? Href {
				// JNIEnv.GetString converts the field's Java string to a managed string and,
				// because ownership is transferred, releases the local reference. A null field
				// yields null.
				get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("href.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// NewString creates the Java string as a local reference, or zero for null.
					// The finally block deletes it once the field holds the value.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("href.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Like Group's Transform, this property works on the field directly without calling
			/// SetTransform. Unlike Group's, it is declared nullable.
			/// </summary>
			[global::Android.Runtime.Register ("transform")]
			public global::Android.Graphics.Matrix? Transform {
				get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceFields.GetObjectValue ("transform.Landroid/graphics/Matrix;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("transform.Landroid/graphics/Matrix;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same read and write pattern as Height, for the Java field "width".
			/// </summary>
			[global::Android.Runtime.Register ("width")]
			public global::Com.Caverock.Androidsvg.SVG.Length? Width {
				get { return global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVG.Length> (_members.InstanceFields.GetObjectValue ("width.Lcom/caverock/androidsvg/SVG$Length;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("width.Lcom/caverock/androidsvg/SVG$Length;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// X and Y follow the same pattern for the fields "x" and "y". The JNI type in each
			/// name string must match the Java field type, or the lookup fails.
			/// </summary>
			[global::Android.Runtime.Register ("x")]
			public global::Com.Caverock.Androidsvg.SVG.Length? X {
				get { return global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVG.Length> (_members.InstanceFields.GetObjectValue ("x.Lcom/caverock/androidsvg/SVG$Length;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("x.Lcom/caverock/androidsvg/SVG$Length;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[global::Android.Runtime.Register ("y")]
			public global::Com.Caverock.Androidsvg.SVG.Length? Y {
				get { return global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVG.Length> (_members.InstanceFields.GetObjectValue ("y.Lcom/caverock/androidsvg/SVG$Length;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("y.Lcom/caverock/androidsvg/SVG$Length;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Image']/constructor[@name='SVG.Image' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			protected unsafe Image () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same two-phase construction as in Group. It is skipped when a Java object
				// already backs this instance; otherwise the object is created, bound and then
				// finished.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Image keeps its own delegate cache because its callback must look up an Image peer,
			/// not a Group.
			/// </summary>
			static Delegate? cb_setTransform_Landroid_graphics_Matrix_;
#pragma warning disable 0169
			static Delegate GetSetTransform_Landroid_graphics_Matrix_Handler ()
			{
				if (cb_setTransform_Landroid_graphics_Matrix_ == null)
					cb_setTransform_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransform_Landroid_graphics_Matrix_);
				return cb_setTransform_Landroid_graphics_Matrix_;
			}

			/// <summary>
			/// Looks up the Image peer for the calling Java object and dispatches to the virtual
			/// SetTransform, so a managed override on an Image subclass runs.
			/// </summary>
			static void n_SetTransform_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transform)
			{
				Com.Caverock.Androidsvg.SVG.Image __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Matrix? transform = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_transform, JniHandleOwnership.DoNotTransfer);
				__this.SetTransform (transform);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Image']/method[@name='setTransform' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
			[global::Android.Runtime.Register ("setTransform", "(Landroid/graphics/Matrix;)V", "GetSetTransform_Landroid_graphics_Matrix_Handler")]
			public virtual unsafe void SetTransform (global::Android.Graphics.Matrix? transform)
			{
				// Same argument packing and virtual call as in Group, with the matrix kept alive
				// until the call returns.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (transform == null ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTransform.(Landroid/graphics/Matrix;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (transform);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']"
		[global::Android.Runtime.Register ("com/caverock/androidsvg/SVG$Length", DoNotGenerateAcw=true)]
		public partial class Length : global::Java.Lang.Object, global::Java.Lang.ICloneable {
			/// <summary>
			/// Length is public and implements ICloneable, so unlike Group and Image it can be
			/// created and used directly by any caller. class_ref again hides the parent's with
			/// this class's JNI handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Length (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Keys every Length member lookup below. The JNI name and signature strings passed
			/// along with it must match the Java members exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$Length", typeof (Length));

			/// <summary>
			/// Each overridable Java method below has three parts: a cached delegate, a handler
			/// getter named in its Register attribute, and a static n_ callback.
			/// </summary>
			static Delegate? cb_isNegative;
#pragma warning disable 0169
			static Delegate GetIsNegativeHandler ()
			{
				if (cb_isNegative == null)
					cb_isNegative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNegative);
				return cb_isNegative;
			}

			/// <summary>
			/// Called from Java through the registered handler. It reads the virtual IsNegative
			/// property, so a managed subclass override answers the Java call.
			/// </summary>
			static bool n_IsNegative (IntPtr jnienv, IntPtr native__this)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsNegative;
			}
#pragma warning restore 0169

			static Delegate? cb_isZero;
#pragma warning disable 0169
			static Delegate GetIsZeroHandler ()
			{
				if (cb_isZero == null)
					cb_isZero = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsZero);
				return cb_isZero;
			}

			/// <summary>
			/// Same routing for isZero: the peer is found from the borrowed reference and the
			/// virtual property answers.
			/// </summary>
			static bool n_IsZero (IntPtr jnienv, IntPtr native__this)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsZero;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='isNegative' and count(parameter)=0]"
			public virtual unsafe bool IsNegative {
				[global::Android.Runtime.Register ("isNegative", "()Z", "GetIsNegativeHandler")]
				get {
					// Calls Java isNegative with no arguments. The answer comes from the Java
					// object on every read and is not cached.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNegative.()Z", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='isZero' and count(parameter)=0]"
			public virtual unsafe bool IsZero {
				[global::Android.Runtime.Register ("isZero", "()Z", "GetIsZeroHandler")]
				get {
					// Like IsNegative, this is queried from the Java object on each read.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isZero.()Z", this, null);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/constructor[@name='SVG.Length' and count(parameter)=1 and parameter[1][@type='float']]"
			[global::Android.Runtime.Register (".ctor", "(F)V", "")]
			public unsafe Length (float value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Two-phase creation as above. The same float argument block is passed to both
				// steps, so both select the Java constructor "(F)V".
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// One argument slot holding the float. Being stack allocated, it is valid only
				// within this constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(F)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(F)V", this, __args);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/constructor[@name='SVG.Length' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='java.lang.Enum']]"
			[global::Android.Runtime.Register (".ctor", "(FLjava/lang/Enum;)V", "")]
			public unsafe Length (float value, global::Java.Lang.Enum? unit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object already backs this instance, as in the other
				// constructors.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (value);
					// A null unit is passed as Java null; otherwise its handle is passed and the
					// Java constructor "(FLjava/lang/Enum;)V" is selected.
					__args [1] = new JniArgumentValue (unit == null ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
					JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(FLjava/lang/Enum;)V", ((object) this).GetType (), __args);
					SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(FLjava/lang/Enum;)V", this, __args);
				} finally {
					// Keeps the unit wrapper alive until both creation steps have finished with
					// its handle.
					global::System.GC.KeepAlive (unit);
				}
			}

			/// <summary>
			/// The four Java floatValue overloads are told apart by JNI signature. Each has its own
			/// cached delegate and callback, because the signature selects the Java method.
			/// </summary>
			static Delegate? cb_floatValue;
#pragma warning disable 0169
			static Delegate GetFloatValueHandler ()
			{
				if (cb_floatValue == null)
					cb_floatValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_FloatValue);
				return cb_floatValue;
			}

			/// <summary>
			/// Returns the result of the virtual FloatValue, so a managed override answers the Java
			/// call.
			/// </summary>
			static float n_FloatValue (IntPtr jnienv, IntPtr native__this)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.FloatValue ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='floatValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("floatValue", "()F", "GetFloatValueHandler")]
			public virtual unsafe float FloatValue ()
			{
				// Calls the Java floatValue with no arguments and returns its float unchanged.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("floatValue.()F", this, null);
			}

			/// <summary>
			/// Delegate cache for the overload taking only a renderer.
			/// </summary>
			static Delegate? cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_;
#pragma warning disable 0169
			static Delegate GetFloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_Handler ()
			{
				if (cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_ == null)
					cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_FloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_);
				return cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_;
			}

			/// <summary>
			/// Wraps the borrowed renderer reference and forwards to the managed renderer overload,
			/// which may be overridden.
			/// </summary>
			static float n_FloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderer)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Caverock.Androidsvg.SVGAndroidRenderer renderer = global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVGAndroidRenderer> (native_renderer, JniHandleOwnership.DoNotTransfer)!;
				return __this.FloatValue (renderer);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='floatValue' and count(parameter)=1 and parameter[1][@type='com.caverock.androidsvg.SVGAndroidRenderer']]"
			[global::Android.Runtime.Register ("floatValue", "(Lcom/caverock/androidsvg/SVGAndroidRenderer;)F", "GetFloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_Handler")]
			public virtual unsafe float FloatValue (global::Com.Caverock.Androidsvg.SVGAndroidRenderer? renderer)
			{
				// Passes the renderer handle, or zero for null, and keeps the wrapper alive until
				// the Java call returns.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (renderer == null ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("floatValue.(Lcom/caverock/androidsvg/SVGAndroidRenderer;)F", this, __args);
				} finally {
					global::System.GC.KeepAlive (renderer);
				}
			}

			/// <summary>
			/// Delegate cache for the overload taking a renderer and a float.
			/// </summary>
			static Delegate? cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F;
#pragma warning disable 0169
			static Delegate GetFloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_FHandler ()
			{
				if (cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F == null)
					cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_F) n_FloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F);
				return cb_floatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F;
			}

			/// <summary>
			/// Both arguments are forwarded unchanged. max is a plain float, so it needs no
			/// reference handling.
			/// </summary>
			static float n_FloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_F (IntPtr jnienv, IntPtr native__this, IntPtr native_renderer, float max)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Caverock.Androidsvg.SVGAndroidRenderer renderer = global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVGAndroidRenderer> (native_renderer, JniHandleOwnership.DoNotTransfer)!;
				return __this.FloatValue (renderer, max);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='floatValue' and count(parameter)=2 and parameter[1][@type='com.caverock.androidsvg.SVGAndroidRenderer'] and parameter[2][@type='float']]"
			[global::Android.Runtime.Register ("floatValue", "(Lcom/caverock/androidsvg/SVGAndroidRenderer;F)F", "GetFloatValue_Lcom_caverock_androidsvg_SVGAndroidRenderer_FHandler")]
			public virtual unsafe float FloatValue (global::Com.Caverock.Androidsvg.SVGAndroidRenderer? renderer, float max)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (renderer == null ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
					// The float goes in the second slot to match the order in the JNI signature.
					// Swapping the slots would make Java misread both arguments.
					__args [1] = new JniArgumentValue (max);
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("floatValue.(Lcom/caverock/androidsvg/SVGAndroidRenderer;F)F", this, __args);
				} finally {
					global::System.GC.KeepAlive (renderer);
				}
			}

			/// <summary>
			/// Delegate cache for the overload taking only a float.
			/// </summary>
			static Delegate? cb_floatValue_F;
#pragma warning disable 0169
			static Delegate GetFloatValue_FHandler ()
			{
				if (cb_floatValue_F == null)
					cb_floatValue_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_F) n_FloatValue_F);
				return cb_floatValue_F;
			}

			/// <summary>
			/// Forwards dpi unchanged to the virtual overload, so a managed override can answer.
			/// </summary>
			static float n_FloatValue_F (IntPtr jnienv, IntPtr native__this, float dpi)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.FloatValue (dpi);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='floatValue' and count(parameter)=1 and parameter[1][@type='float']]"
			[global::Android.Runtime.Register ("floatValue", "(F)F", "GetFloatValue_FHandler")]
			public virtual unsafe float FloatValue (float dpi)
			{
				// No object reference is involved, so nothing needs to be kept alive. The float is
				// passed by value in the single slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dpi);
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("floatValue.(F)F", this, __args);
			}

			/// <summary>
			/// Delegate cache for floatValueX, a separate Java method from floatValue with its own
			/// signature.
			/// </summary>
			static Delegate? cb_floatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_;
#pragma warning disable 0169
			static Delegate GetFloatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_Handler ()
			{
				if (cb_floatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_ == null)
					cb_floatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_FloatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_);
				return cb_floatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_;
			}

			/// <summary>
			/// Wraps the borrowed renderer and forwards to the virtual FloatValueX.
			/// </summary>
			static float n_FloatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderer)
			{
				Com.Caverock.Androidsvg.SVG.Length __this = global::Java.Lang.Object.GetObject<Com.Caverock.Androidsvg.SVG.Length> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Caverock.Androidsvg.SVGAndroidRenderer renderer = global::Java.Lang.Object.GetObject<global::Com.Caverock.Androidsvg.SVGAndroidRenderer> (native_renderer, JniHandleOwnership.DoNotTransfer)!;
				return __this.FloatValueX (renderer);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVG.Length']/method[@name='floatValueX' and count(parameter)=1 and parameter[1][@type='com.caverock.androidsvg.SVGAndroidRenderer']]"
			[global::Android.Runtime.Register ("floatValueX", "(Lcom/caverock/androidsvg/SVGAndroidRenderer;)F", "GetFloatValueX_Lcom_caverock_androidsvg_SVGAndroidRenderer_Handler")]
			public virtual unsafe float FloatValueX (global::Com.Caverock.Androidsvg.SVGAndroidRenderer? renderer)
			{
				// Packs the renderer the same way as the one-argument floatValue renderer
				// overload, but invokes floatValueX.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (renderer == null ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("floatValueX.(Lcom/caverock/androidsvg/SVGAndroidRenderer;)F", this, __args);
				} finally {
					global::System.GC.KeepAlive (renderer);
				}
			}

			/// <summary>
			/// Delegate cache for floatValueY; like the others, it starts null.
			/// </summary>
			static Delegate? cb_floatValueY_Lcom_caverock_androidsvg_SVGAndroidRenderer_;
		}
	}
}
