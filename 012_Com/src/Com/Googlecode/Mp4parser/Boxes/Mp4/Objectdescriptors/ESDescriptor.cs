/*
 * Wraps a Java ESDescriptor object so managed code can read and change its fields, parse it from a
 * ByteBuffer and serialize it back, with every call crossing into Java over JNI. Each accessor or
 * method looks up its Java method ID on first use, stores it in a static field shared by all
 * instances, and invokes it on the Java object held in Handle. Calls also run the other way: Java
 * reaches managed overrides through the static n_ callbacks, whose delegates are built lazily by
 * the handler methods named in each Register attribute. ThresholdType and ThresholdClass decide,
 * on each call, between a plain virtual JNI call and a nonvirtual call bound to this Java class.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor", DoNotGenerateAcw=true)]
	public partial class ESDescriptor : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// Holds the JNI handle for the Java class once class_ref has looked it up. It stays
		/// IntPtr.Zero until the first access and is then reused by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass fills java_class_handle through the ref argument on the first call and
		/// returns the stored handle afterwards, so the class lookup by name happens once. Every
		/// cached method ID in this class is resolved against this handle, and the new modifier
		/// hides the base descriptor's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ESDescriptor", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each accessor here passes this Java class to JNIEnv.CallNonvirtual... whenever the
		/// managed object is a subclass, so the Java implementation in ESDescriptor runs and not
		/// whatever the subclass's Java type overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this with GetType(). When they are equal the object is exactly
		/// ESDescriptor and a virtual JNI call is enough; any managed subclass gets a different
		/// answer from GetType() and takes the nonvirtual path instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ESDescriptor); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one. The transfer value tells the
		/// base class whether it takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected ESDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor; zero until the first plain ESDescriptor
		/// is built, then kept for all later constructions.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/constructor[@name='ESDescriptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ESDescriptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set here when the managed peer is created for a Java object
			// that already exists; creating a second Java instance would then leave this wrapper
			// pointing at the wrong object, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object must be an instance of the subclass's own
				// Java type, so the instance is created from GetType() and the "()V" constructor
				// signature, not from the cached ESDescriptor class and constructor ID.
				if (GetType () != typeof (ESDescriptor)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation runs in two steps: StartCreateInstance allocates the Java object
					// and SetHandle binds it to this wrapper, taking over the local reference,
					// before FinishCreateInstance runs the Java constructor. The handle must be
					// set first so that Java code reached from the constructor can already find
					// this managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved against class_ref only once; later constructions
				// of a plain ESDescriptor reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Same two-step creation as the subclass branch, but with the cached class handle
				// and constructor ID of ESDescriptor itself.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java invoke getDecoderConfigDescriptor on a managed
		/// object. It stays null until the handler below is first asked for it, and is then shared
		/// by all instances.
		/// </summary>
		static Delegate cb_getDecoderConfigDescriptor;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DecoderConfigDescriptor names this method by its string, which
		/// is how the runtime finds it; nothing in this class calls it directly. It wraps
		/// n_GetDecoderConfigDescriptor with JNINativeWrapper.CreateDelegate once and returns the
		/// same delegate on later calls.
		/// </summary>
		static Delegate GetGetDecoderConfigDescriptorHandler ()
		{
			if (cb_getDecoderConfigDescriptor == null)
				cb_getDecoderConfigDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDecoderConfigDescriptor);
			return cb_getDecoderConfigDescriptor;
		}

		/// <summary>
		/// Entry point for Java calls into managed code. It finds the managed peer of native__this
		/// and reads its DecoderConfigDescriptor property, so a managed override of that property
		/// answers the Java call.
		/// </summary>
		static IntPtr n_GetDecoderConfigDescriptor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the Java caller; the wrapper must
			// not free a reference it does not own.
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle returns a new local reference for the managed result, which
			// is what Java expects back from a method returning an object.
			return JNIEnv.ToLocalJniHandle (__this.DecoderConfigDescriptor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setDecoderConfigDescriptor. Its field and handler names
		/// carry the JNI parameter type so that they match the string in the setter's Register
		/// attribute.
		/// </summary>
		static Delegate cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_;
#pragma warning disable 0169
		static Delegate GetSetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_Handler ()
		{
			if (cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ == null)
				cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_);
			return cb_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_;
		}

		/// <summary>
		/// Java-to-managed path for the setter: both the target and the argument arrive as raw JNI
		/// handles and are turned into managed wrappers before the managed property is assigned.
		/// </summary>
		static void n_SetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped with DoNotTransfer because its reference belongs to the Java
			// caller. GetObject turns a zero handle into null, so a Java null arrives here as a
			// null property value.
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DecoderConfigDescriptor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate method IDs for the getter and the setter, each resolved lazily on its first
		/// use.
		/// </summary>
		static IntPtr id_getDecoderConfigDescriptor;
		static IntPtr id_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_;
		/// <summary>
		/// Reads and writes the DecoderConfigDescriptor held by the Java object. Both accessors
		/// forward straight to the Java getter and setter, so the value lives only on the Java side
		/// and nothing is cached in this wrapper.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor DecoderConfigDescriptor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getDecoderConfigDescriptor' and count(parameter)=0]"
			[Register ("getDecoderConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;", "GetGetDecoderConfigDescriptorHandler")]
			get {
				// JNIEnv.GetMethodID runs only while the cached ID is zero; the "()L...;"
				// signature means the method takes no arguments and returns a
				// DecoderConfigDescriptor.
				if (id_getDecoderConfigDescriptor == IntPtr.Zero)
					id_getDecoderConfigDescriptor = JNIEnv.GetMethodID (class_ref, "getDecoderConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;");
				try {
					// For an exact ESDescriptor a virtual call through the cached ID is enough. A
					// managed subclass instead gets a nonvirtual call on ThresholdClass, so the
					// Java ESDescriptor getter runs rather than one that could route back into the
					// subclass's override and recurse. That branch looks up its method ID anew on
					// every call. In both branches GetObject takes over the returned local
					// reference through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (JNIEnv.CallObjectMethod  (Handle, id_getDecoderConfigDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderConfigDescriptor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDecoderConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setDecoderConfigDescriptor' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.mp4.objectdescriptors.DecoderConfigDescriptor']]"
			[Register ("setDecoderConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;)V", "GetSetDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_Handler")]
			set {
				// The "(L...;)V" signature resolves the setter that takes one
				// DecoderConfigDescriptor and returns nothing.
				if (id_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ == IntPtr.Zero)
					id_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_ = JNIEnv.GetMethodID (class_ref, "setDecoderConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;)V");
				try {
					// One JValue on the stack carries the single argument; it lives only for the
					// JNI call, so no heap allocation is needed.
					JValue* __args = stackalloc JValue [1];
					// JValue wraps the managed object's Java handle; a null value becomes a Java
					// null.
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter: virtual for an exact ESDescriptor,
					// nonvirtual on ThresholdClass for a managed subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDecoderConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_DecoderConfigDescriptor_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecoderConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderConfigDescriptor;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getDependsOnEsId; it follows the same lazy, build-once
		/// pattern as the descriptor callbacks above.
		/// </summary>
		static Delegate cb_getDependsOnEsId;
#pragma warning disable 0169
		static Delegate GetGetDependsOnEsIdHandler ()
		{
			if (cb_getDependsOnEsId == null)
				cb_getDependsOnEsId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDependsOnEsId);
			return cb_getDependsOnEsId;
		}

		/// <summary>
		/// Java reaches the managed DependsOnEsId getter here. The int crosses JNI unchanged, so no
		/// reference handling is needed on the return path.
		/// </summary>
		static int n_GetDependsOnEsId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DependsOnEsId;
		}
#pragma warning restore 0169

		static Delegate cb_setDependsOnEsId_I;
#pragma warning disable 0169
		static Delegate GetSetDependsOnEsId_IHandler ()
		{
			if (cb_setDependsOnEsId_I == null)
				cb_setDependsOnEsId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDependsOnEsId_I);
			return cb_setDependsOnEsId_I;
		}

		/// <summary>
		/// Assigns the int that Java passed in to the managed DependsOnEsId property, which may be
		/// overridden in a subclass.
		/// </summary>
		static void n_SetDependsOnEsId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DependsOnEsId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDependsOnEsId;
		static IntPtr id_setDependsOnEsId_I;
		/// <summary>
		/// Forwards to getDependsOnEsId and setDependsOnEsId on the Java object. Ints pass through
		/// JNI as they are: setting 5 stores a JValue holding 5 and calls setDependsOnEsId(I)V, and
		/// reading it back calls getDependsOnEsId()I.
		/// </summary>
		public virtual unsafe int DependsOnEsId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getDependsOnEsId' and count(parameter)=0]"
			[Register ("getDependsOnEsId", "()I", "GetGetDependsOnEsIdHandler")]
			get {
				if (id_getDependsOnEsId == IntPtr.Zero)
					id_getDependsOnEsId = JNIEnv.GetMethodID (class_ref, "getDependsOnEsId", "()I");
				try {
					// Primitive return: CallIntMethod hands back the int directly, so there is no
					// local reference to release, unlike the object-returning getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDependsOnEsId);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDependsOnEsId", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setDependsOnEsId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDependsOnEsId", "(I)V", "GetSetDependsOnEsId_IHandler")]
			set {
				if (id_setDependsOnEsId_I == IntPtr.Zero)
					id_setDependsOnEsId_I = JNIEnv.GetMethodID (class_ref, "setDependsOnEsId", "(I)V");
				try {
					// A single int argument is placed in a stack-allocated JValue for the "(I)V"
					// setter.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDependsOnEsId_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDependsOnEsId", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getEsId.
		/// </summary>
		static Delegate cb_getEsId;
#pragma warning disable 0169
		static Delegate GetGetEsIdHandler ()
		{
			if (cb_getEsId == null)
				cb_getEsId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEsId);
			return cb_getEsId;
		}

		/// <summary>
		/// Java-to-managed path for EsId: it finds the managed peer and returns its EsId property
		/// value as a plain int.
		/// </summary>
		static int n_GetEsId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EsId;
		}
#pragma warning restore 0169

		static Delegate cb_setEsId_I;
#pragma warning disable 0169
		static Delegate GetSetEsId_IHandler ()
		{
			if (cb_setEsId_I == null)
				cb_setEsId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEsId_I);
			return cb_setEsId_I;
		}

		/// <summary>
		/// Stores the int that Java supplied through the managed EsId setter, so any managed
		/// override of the setter also sees the value.
		/// </summary>
		static void n_SetEsId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EsId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEsId;
		static IntPtr id_setEsId_I;
		/// <summary>
		/// Forwards to getEsId and setEsId on the Java object; the value is held only on the Java
		/// side.
		/// </summary>
		public virtual unsafe int EsId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getEsId' and count(parameter)=0]"
			[Register ("getEsId", "()I", "GetGetEsIdHandler")]
			get {
				if (id_getEsId == IntPtr.Zero)
					id_getEsId = JNIEnv.GetMethodID (class_ref, "getEsId", "()I");
				try {
					// Virtual call for an exact ESDescriptor, nonvirtual call on ThresholdClass
					// for managed subclasses, the same rule as every other member here.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getEsId);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEsId", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setEsId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEsId", "(I)V", "GetSetEsId_IHandler")]
			set {
				if (id_setEsId_I == IntPtr.Zero)
					id_setEsId_I = JNIEnv.GetMethodID (class_ref, "setEsId", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEsId_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEsId", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getOtherDescriptors. There is no setter callback
		/// because the managed property has no setter.
		/// </summary>
		static Delegate cb_getOtherDescriptors;
#pragma warning disable 0169
		static Delegate GetGetOtherDescriptorsHandler ()
		{
			if (cb_getOtherDescriptors == null)
				cb_getOtherDescriptors = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOtherDescriptors);
			return cb_getOtherDescriptors;
		}

		/// <summary>
		/// Java-to-managed path for OtherDescriptors: the managed list is converted back into a
		/// Java list handle before it is returned.
		/// </summary>
		static IntPtr n_GetOtherDescriptors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the managed IList into a local reference to a Java
			// list, which is what a method returning java.util.List must hand back.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor>.ToLocalJniHandle (__this.OtherDescriptors);
		}
#pragma warning restore 0169

		static IntPtr id_getOtherDescriptors;
		/// <summary>
		/// Read-only list of the further descriptors held by the Java object. The result wraps the
		/// Java list the getter returns, so reading and writing go through JNI to that list.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor> OtherDescriptors {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getOtherDescriptors' and count(parameter)=0]"
			[Register ("getOtherDescriptors", "()Ljava/util/List;", "GetGetOtherDescriptorsHandler")]
			get {
				if (id_getOtherDescriptors == IntPtr.Zero)
					id_getOtherDescriptors = JNIEnv.GetMethodID (class_ref, "getOtherDescriptors", "()Ljava/util/List;");
				try {
					// JavaList.FromJniHandle wraps the returned java.util.List and takes over its
					// local reference through TransferLocalRef; the signature "()Ljava/util/List;"
					// carries no element type, so the BaseDescriptor element type comes only from
					// this managed declaration.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOtherDescriptors), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOtherDescriptors", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getRemoteODFlag.
		/// </summary>
		static Delegate cb_getRemoteODFlag;
#pragma warning disable 0169
		static Delegate GetGetRemoteODFlagHandler ()
		{
			if (cb_getRemoteODFlag == null)
				cb_getRemoteODFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemoteODFlag);
			return cb_getRemoteODFlag;
		}

		static int n_GetRemoteODFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoteODFlag;
		}
#pragma warning restore 0169

		static Delegate cb_setRemoteODFlag_I;
#pragma warning disable 0169
		static Delegate GetSetRemoteODFlag_IHandler ()
		{
			if (cb_setRemoteODFlag_I == null)
				cb_setRemoteODFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRemoteODFlag_I);
			return cb_setRemoteODFlag_I;
		}

		static void n_SetRemoteODFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoteODFlag = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getRemoteODFlag;
		static IntPtr id_setRemoteODFlag_I;
		/// <summary>
		/// Forwards to getRemoteODFlag and setRemoteODFlag. The flag is carried as a full int, and
		/// nothing on the managed side limits its range before it reaches Java.
		/// </summary>
		public virtual unsafe int RemoteODFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getRemoteODFlag' and count(parameter)=0]"
			[Register ("getRemoteODFlag", "()I", "GetGetRemoteODFlagHandler")]
			get {
				if (id_getRemoteODFlag == IntPtr.Zero)
					id_getRemoteODFlag = JNIEnv.GetMethodID (class_ref, "getRemoteODFlag", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRemoteODFlag);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRemoteODFlag", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setRemoteODFlag' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRemoteODFlag", "(I)V", "GetSetRemoteODFlag_IHandler")]
			set {
				if (id_setRemoteODFlag_I == IntPtr.Zero)
					id_setRemoteODFlag_I = JNIEnv.GetMethodID (class_ref, "setRemoteODFlag", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRemoteODFlag_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRemoteODFlag", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getSlConfigDescriptor.
		/// </summary>
		static Delegate cb_getSlConfigDescriptor;
#pragma warning disable 0169
		static Delegate GetGetSlConfigDescriptorHandler ()
		{
			if (cb_getSlConfigDescriptor == null)
				cb_getSlConfigDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSlConfigDescriptor);
			return cb_getSlConfigDescriptor;
		}

		static IntPtr n_GetSlConfigDescriptor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed SLConfigDescriptor for the Java caller,
			// in the same way as the DecoderConfigDescriptor callback.
			return JNIEnv.ToLocalJniHandle (__this.SlConfigDescriptor);
		}
#pragma warning restore 0169

		static Delegate cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_;
#pragma warning disable 0169
		static Delegate GetSetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_Handler ()
		{
			if (cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ == null)
				cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_);
			return cb_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_;
		}

		static void n_SetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.SLConfigDescriptor p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.SLConfigDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SlConfigDescriptor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSlConfigDescriptor;
		static IntPtr id_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_;
		/// <summary>
		/// Reads and writes the SLConfigDescriptor held by the Java object. It follows the same
		/// object-marshalling rules as DecoderConfigDescriptor: TransferLocalRef on the result, and
		/// the wrapper's handle passed as the argument.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.SLConfigDescriptor SlConfigDescriptor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getSlConfigDescriptor' and count(parameter)=0]"
			[Register ("getSlConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;", "GetGetSlConfigDescriptorHandler")]
			get {
				if (id_getSlConfigDescriptor == IntPtr.Zero)
					id_getSlConfigDescriptor = JNIEnv.GetMethodID (class_ref, "getSlConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;");
				try {
					// GetObject takes over the returned local reference; a zero handle from Java
					// comes back as null.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.SLConfigDescriptor> (JNIEnv.CallObjectMethod  (Handle, id_getSlConfigDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.SLConfigDescriptor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSlConfigDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setSlConfigDescriptor' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.mp4.objectdescriptors.SLConfigDescriptor']]"
			[Register ("setSlConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;)V", "GetSetSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_Handler")]
			set {
				if (id_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ == IntPtr.Zero)
					id_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_ = JNIEnv.GetMethodID (class_ref, "setSlConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSlConfigDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_SLConfigDescriptor_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSlConfigDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getStreamDependenceFlag.
		/// </summary>
		static Delegate cb_getStreamDependenceFlag;
#pragma warning disable 0169
		static Delegate GetGetStreamDependenceFlagHandler ()
		{
			if (cb_getStreamDependenceFlag == null)
				cb_getStreamDependenceFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStreamDependenceFlag);
			return cb_getStreamDependenceFlag;
		}

		static int n_GetStreamDependenceFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StreamDependenceFlag;
		}
#pragma warning restore 0169

		static Delegate cb_setStreamDependenceFlag_I;
#pragma warning disable 0169
		static Delegate GetSetStreamDependenceFlag_IHandler ()
		{
			if (cb_setStreamDependenceFlag_I == null)
				cb_setStreamDependenceFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStreamDependenceFlag_I);
			return cb_setStreamDependenceFlag_I;
		}

		static void n_SetStreamDependenceFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StreamDependenceFlag = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getStreamDependenceFlag;
		static IntPtr id_setStreamDependenceFlag_I;
		/// <summary>
		/// Forwards to getStreamDependenceFlag and setStreamDependenceFlag as plain ints. It is
		/// independent of DependsOnEsId on the managed side: setting one does not touch the other
		/// here.
		/// </summary>
		public virtual unsafe int StreamDependenceFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getStreamDependenceFlag' and count(parameter)=0]"
			[Register ("getStreamDependenceFlag", "()I", "GetGetStreamDependenceFlagHandler")]
			get {
				if (id_getStreamDependenceFlag == IntPtr.Zero)
					id_getStreamDependenceFlag = JNIEnv.GetMethodID (class_ref, "getStreamDependenceFlag", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStreamDependenceFlag);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamDependenceFlag", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setStreamDependenceFlag' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStreamDependenceFlag", "(I)V", "GetSetStreamDependenceFlag_IHandler")]
			set {
				if (id_setStreamDependenceFlag_I == IntPtr.Zero)
					id_setStreamDependenceFlag_I = JNIEnv.GetMethodID (class_ref, "setStreamDependenceFlag", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStreamDependenceFlag_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreamDependenceFlag", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getStreamPriority.
		/// </summary>
		static Delegate cb_getStreamPriority;
#pragma warning disable 0169
		static Delegate GetGetStreamPriorityHandler ()
		{
			if (cb_getStreamPriority == null)
				cb_getStreamPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStreamPriority);
			return cb_getStreamPriority;
		}

		static int n_GetStreamPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StreamPriority;
		}
#pragma warning restore 0169

		static Delegate cb_setStreamPriority_I;
#pragma warning disable 0169
		static Delegate GetSetStreamPriority_IHandler ()
		{
			if (cb_setStreamPriority_I == null)
				cb_setStreamPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStreamPriority_I);
			return cb_setStreamPriority_I;
		}

		static void n_SetStreamPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StreamPriority = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getStreamPriority;
		static IntPtr id_setStreamPriority_I;
		/// <summary>
		/// Forwards to getStreamPriority and setStreamPriority on the Java object, passing the int
		/// unchanged in both directions.
		/// </summary>
		public virtual unsafe int StreamPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getStreamPriority' and count(parameter)=0]"
			[Register ("getStreamPriority", "()I", "GetGetStreamPriorityHandler")]
			get {
				if (id_getStreamPriority == IntPtr.Zero)
					id_getStreamPriority = JNIEnv.GetMethodID (class_ref, "getStreamPriority", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStreamPriority);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamPriority", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setStreamPriority' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStreamPriority", "(I)V", "GetSetStreamPriority_IHandler")]
			set {
				if (id_setStreamPriority_I == IntPtr.Zero)
					id_setStreamPriority_I = JNIEnv.GetMethodID (class_ref, "setStreamPriority", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStreamPriority_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreamPriority", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getURLFlag.
		/// </summary>
		static Delegate cb_getURLFlag;
#pragma warning disable 0169
		static Delegate GetGetURLFlagHandler ()
		{
			if (cb_getURLFlag == null)
				cb_getURLFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetURLFlag);
			return cb_getURLFlag;
		}

		static int n_GetURLFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.URLFlag;
		}
#pragma warning restore 0169

		static Delegate cb_setURLFlag_I;
#pragma warning disable 0169
		static Delegate GetSetURLFlag_IHandler ()
		{
			if (cb_setURLFlag_I == null)
				cb_setURLFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetURLFlag_I);
			return cb_setURLFlag_I;
		}

		static void n_SetURLFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.URLFlag = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getURLFlag;
		static IntPtr id_setURLFlag_I;
		/// <summary>
		/// Forwards to getURLFlag and setURLFlag. Nothing in this wrapper ties the flag to
		/// URLLength or URLString; any link between them is kept by the Java object.
		/// </summary>
		public virtual unsafe int URLFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getURLFlag' and count(parameter)=0]"
			[Register ("getURLFlag", "()I", "GetGetURLFlagHandler")]
			get {
				if (id_getURLFlag == IntPtr.Zero)
					id_getURLFlag = JNIEnv.GetMethodID (class_ref, "getURLFlag", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getURLFlag);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getURLFlag", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setURLFlag' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setURLFlag", "(I)V", "GetSetURLFlag_IHandler")]
			set {
				if (id_setURLFlag_I == IntPtr.Zero)
					id_setURLFlag_I = JNIEnv.GetMethodID (class_ref, "setURLFlag", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setURLFlag_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setURLFlag", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getURLLength.
		/// </summary>
		static Delegate cb_getURLLength;
#pragma warning disable 0169
		static Delegate GetGetURLLengthHandler ()
		{
			if (cb_getURLLength == null)
				cb_getURLLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetURLLength);
			return cb_getURLLength;
		}

		static int n_GetURLLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.URLLength;
		}
#pragma warning restore 0169

		static Delegate cb_setURLLength_I;
#pragma warning disable 0169
		static Delegate GetSetURLLength_IHandler ()
		{
			if (cb_setURLLength_I == null)
				cb_setURLLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetURLLength_I);
			return cb_setURLLength_I;
		}

		static void n_SetURLLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.URLLength = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getURLLength;
		static IntPtr id_setURLLength_I;
		/// <summary>
		/// Forwards to getURLLength and setURLLength as ints. Changing URLString through this
		/// wrapper does not update the length here.
		/// </summary>
		public virtual unsafe int URLLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getURLLength' and count(parameter)=0]"
			[Register ("getURLLength", "()I", "GetGetURLLengthHandler")]
			get {
				if (id_getURLLength == IntPtr.Zero)
					id_getURLLength = JNIEnv.GetMethodID (class_ref, "getURLLength", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getURLLength);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getURLLength", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setURLLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setURLLength", "(I)V", "GetSetURLLength_IHandler")]
			set {
				if (id_setURLLength_I == IntPtr.Zero)
					id_setURLLength_I = JNIEnv.GetMethodID (class_ref, "setURLLength", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setURLLength_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setURLLength", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getURLString.
		/// </summary>
		static Delegate cb_getURLString;
#pragma warning disable 0169
		static Delegate GetGetURLStringHandler ()
		{
			if (cb_getURLString == null)
				cb_getURLString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetURLString);
			return cb_getURLString;
		}

		/// <summary>
		/// Java-to-managed path for URLString: the managed string is converted into a new Java
		/// string for the caller.
		/// </summary>
		static IntPtr n_GetURLString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a fresh Java string as a local reference that the Java
			// caller receives; a null managed string gives a zero handle.
			return JNIEnv.NewString (__this.URLString);
		}
#pragma warning restore 0169

		static Delegate cb_setURLString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetURLString_Ljava_lang_String_Handler ()
		{
			if (cb_setURLString_Ljava_lang_String_ == null)
				cb_setURLString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetURLString_Ljava_lang_String_);
			return cb_setURLString_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the string as a JNI handle, which is copied into a managed string before the
		/// managed setter runs.
		/// </summary>
		static void n_SetURLString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference belongs to the Java caller; only its
			// contents are read into managed memory.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.URLString = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getURLString;
		static IntPtr id_setURLString_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes the URL string of the Java object, converting between managed strings
		/// and Java strings on each access.
		/// </summary>
		public virtual unsafe string URLString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getURLString' and count(parameter)=0]"
			[Register ("getURLString", "()Ljava/lang/String;", "GetGetURLStringHandler")]
			get {
				if (id_getURLString == IntPtr.Zero)
					id_getURLString = JNIEnv.GetMethodID (class_ref, "getURLString", "()Ljava/lang/String;");
				try {
					// JNIEnv.GetString reads the returned Java string into a managed string and,
					// through TransferLocalRef, releases the local reference afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getURLString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getURLString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='setURLString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setURLString", "(Ljava/lang/String;)V", "GetSetURLString_Ljava_lang_String_Handler")]
			set {
				if (id_setURLString_Ljava_lang_String_ == IntPtr.Zero)
					id_setURLString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setURLString", "(Ljava/lang/String;)V");
				// The managed string is copied into a new Java string before the call, because JNI
				// only accepts Java object handles as arguments.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setURLString_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setURLString", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The temporary Java string is released in finally, so the local reference is
					// freed even if the Java setter throws; without it each assignment would leave
					// one more local reference behind until the JNI frame ends.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getoCREsId; this value is bound as a pair of methods,
		/// not as a property.
		/// </summary>
		static Delegate cb_getoCREsId;
#pragma warning disable 0169
		static Delegate GetGetoCREsIdHandler ()
		{
			if (cb_getoCREsId == null)
				cb_getoCREsId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetoCREsId);
			return cb_getoCREsId;
		}

		/// <summary>
		/// Java-to-managed path: it calls the managed GetoCREsId method, so an override in a
		/// subclass answers the Java call.
		/// </summary>
		static int n_GetoCREsId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetoCREsId ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getoCREsId, resolved the first time GetoCREsId runs.
		/// </summary>
		static IntPtr id_getoCREsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getoCREsId' and count(parameter)=0]"
		[Register ("getoCREsId", "()I", "GetGetoCREsIdHandler")]
		public virtual unsafe int GetoCREsId ()
		{
			// The "()I" signature resolves the Java getter that takes no arguments and returns an
			// int.
			if (id_getoCREsId == IntPtr.Zero)
				id_getoCREsId = JNIEnv.GetMethodID (class_ref, "getoCREsId", "()I");
			try {

				// Virtual call for an exact ESDescriptor; a managed subclass is sent to the Java
				// ESDescriptor implementation through a nonvirtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getoCREsId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getoCREsId", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getoCRstreamFlag.
		/// </summary>
		static Delegate cb_getoCRstreamFlag;
#pragma warning disable 0169
		static Delegate GetGetoCRstreamFlagHandler ()
		{
			if (cb_getoCRstreamFlag == null)
				cb_getoCRstreamFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetoCRstreamFlag);
			return cb_getoCRstreamFlag;
		}

		static int n_GetoCRstreamFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed GetoCRstreamFlag method so that a subclass override is what Java
			// sees.
			return __this.GetoCRstreamFlag ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getoCRstreamFlag.
		/// </summary>
		static IntPtr id_getoCRstreamFlag;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='getoCRstreamFlag' and count(parameter)=0]"
		[Register ("getoCRstreamFlag", "()I", "GetGetoCRstreamFlagHandler")]
		public virtual unsafe int GetoCRstreamFlag ()
		{
			// Resolved once against class_ref; only the nonvirtual branch below looks the ID up
			// again, and it does so on every call.
			if (id_getoCRstreamFlag == IntPtr.Zero)
				id_getoCRstreamFlag = JNIEnv.GetMethodID (class_ref, "getoCRstreamFlag", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getoCRstreamFlag);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getoCRstreamFlag", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to parseDetail.
		/// </summary>
		static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseDetail_Ljava_nio_ByteBuffer_);
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for parsing: the ByteBuffer handle is wrapped and passed to the
		/// managed ParseDetail method.
		/// </summary>
		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer is wrapped with DoNotTransfer, so the Java caller keeps ownership and the
			// same Java buffer object is seen on both sides.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseDetail (p0);
		}

		/// <summary>
		/// Hands a ByteBuffer to the Java parseDetail method, which fills this descriptor from it.
		/// Whatever the Java side reads, and where it leaves the buffer position, is decided there;
		/// this wrapper passes the buffer and returns nothing.
		/// </summary>
		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void ParseDetail (global::Java.Nio.ByteBuffer p0)
		{
			// The method ID is resolved lazily; its static field is declared after this method,
			// and C# starts it at zero whatever its place in the class.
			if (id_parseDetail_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parseDetail_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseDetail", "(Ljava/nio/ByteBuffer;)V");
			try {
				// Unlike the property setters, the argument here is passed as a JValue directly,
				// not through a stack-allocated array; a null buffer becomes a Java null.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_parseDetail_Ljava_nio_ByteBuffer_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseDetail", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the parseDetail method ID used by ParseDetail above.
		/// </summary>
		static IntPtr id_parseDetail_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Delegate cache for Java calls to serialize.
		/// </summary>
		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			return cb_serialize;
		}

		/// <summary>
		/// Java-to-managed path for serialization: it calls the managed Serialize, which may be a
		/// subclass override, and returns the buffer as a new local reference.
		/// </summary>
		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the returned ByteBuffer.
			return JNIEnv.ToLocalJniHandle (__this.Serialize ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for serialize on this class; it is kept apart from any ID the base
		/// descriptor keeps for its own Serialize.
		/// </summary>
		static IntPtr id_serialize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='ESDescriptor']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			// The "()Ljava/nio/ByteBuffer;" signature resolves the no-argument method that returns
			// a ByteBuffer.
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()Ljava/nio/ByteBuffer;");
			try {

				// Serialize overrides the base descriptor's method, yet dispatch still follows the
				// ThresholdType rule: a managed subclass is sent nonvirtually to the Java
				// ESDescriptor serialize. GetObject takes over the returned buffer's local
				// reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_serialize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to setoCREsId.
		/// </summary>
		static Delegate cb_setoCREsId_I;
#pragma warning disable 0169
		static Delegate GetSetoCREsId_IHandler ()
		{
			if (cb_setoCREsId_I == null)
				cb_setoCREsId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetoCREsId_I);
			return cb_setoCREsId_I;
		}

		/// <summary>
		/// Java-to-managed path: the int is passed to the managed SetoCREsId method, which a
		/// subclass may override.
		/// </summary>
		static void n_SetoCREsId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetoCREsId (p0);
		}

		/// <summary>
		/// Sets the value read back by GetoCREsId, through the Java setoCREsId(I)V method. A value
		/// written here reaches the Java object at once; nothing is held on the managed side.
		/// </summary>
		[Register ("setoCREsId", "(I)V", "GetSetoCREsId_IHandler")]
		public virtual unsafe void SetoCREsId (int p0)
		{
			// The setter ID is resolved once against class_ref and stored in id_setoCREsId_I
			// below.
			if (id_setoCREsId_I == IntPtr.Zero)
				id_setoCREsId_I = JNIEnv.GetMethodID (class_ref, "setoCREsId", "(I)V");
			try {
				// The int is wrapped in a JValue in place; a managed subclass again reaches the
				// Java ESDescriptor implementation through the nonvirtual call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setoCREsId_I, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setoCREsId", "(I)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setoCREsId, zero until SetoCREsId first runs.
		/// </summary>
		static IntPtr id_setoCREsId_I;

		/// <summary>
		/// Delegate cache for Java calls to setoCRstreamFlag.
		/// </summary>
		static Delegate cb_setoCRstreamFlag_I;
#pragma warning disable 0169
		static Delegate GetSetoCRstreamFlag_IHandler ()
		{
			if (cb_setoCRstreamFlag_I == null)
				cb_setoCRstreamFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetoCRstreamFlag_I);
			return cb_setoCRstreamFlag_I;
		}

		/// <summary>
		/// Passes the Java int to the managed SetoCRstreamFlag method so that an override sees the
		/// call.
		/// </summary>
		static void n_SetoCRstreamFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.ESDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetoCRstreamFlag (p0);
		}

		/// <summary>
		/// Writes the value read back by GetoCRstreamFlag, through setoCRstreamFlag(I)V on the Java
		/// object.
		/// </summary>
		[Register ("setoCRstreamFlag", "(I)V", "GetSetoCRstreamFlag_IHandler")]
		public virtual unsafe void SetoCRstreamFlag (int p0)
		{
			// Resolved on first use and stored in id_setoCRstreamFlag_I.
			if (id_setoCRstreamFlag_I == IntPtr.Zero)
				id_setoCRstreamFlag_I = JNIEnv.GetMethodID (class_ref, "setoCRstreamFlag", "(I)V");
			try {
				// Virtual call for an exact ESDescriptor, nonvirtual call on ThresholdClass for
				// managed subclasses, so an override here cannot loop back into itself through
				// Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setoCRstreamFlag_I, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setoCRstreamFlag", "(I)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setoCRstreamFlag, shared by all instances once resolved.
		/// </summary>
		static IntPtr id_setoCRstreamFlag_I;

	}
}
