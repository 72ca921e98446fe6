/*
 * Exposes a Java box class that holds a descriptor to .NET code through JNI, in both directions.
 * Managed property accessors and the two protected overrides look up a Java method ID once, keep
 * it in a static field, and call the Java object behind Handle, converting arguments and results
 * between JNI references and managed wrappers. The other direction starts in Java: each
 * Get...Handler builds and keeps a delegate over an n_ method, which finds the managed wrapper for
 * the Java object and calls the matching managed member, so a managed subclass override is the one
 * that runs. In each wrapped member, ThresholdType and ThresholdClass decide between a virtual and
 * a non-virtual Java call.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/AbstractDescriptorBox", DoNotGenerateAcw=true)]
	public class AbstractDescriptorBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Class reference shared by all instances of this type; IntPtr.Zero until class_ref first
		/// runs, then filled in through the ref argument. Declared new so this type keeps its own
		/// Java class reference instead of reusing the base box class's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Looks the Java class up by name only while java_class_handle is still zero and returns
		/// the stored value afterwards, so the string lookup is not repeated on every call.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/AbstractDescriptorBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class that non-virtual calls are made against when the managed object is a subclass
		/// of this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each member: equal means the object is exactly this wrapper
		/// type, so a normal virtual Java call is made; any managed subclass takes the non-virtual
		/// path instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractDescriptorBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base whether this wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected AbstractDescriptorBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		/// <summary>
		/// The cb_ delegates and id_ method IDs below are filled lazily on first use and reused
		/// afterwards; null or IntPtr.Zero means not looked up yet. Each pair serves one Java
		/// method, the ID for managed-to-Java calls and the delegate for Java-to-managed calls.
		/// </summary>
		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		static Delegate cb_getData;
		static Delegate cb_setData_Ljava_nio_ByteBuffer_;
		static IntPtr id_getData;
		static IntPtr id_setData_Ljava_nio_ByteBuffer_;
		static Delegate cb_getDescriptor;
		static Delegate cb_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_;
		static IntPtr id_getDescriptor;
		static IntPtr id_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_;
		static Delegate cb_getDescriptorAsString;
		static IntPtr id_getDescriptorAsString;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Reads the content length as a Java long ("()J"); the managed value is whatever the Java
		/// method returns.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The ID is fetched against this type's own class_ref, so the stored ID refers to
				// this class's getContentSize.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// Two branches are needed: if a managed subclass overrides ContentSize and
					// calls base.ContentSize, a virtual Java call would dispatch to the subclass's
					// Java side, come back through n_GetContentSize into the override, and loop.
					// The non-virtual call pins execution to this class's Java implementation; its
					// method ID is looked up on every such call rather than stored.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetContentSizeHandler ()
		{
			// Built once and kept in a static field so the delegate stays reachable while Java may
			// call through it; the Register attribute on the getter names this method as the
			// handler factory.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point for calls from Java: the environment and the Java this arrive as raw JNI
		/// values, and the result goes back as a plain long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the calling JNI frame and must
			// not be deleted here; GetObject finds or creates the managed peer, so a managed
			// override of ContentSize is what answers.
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		public virtual unsafe global::Java.Nio.ByteBuffer Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/nio/ByteBuffer;");
				try {

					// TransferLocalRef hands the local reference returned by getData to the
					// managed ByteBuffer wrapper, which then owns and releases it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
			[Register ("setData", "(Ljava/nio/ByteBuffer;)V", "GetSetData_Ljava_nio_ByteBuffer_Handler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "The reflection pattern is unknown to linker.")]
			set {
				if (id_setData_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_setData_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "setData", "(Ljava/nio/ByteBuffer;)V");
				// Creates a new local JNI reference for the managed buffer; it is owned here and
				// deleted in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// One-element argument array on the stack, matching the single ByteBuffer
					// parameter in the setData signature; the unsafe modifier on the property is
					// what permits stackalloc.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same virtual versus non-virtual choice as the getter, keyed on whether the
					// object is exactly this type.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setData_Ljava_nio_ByteBuffer_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Ljava/nio/ByteBuffer;)V"), __args);
				} finally {
					// Runs even when the Java call throws, so the argument's local reference never
					// lingers in the JNI local reference table, which has a limited size.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetDataHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetData so managed exceptions are handled at
			// the JNI boundary instead of unwinding into Java frames.
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the returned buffer, which goes
			// back to the Java caller as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetSetData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_setData_Ljava_nio_ByteBuffer_ == null)
				cb_setData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Ljava_nio_ByteBuffer_);
			return cb_setData_Ljava_nio_ByteBuffer_;
		}

		static void n_SetData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the JNI frame, so it is wrapped without
			// taking ownership and then passed to the managed Data setter, which may be a subclass
			// override.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Data = p0;
		}

		/// <summary>
		/// Works like Data but carries a BaseDescriptor wrapper; getter and setter follow the same
		/// ID caching, dispatch and local reference rules.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor Descriptor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='getDescriptor' and count(parameter)=0]"
			[Register ("getDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;", "GetGetDescriptorHandler")]
			get {
				if (id_getDescriptor == IntPtr.Zero)
					id_getDescriptor = JNIEnv.GetMethodID (class_ref, "getDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescriptor", "()Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='setDescriptor' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.mp4.objectdescriptors.BaseDescriptor']]"
			[Register ("setDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;)V", "GetSetDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_Handler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "The reflection pattern is unknown to linker.")]
			set {
				if (id_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_ == IntPtr.Zero)
					id_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_ = JNIEnv.GetMethodID (class_ref, "setDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;)V");
				// Owned local reference for the descriptor argument, released in the finally block
				// whatever the Java call does.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDescriptor", "(Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetDescriptorHandler ()
		{
			if (cb_getDescriptor == null)
				cb_getDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescriptor);
			return cb_getDescriptor;
		}

		static IntPtr n_GetDescriptor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Descriptor);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetSetDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_Handler ()
		{
			if (cb_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_ == null)
				cb_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_);
			return cb_setDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_;
		}

		static void n_SetDescriptor_Lcom_googlecode_mp4parser_boxes_mp4_objectdescriptors_BaseDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Descriptor = p0;
		}

		/// <summary>
		/// Read-only: only getDescriptorAsString is bound, so there is no setter and no set handler
		/// for this property.
		/// </summary>
		public virtual unsafe string DescriptorAsString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='getDescriptorAsString' and count(parameter)=0]"
			[Register ("getDescriptorAsString", "()Ljava/lang/String;", "GetGetDescriptorAsStringHandler")]
			get {
				if (id_getDescriptorAsString == IntPtr.Zero)
					id_getDescriptorAsString = JNIEnv.GetMethodID (class_ref, "getDescriptorAsString", "()Ljava/lang/String;");
				try {

					// JNIEnv.GetString copies the returned Java string into a .NET string and,
					// because of TransferLocalRef, deletes the local reference afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDescriptorAsString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescriptorAsString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetDescriptorAsStringHandler ()
		{
			if (cb_getDescriptorAsString == null)
				cb_getDescriptorAsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescriptorAsString);
			return cb_getDescriptorAsString;
		}

		static IntPtr n_GetDescriptorAsString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a Java string from the managed result, and that local reference is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.DescriptorAsString);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			// Passes the buffer straight through to the Java method of the same name; as a
			// protected override it replaces the base box class's binding for objects of this
			// type.
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass override that calls base._parseDetails reaches this line with
				// GetType() differing from ThresholdType, and the non-virtual call runs this
				// class's Java code instead of bouncing back through
				// n__parseDetails_Ljava_nio_ByteBuffer_.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
				// Deleted even on failure, matching the ownership taken by ToLocalJniHandle above.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Called virtually, so when Java invokes _parseDetails on an object whose managed peer
			// is a subclass, that subclass's override runs.
			__this._parseDetails (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4']/class[@name='AbstractDescriptorBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			// Mirrors _parseDetails: one ByteBuffer argument, with the same lookup, dispatch and
			// release steps, but calling the Java getContent.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Non-virtual for subclasses, so base.GetContent from an override does not
				// re-enter that override through n_GetContent_Ljava_nio_ByteBuffer_.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Delegate is receiving Send/Receive on a dynamic Type, which may be trimmed.")]
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.AbstractDescriptorBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes Java's getContent call to the managed GetContent, so any subclass override is
			// reached.
			__this.GetContent (p0);
		}
	}
}
