/*
 * Exposes a Java container class to managed code through JNI, with each wrapper following the same
 * steps. It finds a field or method ID once and caches it, then reads the Java field or calls the
 * Java method on the object's Handle, and finally wraps any returned reference as a managed
 * object. Calls can also come the other way. For each overridable Java method, a static handler
 * getter and a static n_ callback let Java call a managed subclass's override. Calls go out
 * virtually when the runtime type is exactly BasicContainer, and nonvirtually against
 * ThresholdClass otherwise. The only shared state is the class reference plus static caches of IDs
 * and delegates, all filled lazily on first use.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
	/// <summary>
	/// Android wrapper for https://code.google.com/p/mp4parser//com/googlecode/mp4parser/BasicContainer.java
	/// </summary>
	[Register("com/googlecode/mp4parser/BasicContainer", DoNotGenerateAcw = true)]
	public partial class BasicContainer : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IContainer, global::Java.IO.ICloseable, global::Java.Util.IIterator
	{
		/// <summary>
		/// Cached JNI field ID for the Java boxParser field. IntPtr.Zero means it is not yet looked
		/// up, and whichever BoxParser accessor runs first fills it for both.
		/// </summary>
		static IntPtr boxParser_jfieldId;
		/// <summary>
		/// Cached JNI field ID for the Java dataSource field, filled on first use by either
		/// DataSource accessor in the same way.
		/// </summary>
		static IntPtr dataSource_jfieldId;
		/// <summary>
		/// Class reference that JNIEnv.FindClass stores through class_ref on first access and
		/// returns on later accesses.
		/// </summary>
		internal static IntPtr java_class_handle;


		

		/// <summary>
		/// Every field and method lookup in this class goes through here, so the Java class is
		/// found once and the cached handle serves each later GetFieldID and GetMethodID call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/BasicContainer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls below. When a managed subclass is the runtime
		/// type, the Java implementation of this class is called directly instead of being
		/// dispatched back into the subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares this with GetType(). Equality means no managed subclass can have
		/// overridden the method, so an ordinary virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BasicContainer); }
		}

		/// <summary>
		/// Reads and writes the Java field boxParser, whose declared type matches the descriptor
		/// com/coremedia/iso/BoxParser.
		/// </summary>
		[Register ("boxParser")]
		protected Com.Coremedia.Iso.IBoxParser BoxParser {
			get {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, boxParser_jfieldId);
				// TransferLocalRef hands the local reference from GetObjectField to the wrapper,
				// so no separate delete is needed here.
				return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.IBoxParser> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				// The value becomes a new local reference that must be released. The finally block
				// deletes it whether or not SetField throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);

				try {
					JNIEnv.SetField (Handle, boxParser_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java field dataSource using the same lookup, transfer and release
		/// steps as BoxParser.
		/// </summary>
		[Register ("dataSource")]
		protected IDataSource DataSource {
			get {
				if (dataSource_jfieldId == IntPtr.Zero)
					dataSource_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSource", "Lcom/googlecode/mp4parser/DataSource;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, dataSource_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.IDataSource> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dataSource_jfieldId == IntPtr.Zero)
					dataSource_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSource", "Lcom/googlecode/mp4parser/DataSource;");
				// Local reference made for the call and deleted in the finally block below, so
				// none is left behind on success or failure.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);

				try {
					JNIEnv.SetField (Handle, dataSource_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Used when an existing Java object is wrapped. The transfer argument says whether this
		/// wrapper takes over javaReference.
		/// </summary>
		protected BasicContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Cached ID of the no-argument Java constructor. It is used only when the runtime type is
		/// exactly BasicContainer.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public BasicContainer () : base
		(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A nonzero Handle means the Java object already exists, so this constructor must not
			// create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a managed subclass, the Java instance is created from the subclass's own
				// type with the no-argument signature. That instantiates the subclass's Java peer
				// class rather than plain BasicContainer.
				if (GetType () != typeof (BasicContainer)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle binds the handle from StartCreateInstance to this wrapper before
				// FinishCreateInstance runs with the same class and constructor ID.
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the getBoxes callback delegate. The Register attribute on the Boxes getter
		/// names GetGetBoxesHandler, which builds it.
		/// </summary>
		static Delegate cb_getBoxes;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once with JNINativeWrapper.CreateDelegate around n_GetBoxes, then
		/// returns the same instance on every later call.
		/// </summary>
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// Runs when Java calls getBoxes on an object backed by a managed type. native__this is
		/// wrapped with DoNotTransfer because the caller still owns that reference.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a Java list handle that is returned to Java as a
			// local reference.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}
#pragma warning restore 0169

		static Delegate cb_setBoxes_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		/// <summary>
		/// Reverse path for setBoxes. The incoming Java list is wrapped without taking ownership,
		/// then assigned through the virtual Boxes setter so that any override receives it.
		/// </summary>
		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> p0 = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Boxes = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getBoxes and setBoxes, looked up separately and lazily by the two
		/// accessors.
		/// </summary>
		static IntPtr id_getBoxes;
		static IntPtr id_setBoxes_Ljava_util_List_;
		/// <summary>
		/// Gets and replaces the Java object's list of child boxes through its getBoxes and
		/// setBoxes methods, typed on the managed side as IBox.
		/// </summary>
		public virtual IList<Com.Coremedia.Iso.Boxes.IBox> Boxes {
			[Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
				try {
					// This is the dispatch pattern for every wrapper below. On an exact type match
					// the cached ID is called virtually. Otherwise the ID is looked up against
					// ThresholdClass on each call and invoked nonvirtually, so a subclass override
					// that calls base does not loop back into itself.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				// The managed list is converted into a Java list local reference and passed as the
				// only argument. It is deleted in finally whichever branch runs.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBoxes_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoxes", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getContainerSize callback, built by the handler named in the
		/// Register attribute on ContainerSize.
		/// </summary>
		static Delegate cb_getContainerSize;
#pragma warning disable 0169
		static Delegate GetGetContainerSizeHandler ()
		{
			if (cb_getContainerSize == null)
				cb_getContainerSize = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, long>) n_GetContainerSize);
			return cb_getContainerSize;
		}

		/// <summary>
		/// Lets Java read a size from a managed subclass's ContainerSize override. The long passes
		/// back unchanged.
		/// </summary>
		static long n_GetContainerSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainerSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContainerSize;
		/// <summary>
		/// Value returned by the Java getContainerSize. The J descriptor maps it directly to a
		/// 64-bit long with no conversion.
		/// </summary>
		protected virtual long ContainerSize {
			[Register ("getContainerSize", "()J", "GetGetContainerSizeHandler")]
			get {
				if (id_getContainerSize == IntPtr.Zero)
					id_getContainerSize = JNIEnv.GetMethodID (class_ref, "getContainerSize", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContainerSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContainerSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the hasNext callback.
		/// </summary>
		static Delegate cb_hasNext;
#pragma warning disable 0169
		static Delegate GetHasNextHandler ()
		{
			if (cb_hasNext == null)
				cb_hasNext = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_HasNext);
			return cb_hasNext;
		}

		/// <summary>
		/// Java-to-managed path for hasNext. It returns whatever the managed HasNext property
		/// gives.
		/// </summary>
		static bool n_HasNext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNext;
		}
#pragma warning restore 0169

		static IntPtr id_hasNext;
		/// <summary>
		/// Part of the IIterator implementation together with Next and Remove. Each forwards to the
		/// Java method of the same name on this object, and this class keeps no iteration state of
		/// its own.
		/// </summary>
		public virtual bool HasNext {
			[Register ("hasNext", "()Z", "GetHasNextHandler")]
			get {
				if (id_hasNext == IntPtr.Zero)
					id_hasNext = JNIEnv.GetMethodID (class_ref, "hasNext", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_hasNext);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNext", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the addBox callback.
		/// </summary>
		static Delegate cb_addBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
		static Delegate GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler ()
		{
			if (cb_addBox_Lcom_coremedia_iso_boxes_Box_ == null)
				cb_addBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_AddBox_Lcom_coremedia_iso_boxes_Box_);
			return cb_addBox_Lcom_coremedia_iso_boxes_Box_;
		}

		/// <summary>
		/// The box argument is wrapped with DoNotTransfer, since the Java caller keeps its
		/// reference, and is then passed to the virtual AddBox.
		/// </summary>
		static void n_AddBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IBox p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddBox (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addBox_Lcom_coremedia_iso_boxes_Box_;
		/// <summary>
		/// p0 goes straight into a JValue built over the wrapper. Unlike the BoxParser setter and
		/// WriteContainer, no local reference is created here or deleted afterwards.
		/// </summary>
		[Register ("addBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler")]
		public virtual unsafe void AddBox (global::Com.Coremedia.Iso.Boxes.IBox p0)
		{
			if (id_addBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
				id_addBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addBox_Lcom_coremedia_iso_boxes_Box_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the close callback.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		/// <summary>
		/// Forwards to the Java close method, which is how ICloseable is met. This call does not
		/// dispose the managed wrapper.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getBoxes overload that takes a Class.
		/// </summary>
		static Delegate cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		/// <summary>
		/// The result goes through the non-generic JavaList conversion because the managed overload
		/// returns System.Collections.IList.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getBoxes_Ljava_lang_Class_;
		/// <summary>
		/// In Java the result element type is a parameter T bounded by Box, as JavaTypeParameters
		/// records. Here the list is untyped, so callers cast its elements themselves.
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			try {
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getBoxes overload that takes a Class and a boolean.
		/// </summary>
		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// Wraps the Class argument without ownership and passes the boolean through unchanged.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getBoxes_Ljava_lang_Class_Z;
		/// <summary>
		/// Same as the one-argument overload, with the boolean forwarded as the second JValue. JNI
		/// matches arguments to the descriptor by position, so the order must stay (Class, Z).
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			try {
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_Z, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getByteBuffer callback.
		/// </summary>
		static Delegate cb_getByteBuffer_JJ;
#pragma warning disable 0169
		static Delegate GetGetByteBuffer_JJHandler ()
		{
			if (cb_getByteBuffer_JJ == null)
				cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, long, long, IntPtr>) n_GetByteBuffer_JJ);
			return cb_getByteBuffer_JJ;
		}

		/// <summary>
		/// The ByteBuffer returned by the managed override is handed to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (p0, p1));
		}
#pragma warning restore 0169

		static IntPtr id_getByteBuffer_JJ;
		/// <summary>
		/// The two 64-bit longs go in as JValues matching JJ. The returned ByteBuffer is wrapped
		/// with TransferLocalRef, so the wrapper owns that reference.
		/// </summary>
		[Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "GetGetByteBuffer_JJHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1)
		{
			if (id_getByteBuffer_JJ == IntPtr.Zero)
				id_getByteBuffer_JJ = JNIEnv.GetMethodID (class_ref, "getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getByteBuffer_JJ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the initContainer callback. Its delegate type lists the three
		/// arguments in descriptor order.
		/// </summary>
		static Delegate cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		static Delegate GetInitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ == null)
				cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr, long, IntPtr>) n_InitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_);
			return cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// The two object references are wrapped without ownership, and they and the long go on to
		/// the virtual InitContainer in their original order.
		/// </summary>
		static void n_InitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser p2 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.InitContainer (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_;
		/// <summary>
		/// Forwards the data source, the long and the box parser in descriptor order (DataSource,
		/// J, BoxParser). Reordering the JValues would pair the values with the wrong parameters.
		/// </summary>
		[Register ("initContainer", "(Lcom/googlecode/mp4parser/DataSource;JLcom/coremedia/iso/BoxParser;)V", "GetInitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_Handler")]
		public virtual unsafe void InitContainer (global::Com.Googlecode.Mp4parser.IDataSource p0, long p1, global::Com.Coremedia.Iso.IBoxParser p2)
		{
			if (id_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "initContainer", "(Lcom/googlecode/mp4parser/DataSource;JLcom/coremedia/iso/BoxParser;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initContainer", "(Lcom/googlecode/mp4parser/DataSource;JLcom/coremedia/iso/BoxParser;)V"), new JValue (p0), new JValue (p1), new JValue (p2));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the next callback.
		/// </summary>
		static Delegate cb_next;
#pragma warning disable 0169
		static Delegate GetNextHandler ()
		{
			if (cb_next == null)
				cb_next = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_Next);
			return cb_next;
		}

		/// <summary>
		/// Whatever the managed Next returns is handed back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Next (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Next ());
		}
#pragma warning restore 0169

		static IntPtr id_next;
		/// <summary>
		/// The Java descriptor returns Box, but this wrapper returns Java.Lang.Object to match
		/// IIterator.Next. Callers needing an IBox must convert the result themselves.
		/// </summary>
		[Register ("next", "()Lcom/coremedia/iso/boxes/Box;", "GetNextHandler")]
		public virtual unsafe global::Java.Lang.Object Next ()
		{
			if (id_next == IntPtr.Zero)
				id_next = JNIEnv.GetMethodID (class_ref, "next", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_next), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "next", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the remove callback.
		/// </summary>
		static Delegate cb_remove;
#pragma warning disable 0169
		static Delegate GetRemoveHandler ()
		{
			if (cb_remove == null)
				cb_remove = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr>) n_Remove);
			return cb_remove;
		}

		static void n_Remove (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Remove ();
		}
#pragma warning restore 0169

		static IntPtr id_remove;
		/// <summary>
		/// Forwards to the Java remove on the same object. Which element it affects is decided by
		/// the Java side's iteration state.
		/// </summary>
		[Register ("remove", "()V", "GetRemoveHandler")]
		public virtual unsafe void Remove ()
		{
			if (id_remove == IntPtr.Zero)
				id_remove = JNIEnv.GetMethodID (class_ref, "remove", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_remove);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "remove", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the writeContainer callback.
		/// </summary>
		static Delegate cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_WriteContainer_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// The channel is wrapped with DoNotTransfer because the Java caller still owns it.
		/// </summary>
		static void n_WriteContainer_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteContainer (p0);
		}
#pragma warning restore 0169

		static IntPtr id_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Writes through the Java writeContainer. The channel first becomes a local JNI reference,
		/// which finally deletes after the call even if the Java method throws.
		/// </summary>
		[Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_writeContainer_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeContainer_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
