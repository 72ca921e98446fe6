/*
 * Bridges the Java SampleEntry interface and the Java MpegSampleEntry class into .NET over JNI, in
 * both directions. ISampleEntryInvoker wraps a Java object that implements SampleEntry. Each of
 * its managed members looks up a Java method ID on the object's global class reference the first
 * time it is used, packs the arguments into JValue slots, calls into Java and converts any
 * returned handle into a managed value. Its static n_* methods run the other way: they take calls
 * from Java, find the managed peer of the Java receiver and forward to the managed member, while
 * the Get…Handler methods create and cache the delegates for them. MpegSampleEntry binds the Java
 * class itself, creates a Java peer in its constructor, and overrides GetBox and Parse so that
 * managed subclasses reach the Java base implementation without re-entering their own overrides.
 * The invoker's global class reference is created in its constructor, must outlive every call, and
 * is released only in Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']"
	[Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", DoNotGenerateAcw=true)]
	internal class ISampleEntryInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry {

		/// <summary>
		/// Global reference to the Java class of this particular wrapped object, not of the
		/// SampleEntry interface. The instance method IDs below are resolved against it, so it must
		/// stay valid until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base constructor argument, so a handle whose object does not
		/// implement SampleEntry throws InvalidCastException before the base class adopts the
		/// handle under the given ownership.
		/// </summary>
		public ISampleEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is taken from the actual object, so a Java implementer of SampleEntry with
			// its own concrete class gets its method IDs looked up on that class.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass yields a local reference that dies when the current JNI frame
			// returns. Promoting it to a global reference lets later calls from other frames or
			// threads keep using it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Once the global copy exists, the local reference is freed, so creating many invokers
			// does not fill the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the object's own Java class as the threshold the base class works with. For an
		/// interface invoker this is the concrete class found in the constructor, not a fixed
		/// binding class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISampleEntryInvoker); }
		}

		/// <summary>
		/// Returns the managed peer already registered for the handle, or a new wrapper if none
		/// exists. With TransferLocalRef the wrapper takes over the passed local reference; with
		/// DoNotTransfer the caller keeps it.
		/// </summary>
		public static global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (handle, transfer);
		}

		/// <summary>
		/// Tests against the static java_class_ref, which the type initializer fills before any
		/// static member runs. The check therefore works even before the first instance exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.sampleentry.SampleEntry"));
			// The handle comes back unchanged; Validate only gates it.
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted and zeroed before base.Dispose releases the object
		/// handle. Zeroing makes a repeated Dispose skip the delete instead of freeing the same
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Method IDs are cached per instance because each invoker may wrap a different concrete
		/// Java class, and an ID belongs to the class it was looked up on. IntPtr.Zero means the ID
		/// has not been looked up yet.
		/// </summary>
		IntPtr id_getDataReferenceIndex;
		IntPtr id_setDataReferenceIndex_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getDataReferenceIndex' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='setDataReferenceIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe int DataReferenceIndex {
			get {
				// The first get resolves the ID with descriptor "()I", meaning no parameters and
				// an int result. Later gets reuse the cached ID without another lookup.
				if (id_getDataReferenceIndex == IntPtr.Zero)
					id_getDataReferenceIndex = JNIEnv.GetMethodID (class_ref, "getDataReferenceIndex", "()I");
				// CallIntMethod makes a virtual call, so the Java object's own
				// getDataReferenceIndex runs and its int comes back as is.
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getDataReferenceIndex);
				return __ret;
			}
			set {
				if (id_setDataReferenceIndex_I == IntPtr.Zero)
					id_setDataReferenceIndex_I = JNIEnv.GetMethodID (class_ref, "setDataReferenceIndex", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDataReferenceIndex_I, __args);
			}
		}

		/// <summary>
		/// Static so that the delegate Java calls through is created once and stays referenced, and
		/// is not collected while native code may still call it.
		/// </summary>
		static Delegate cb_getDataReferenceIndex;
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps n_GetDataReferenceIndex so that a managed
		/// exception raised inside it goes through the runtime's exception marshalling instead of
		/// escaping through native frames.
		/// </summary>
		static Delegate GetGetDataReferenceIndexHandler ()
		{
			if (cb_getDataReferenceIndex == null)
				cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataReferenceIndex);
			return cb_getDataReferenceIndex;
		}

		/// <summary>
		/// Entry point from Java. jnienv is the calling thread's JNI environment and native__this
		/// is the Java receiver, whose reference stays owned by the JNI caller (DoNotTransfer).
		/// </summary>
		static int n_GetDataReferenceIndex (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed object registered for the Java receiver, so the call lands on
			// the managed implementation of ISampleEntry.
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataReferenceIndex;
		}

		static Delegate cb_setDataReferenceIndex_I;
		static Delegate GetSetDataReferenceIndex_IHandler ()
		{
			if (cb_setDataReferenceIndex_I == null)
				cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataReferenceIndex_I);
			return cb_setDataReferenceIndex_I;
		}

		/// <summary>
		/// The new index arrives from Java as a plain int p0, which needs no conversion before it
		/// is assigned through the managed setter.
		/// </summary>
		static void n_SetDataReferenceIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataReferenceIndex = p0;
		}

		IntPtr id_getOffset;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getOffset' and count(parameter)=0]"
		public unsafe long Offset {
			// Read-only: only a getter is bound. Descriptor "()J" names a method with no
			// parameters that returns a Java long, which maps directly to the C# long returned by
			// CallLongMethod.
			get {

				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()J");
				long __ret = JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getOffset);
				return __ret;
			}
		}

		static Delegate cb_getOffset;
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetOffset);
			return cb_getOffset;
		}

		/// <summary>
		/// The Java long passes straight through as a C# long; no handle conversion is involved.
		/// </summary>
		static long n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}

		IntPtr id_getParent;
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_Container_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getParent' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='setParent' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Container']]"
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			// getParent's descriptor ends in an object type, so the result arrives as a local JNI
			// handle rather than a primitive.
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/Container;");
				IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParent);
				// TransferLocalRef hands the local reference to GetObject, which releases it once
				// it has found or created the managed IContainer peer.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/Container;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue takes the handle of the managed IContainer directly. Unlike the Boxes
				// setter, no local reference is created, so none has to be deleted afterwards.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setParent_Lcom_coremedia_iso_boxes_Container_, __args);
			}
		}

		/// <summary>
		/// The delegate returns an IntPtr because Java expects a raw object reference, not a
		/// managed object.
		/// </summary>
		static Delegate cb_getParent;
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed parent into a local reference, which the Java
			// caller receives as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}

		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_coremedia_iso_boxes_Container_);
			return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		}

		static void n_SetParent_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The container argument is wrapped with DoNotTransfer because its reference belongs
			// to the Java caller's frame and is freed when the native call returns.
			global::Com.Coremedia.Iso.Boxes.IContainer p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parent = p0;
		}

		IntPtr id_getSize;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getSize' and count(parameter)=0]"
		public unsafe long Size {
			// Same pattern as Offset: descriptor "()J", no arguments and a Java long result.
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				long __ret = JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getSize);
				return __ret;
			}
		}

		static Delegate cb_getSize;
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}

		IntPtr id_getType;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getType' and count(parameter)=0]"
		public unsafe string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getType);
				// getType returns a java.lang.String reference. GetString copies its characters
				// into a .NET string and, under TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getType;
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a Java string from the managed value and returns it as a local
			// reference, which becomes the result of the Java call.
			return JNIEnv.NewString (__this.Type);
		}

		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			// Descriptor "(Ljava/nio/channels/WritableByteChannel;)V" means one object parameter
			// and a void return, so the channel is passed as its Java handle in a single slot.
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}

		/// <summary>
		/// Cached ID for parse, which has four parameters in this order: DataSource, ByteBuffer,
		/// long (J) and BoxParser, with a void return. The JValue slots below must follow the same
		/// order.
		/// </summary>
		IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		public unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// p2 goes into slot 2 as a primitive long, matching the J in the descriptor. Placing
			// it in any other slot would misalign every argument Java reads.
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// The Action's parameter list mirrors n_Parse: environment, receiver, two handles, a long
		/// and a final handle, in descriptor order.
		/// </summary>
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// From Java, the object arguments arrive as handles and the long p2 as a plain value. Only
		/// the three handles are turned into managed objects before Parse is called.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2, p3);
		}

		IntPtr id_getBoxes;
		IntPtr id_setBoxes_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='setBoxes' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.coremedia.iso.boxes.Box&gt;']]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			// The getter and setter use separate cached IDs because they are distinct Java methods
			// with different descriptors.
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
				IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes);
				// JavaList<IBox>.FromJniHandle presents the returned java.util.List as a managed
				// IList<IBox> and, under TransferLocalRef, takes over the local reference.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				// ToLocalJniHandle turns the managed list into a local reference to a Java List.
				// This setter owns that reference.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBoxes_Ljava_util_List_, __args);
				// The reference is deleted only after CallVoidMethod returns, because Java must
				// still see the list during the call. Without the delete, every set would leave a
				// local reference behind.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getBoxes;
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a Java List reference, which is returned to the Java
			// caller as a local reference.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}

		static Delegate cb_setBoxes_Ljava_util_List_;
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming list handle stays owned by the Java caller (DoNotTransfer); the managed
			// list only wraps it for the duration of the setter call.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> p0 = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Boxes = p0;
		}

		IntPtr id_getBoxes_Ljava_lang_Class_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;com.coremedia.iso.boxes.Box&gt;']]"
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			// Overload with a Class argument, descriptor "(Ljava/lang/Class;)Ljava/util/List;".
			// Its signature differs from the parameterless getBoxes, so it needs its own cached
			// ID.
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes_Ljava_lang_Class_, __args);
			// The untyped JavaList.FromJniHandle gives a non-generic IList, unlike the IList<IBox>
			// of the Boxes property, so the items carry no compile-time element type.
			return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_;
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result list is converted into a local Java List reference for the Java
			// caller.
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0));
			return __ret;
		}

		IntPtr id_getBoxes_Ljava_lang_Class_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;com.coremedia.iso.boxes.Box&gt;'] and parameter[2][@type='boolean']]"
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// The Z in descriptor "(Ljava/lang/Class;Z)Ljava/util/List;" is a Java boolean. new
			// JValue(p1) stores the C# bool in that slot after the Class handle in slot 0.
			__args [1] = new JValue (p1);
			IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes_Ljava_lang_Class_Z, __args);
			return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// The bool parameter arrives already converted from the Java boolean, so only the Class
		/// handle needs wrapping.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0, p1));
			return __ret;
		}

		IntPtr id_getByteBuffer_JJ;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getByteBuffer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		public unsafe global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1)
		{
			// Descriptor "(JJ)Ljava/nio/ByteBuffer;" takes two longs, p0 then p1 in slots 0 and 1,
			// and returns a ByteBuffer reference.
			if (id_getByteBuffer_JJ == IntPtr.Zero)
				id_getByteBuffer_JJ = JNIEnv.GetMethodID (class_ref, "getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			IntPtr __ret = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getByteBuffer_JJ, __args);
			// The returned ByteBuffer handle is wrapped as a managed peer, and its local reference
			// is handed over to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__ret, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getByteBuffer_JJ;
		static Delegate GetGetByteBuffer_JJHandler ()
		{
			if (cb_getByteBuffer_JJ == null)
				cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr>) n_GetByteBuffer_JJ);
			return cb_getByteBuffer_JJ;
		}

		static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed ByteBuffer into a new local reference that Java receives as the
			// result.
			return JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (p0, p1));
		}

		IntPtr id_writeContainer_Ljava_nio_channels_WritableByteChannel_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='writeContainer' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		public unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_writeContainer_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual call, so the Java object's own writeContainer runs with the channel handle
			// as its only argument.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeContainer_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		static Delegate cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		static Delegate GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteContainer_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_WriteContainer_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteContainer (p0);
		}

		/// <summary>
		/// Looked up by the interface's JNI name when the type initializes. Validate tests every
		/// incoming handle against this class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/SampleEntry");
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='MpegSampleEntry']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/MpegSampleEntry", DoNotGenerateAcw=true)]
	public class MpegSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {

		/// <summary>
		/// Cache for the class handle; `new` hides the inherited member of the same name so this
		/// type keeps its own class. FindClass with this ref field looks the class up once and
		/// stores the handle for reuse.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Each access goes through FindClass, but after the first lookup it returns the handle
		/// cached in java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/MpegSampleEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// The threshold is the bound Java class MpegSampleEntry. GetBox and Parse compare
		/// GetType() with ThresholdType to choose virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MpegSampleEntry); }
		}

		/// <summary>
		/// Used when a managed peer is created for an existing Java object. It only adopts the
		/// reference under the given ownership and creates no new Java instance.
		/// </summary>
		protected MpegSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='MpegSampleEntry']/constructor[@name='MpegSampleEntry' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MpegSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this managed peer is being
			// attached to it, so no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java-side class so that Java
				// virtual calls can reach its overrides. StartCreateInstance(GetType(), "()V")
				// resolves that class from the managed type.
				if (GetType () != typeof (MpegSampleEntry)) {
					// Creation is split in two. Start allocates the object and the handle is set
					// on this peer, then Finish runs the Java constructor, so calls back into
					// managed code during construction find this peer already attached.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					return;
				}

				// For the exact type, the no-argument constructor "<init>" with descriptor "()V"
				// is looked up once and cached in the static id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs MpegSampleEntry's Java constructor on the object just allocated, using the
				// cached ID.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static because it belongs to the single fixed class MpegSampleEntry; it stays zero until
		/// the first direct construction.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='MpegSampleEntry']/constructor[@name='MpegSampleEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static IntPtr id_ctor_Ljava_lang_String_;

		/// <summary>
		/// Static method ID, looked up on class_ref, so one ID serves every instance of this type
		/// and its subclasses.
		/// </summary>
		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='MpegSampleEntry']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public unsafe override void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";

			// The first call resolves getBox on MpegSampleEntry's class; later calls reuse the
			// cached ID.
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// For an object that is exactly MpegSampleEntry, a virtual call is enough. For a
			// managed subclass, a virtual call would go through the subclass's Java class back
			// into its managed override, so base.GetBox inside that override would recurse.
			// CallNonvirtualVoidMethod on ThresholdClass runs MpegSampleEntry's Java
			// implementation instead.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
			} else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		/// <summary>
		/// The Register attribute on GetBox names
		/// GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler, so the runtime calls it to get
		/// the delegate it registers for Java's getBox.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// __this may be a managed subclass of MpegSampleEntry, so the virtual GetBox call reaches
		/// the most derived override.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.MpegSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.MpegSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}

		/// <summary>
		/// Shared by all instances, like the getBox ID, and resolved against MpegSampleEntry's
		/// class.
		/// </summary>
		static IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='MpegSampleEntry']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public unsafe override void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";

			// Looked up once with the four-parameter descriptor, whose long J sits third.
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");

			// Slot order must match the descriptor: DataSource, ByteBuffer, long, BoxParser.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);

			// Same dispatch rule as GetBox: a virtual call for the exact type, and a non-virtual
			// call on ThresholdClass for subclasses so that base.Parse does not loop back into a
			// managed override.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
			} else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// Named in Parse's Register attribute; the runtime calls it to get the delegate it binds
		/// to Java's parse.
		/// </summary>
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Java calls this for parse on an MpegSampleEntry peer. The long p2 is passed through
		/// unchanged, while the three handles are wrapped with DoNotTransfer because the Java
		/// caller still owns them.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.MpegSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.MpegSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Parse, which runs a managed subclass override when one exists and
			// otherwise the dispatch logic above.
			__this.Parse (p0, p1, p2, p3);
		}

	}
}
