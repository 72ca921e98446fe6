/*
 * Binds a Java box subclass that adds an ESDescriptor-typed property on top of the descriptor
 * members it inherits. Its public constructor creates the Java object in one of two ways,
 * depending on whether it runs for exactly this type or for a managed subclass, and stores the
 * resulting reference as Handle. The EsDescriptor property follows the inherited pattern: method
 * IDs stored on first use, a virtual or non-virtual Java call chosen by ThresholdType, and a
 * stored delegate plus n_ callback so Java can reach managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ESDescriptorBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/ESDescriptorBox", DoNotGenerateAcw=true)]
	public class ESDescriptorBox : global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox {
		/// <summary>
		/// Hides the base field so this type stores its own Java class reference; method IDs looked
		/// up through class_ref belong to that class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/ESDescriptorBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Non-virtual calls from managed subclasses are made against this class, not the parent
		/// box class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ESDescriptorBox); }
		}

		/// <summary>
		/// Wraps an existing Java object when a reference of this class needs a managed peer.
		/// </summary>
		protected ESDescriptorBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ID of the no-argument Java constructor; zero until the first instance of exactly this
		/// type is built.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ESDescriptorBox']/constructor[@name='ESDescriptorBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ESDescriptorBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a nonzero Handle here means a Java object is
			// already attached, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java class, found from the managed type, so
				// creation goes by type and signature instead of this class's constructor ID.
				if (GetType () != typeof (ESDescriptorBox)) {
					// StartCreateInstance allocates the Java object and SetHandle stores it before
					// FinishCreateInstance runs the Java constructor, so callbacks made from that
					// constructor already find this managed object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: the <init> ID is looked up once and reused by later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor on the object allocated just above,
				// completing construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegates and IDs for getEsDescriptor and setEsDescriptor, filled on first use.
		/// </summary>
		static Delegate cb_getEsDescriptor;
		static Delegate cb_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_;
		static IntPtr id_getEsDescriptor;
		static IntPtr id_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_;

		/// <summary>
		/// Read and written through the Java getEsDescriptor and setEsDescriptor; unlike the
		/// inherited Descriptor it is typed as ESDescriptor.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor EsDescriptor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ESDescriptorBox']/method[@name='getEsDescriptor' and count(parameter)=0]"
			[Register ("getEsDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;", "GetGetEsDescriptorHandler")]
			get {
				if (id_getEsDescriptor == IntPtr.Zero)
					id_getEsDescriptor = JNIEnv.GetMethodID (class_ref, "getEsDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;");
				try {

					// The exact type calls virtually with the stored ID; a subclass calls
					// non-virtually, so base.EsDescriptor from an override does not loop back
					// through n_GetEsDescriptor.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getEsDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEsDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='ESDescriptorBox']/method[@name='setEsDescriptor' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.mp4.objectdescriptors.ESDescriptor']]"
			[Register ("setEsDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;)V", "GetSetEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_Handler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "The reflection pattern is unknown to linker.")]
			set {
				if (id_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_ == IntPtr.Zero)
					id_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_ = JNIEnv.GetMethodID (class_ref, "setEsDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;)V");
				// Local reference for the argument, owned by this setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEsDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor;)V"), __args);
				} finally {
					// Deleted in finally even if setEsDescriptor throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetEsDescriptorHandler ()
		{
			if (cb_getEsDescriptor == null)
				cb_getEsDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEsDescriptor);
			return cb_getEsDescriptor;
		}

		static IntPtr n_GetEsDescriptor (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking the caller's reference, then reads
			// EsDescriptor virtually so a subclass override answers Java.
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.ESDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.ESDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returned to the Java caller as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.EsDescriptor);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetSetEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_Handler ()
		{
			if (cb_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_ == null)
				cb_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_);
			return cb_setEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_;
		}

		static void n_SetEsDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_ESDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.ESDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.ESDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped without ownership, since the JNI frame still owns native_p0.
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EsDescriptor = p0;
		}

	}
}
