/*
 * Lets managed code call a Java com/coremedia/iso/boxes/FullBox object through JNI as an IFullBox,
 * and lets Java call back into a managed IFullBox through static n_ callbacks. It follows the same
 * pattern as the Container invoker: a validated handle, a global reference to the object's runtime
 * class created in the constructor and released in Dispose, and per-instance method IDs fetched
 * lazily against that class. Flags and Version are read-write int properties, Offset, Size and
 * Type are read-only, and Parent is read-write. GetBox and Parse are void calls that pass their
 * arguments through unchanged. Each callback converts its JNI handles to managed peers without
 * taking ownership and returns primitives directly or new local references for objects.
 */
using System;

using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/FullBox", DoNotGenerateAcw=true)]
	internal partial class IFullBoxInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IFullBox {

		/// <summary>
		/// Used only for the instance-of check in Validate; per-instance calls use class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/boxes/FullBox");
		/// <summary>
		/// Owned global reference to the wrapped object's runtime class; zero once disposed.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass to describe this invoker type and its cached runtime class to
		/// the base object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IFullBoxInvoker); }
		}

		public static IFullBox GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (handle, transfer);
		}

		/// <summary>
		/// Called from the base constructor initializer, so a non-FullBox handle throws
		/// InvalidCastException, naming the actual Java class, before any state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.FullBox"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference at most once; repeated Dispose calls see zero and
			// skip it.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass is promoted to a global reference, because
		/// local references die with the JNI frame, then freed immediately.
		/// </summary>
		public IFullBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// One delegate per Java-callable member, shared by all instances and created lazily by the
		/// matching Get...Handler method.
		/// </summary>
		static Delegate cb_getFlags;
		static Delegate cb_setFlags_I;
		static Delegate cb_getVersion;
		static Delegate cb_setVersion_I;
		static Delegate cb_getOffset;
		static Delegate cb_getParent;
		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		static Delegate cb_getSize;
		static Delegate cb_getType;
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags == null)
				cb_getFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlags);
			return cb_getFlags;
		}

		/// <summary>
		/// Returns the managed Flags value as a JNI int without creating a reference, since ints
		/// cross JNI as plain values.
		/// </summary>
		static int n_GetFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Flags;
		}

		static Delegate GetSetFlags_IHandler ()
		{
			if (cb_setFlags_I == null)
				cb_setFlags_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlags_I);
			return cb_setFlags_I;
		}

		/// <summary>
		/// Stores the Java-supplied int straight into the managed object's Flags.
		/// </summary>
		static void n_SetFlags_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flags = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getFlags; zero means it has not yet been resolved against
		/// class_ref.
		/// </summary>
		IntPtr id_getFlags;
		public int Flags {
			get {
				if (id_getFlags == IntPtr.Zero)
					id_getFlags = JNIEnv.GetMethodID (class_ref, "getFlags", "()I");
			// Calls getFlags with signature ()I, so the Java int comes back as a C# int with no
			// conversion or reference handling.
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getFlags);
			}
			set {
				if (id_setFlags_I == IntPtr.Zero)
					id_setFlags_I = JNIEnv.GetMethodID (class_ref, "setFlags", "(I)V");
				// The value is wrapped in a JValue matching the (I)V signature; the setter has its
				// own cached ID, so a get does not resolve the set method.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setFlags_I, new JValue (value));
			}
		}

		IntPtr id_setFlags_I;

#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Same value-only path as Flags, reading the managed Version property.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Version;
		}

		static Delegate GetSetVersion_IHandler ()
		{
			if (cb_setVersion_I == null)
				cb_setVersion_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVersion_I);
			return cb_setVersion_I;
		}

		static void n_SetVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Version = p0;
		}
#pragma warning restore 0169

		IntPtr id_getVersion;
		public int Version {
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getVersion);
			}
			set {
				if (id_setVersion_I == IntPtr.Zero)
					id_setVersion_I = JNIEnv.GetMethodID (class_ref, "setVersion", "(I)V");
				// setVersion takes an int and returns nothing, matching (I)V.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setVersion_I, new JValue (value));
			}
		}

		IntPtr id_setVersion_I;

#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetOffset);
			return cb_getOffset;
		}

		/// <summary>
		/// Offset has a getter only, so only a get callback exists; the long crosses JNI unchanged.
		/// </summary>
		static long n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		IntPtr id_getOffset;
		public long Offset {
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()J");
			// Calls getOffset with the J return type, read as a 64-bit C# long.
			return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getOffset);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		/// <summary>
		/// Converts the managed parent Container into a new local JNI reference that Java receives
		/// as the return value.
		/// </summary>
		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Parent);
		}

		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_coremedia_iso_boxes_Container_);
			return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		}

		static void n_SetParent_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Container handle without taking ownership, then assigns it as the
			// managed Parent.
			global::Com.Coremedia.Iso.Boxes.IContainer p0 = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Parent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getParent;
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_Container_;
		public global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/Container;");
			// The returned local reference is transferred to the managed IContainer peer, which
			// may be a Java-backed invoker or an existing managed object.
			return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParent), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/Container;)V");
				// The managed IContainer is passed as a JNI object argument to setParent.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setParent_Lcom_coremedia_iso_boxes_Container_, new JValue (value));
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Size is read-only; its long value is returned directly to Java.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		public long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
			// getSize returns a Java long (J), read into a C# long.
			return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getSize);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed Type string into a new local Java string reference for
			// the caller.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
			// GetString copies the Java string's characters into a managed string and, because of
			// TransferLocalRef, also releases the local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getType), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Method IDs for the two void methods, resolved lazily like the property IDs.
		/// </summary>
		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		public void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// getBox receives the channel as its only object argument and returns nothing,
			// matching the V in its signature.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (p0));
		}

		public void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// Arguments follow the signature order: a DataSource, a ByteBuffer, a long passed as
			// J, and a BoxParser. Reordering the JValues would mismatch the signature.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Looks up the channel handle without taking ownership and passes it to the managed
		/// GetBox.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetBox (p0);
		}

		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// p2 arrives as a plain long and needs no lookup; the three object handles are each turned
		/// into managed peers without taking ownership before calling Parse.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.IFullBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IFullBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? p1 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IBoxParser p3 = global::Java.Lang.Object.GetObject<IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (p0, p1, p2, p3);
		}
#pragma warning restore 0169
	}
}
