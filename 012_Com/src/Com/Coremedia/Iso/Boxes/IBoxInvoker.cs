/*
 * Wraps any Java object that implements the Box interface so managed code can use it as an IBox.
 * Construction validates the handle, then keeps a global reference to the object's runtime class.
 * Each member looks up its method ID on that class once, caches it per instance and calls through
 * JNI. The static handler and n_ callback pairs cover the reverse path, letting Java call into a
 * managed IBox implementation. Dispose releases the global class reference that construction took.
 */
using System;
using Com.Googlecode.Mp4parser;

using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;
using Java.Nio;
using Java.Nio.Channels;

namespace Com.Coremedia.Iso.Boxes
{
	// The IJavaObject interface wraps a generic Java object reference and provides
	// methods to change ownership. This reference may be to an instance of a Java
	// class binding, a generated Android callable wrapper, or manually generated
	// callable wrapper (see Android Interface Descriptor Language, Generated Callable
	// Wrappers, and Manual Callable Wrappers in the Xamarin.Android Developer
	// Guide).
	//
	// Objects are generally exposed to managed code through a Java interface
	// declaration this interface is bound to.  From the interface declaration the
	// generator can determine all public methods of the Java object on the interface
	// and provide them through the interface binding.  Care is taken to determine the
	// correct managed types to use for Java types in the interface binding.  Note:
	// there may be involvement by a developer to direct the generator on proper
	// bindings, if a Java object has not been properly bound as an interface or
	// interface defined.
	//
	// For more information on Java bindings, see the Xamarin.Android Java Binding
	// guide at http://docs.xamarin.com/Android/Guides/Java_Integration and the
	// Android Interface Descriptor Language guide at
	// http://docs.xamarin.com/Android/Guides/Xamarin.Android_ADL.
	[global::Android.Runtime.RegisterAttribute ("com/coremedia/iso/boxes/Box", DoNotGenerateAcw = true)]
	internal partial class IBoxInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox
	{
		/// <summary>
		/// Static reference to the Box interface class, resolved when the type is first used. Only
		/// Validate reads it, to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/boxes/Box");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class rather than the interface, so
		/// method IDs resolve to the implementing class's methods. It is owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBoxInvoker); }
		}

		/// <summary>
		/// Validate runs as part of the base constructor argument, so a handle of the wrong type is
		/// rejected before the base wraps it. GetObjectClass returns a local reference, valid only
		/// for the current JNI frame, so it is promoted to a global one in class_ref and then
		/// deleted.
		/// </summary>
		public IBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns a managed IBox for a Java handle through the runtime's object lookup; transfer
		/// decides whether the caller's reference is handed over.
		/// </summary>
		public static global::Com.Coremedia.Iso.Boxes.IBox GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (handle, transfer);
		}

		/// <summary>
		/// For an object whose class does not implement Box, the InvalidCastException names that
		/// class and com.coremedia.iso.boxes.Box; a matching handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.Box"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base disposes the object. Zeroing
		/// class_ref makes a second Dispose skip the delete, so the same global reference is never
		/// freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getOffset;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate for getOffset once and caches it in the static
		/// cb_getOffset; the other handler methods in this class do the same for their members.
		/// </summary>
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetOffset);
			return cb_getOffset;
		}

		/// <summary>
		/// Entry point for Java calls on a managed implementation: the this handle is mapped to its
		/// IBox without taking ownership, and its Offset becomes the return value.
		/// </summary>
		static long n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs here are instance fields because class_ref can differ between wrapped
		/// objects, so each wrapper looks up its own IDs once, on first call.
		/// </summary>
		IntPtr id_getOffset;
		public unsafe long Offset {
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()J");
				// Unlike the class binding, there is no virtual or nonvirtual choice here; the
				// call always dispatches virtually to the Java implementation.
				return JNIEnv.CallLongMethod (Handle, id_getOffset);
			}
		}
		static Delegate cb_getParent;

#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the parent's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;

#pragma warning disable 0169
		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_coremedia_iso_boxes_Container_);
			return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		}

		static void n_SetParent_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Container handle is wrapped without ownership and assigned to the
			// managed Parent.
			global::Com.Coremedia.Iso.Boxes.IContainer p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getParent;
#pragma warning disable 0169
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_Container_;
#pragma warning restore 0169
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/Container;");
				// The local reference returned by getParent goes to GetObject with
				// TransferLocalRef, so the wrapper takes it over and no separate delete is needed.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (JNIEnv.CallObjectMethod (Handle, id_getParent), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/Container;)V");
				// The value travels as a JValue built from its Java handle, matching the single
				// Container parameter in the descriptor.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setParent_Lcom_coremedia_iso_boxes_Container_, new JValue (value));
			}
		}
		static Delegate cb_getSize;

#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		public unsafe long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getSize);
			}
		}
		static Delegate cb_getType;

#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string from the managed Type, so Java receives an object
			// reference rather than a .NET string.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public unsafe string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// GetString converts the Java string result, and TransferLocalRef lets it free the
				// local reference it was given.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;

#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning restore 0169

		public void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// Calls getBox with the channel wrapped in a JValue; the void descriptor means nothing
			// is returned to managed code.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (p0));
		}

		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

#pragma warning disable 0169
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Each object argument is wrapped without ownership. The long arrives as a plain value and
		/// is passed through unchanged, in the position of the J in the descriptor.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2, p3);
		}

		IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		/// <summary>
		/// Arguments are packed into JValues in descriptor order: DataSource, ByteBuffer, the long
		/// (J) and BoxParser. Reordering them would no longer match the signature the method ID was
		/// looked up with.
		/// </summary>
		public void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

#pragma warning restore 0169
	}
}
