/*
 * Wraps a Java sample-entry object so managed code can read and write its three string properties
 * and run its box writing and parsing through JNI. Managed calls go out through the public
 * members, which look up Java method IDs, cache them and invoke them on Handle. Java calls into a
 * managed subclass come back through the Get...Handler methods, which build and cache delegates to
 * the static n_ methods; those find the managed instance and call the same public members. Every
 * cache is a static field shared by all instances and filled on first use, and comparing GetType()
 * with ThresholdType decides whether a call is virtual or non-virtual.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso;
using Com.Coremedia.Iso.Boxes.Sampleentry;
using Com.Googlecode.Mp4parser;
using Java.Nio;
using Java.Nio.Channels;

namespace Com.Mp4parser.Iso14496.Part30
{
	[Register("com/mp4parser/iso14496/part30/XMLSubtitleSampleEntry", DoNotGenerateAcw = true)]
	public partial class XMLSubtitleSampleEntry : AbstractSampleEntry
	{
		/// <summary>
		/// Cached JNI reference to the Java class, filled by JNIEnv.FindClass in class_ref on first
		/// access and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the exact-type path of
		/// the public constructor.
		/// </summary>
		private static IntPtr id_ctor;

		/// <summary>
		/// Each cb_ field holds the delegate handed to the runtime for Java-to-managed calls, and
		/// each id_ field holds a Java method ID for managed-to-Java calls. IntPtr.Zero or null
		/// means the value has not been resolved yet.
		/// </summary>
		private static Delegate cb_getAuxiliaryMimeTypes;
		private static Delegate cb_setAuxiliaryMimeTypes_Ljava_lang_String_;
		private static IntPtr id_getAuxiliaryMimeTypes;
		private static IntPtr id_setAuxiliaryMimeTypes_Ljava_lang_String_;

		private static Delegate cb_getNamespace;
		private static Delegate cb_setNamespace_Ljava_lang_String_;
		private static IntPtr id_getNamespace;
		private static IntPtr id_setNamespace_Ljava_lang_String_;

		private static Delegate cb_getSchemaLocation;
		private static Delegate cb_setSchemaLocation_Ljava_lang_String_;
		private static IntPtr id_getSchemaLocation;
		private static IntPtr id_setSchemaLocation_Ljava_lang_String_;

		private static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		private static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;

		private static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		private static IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

		/// <summary>
		/// Typed delegates to the n_ methods. Holding them in static fields keeps them reachable
		/// after the wrapped delegates in the cb_ fields are built from them.
		/// </summary>
		private static Func<IntPtr, IntPtr, IntPtr> getAuxiliaryMimeTypesCallback;
		private static Action<IntPtr, IntPtr, IntPtr> setAuxiliaryMimeTypesCallback;
		private static Func<IntPtr, IntPtr, IntPtr> getNamespaceCallback;
		private static Action<IntPtr, IntPtr, IntPtr> setNamespaceCallback;
		private static Func<IntPtr, IntPtr, IntPtr> getSchemaLocationCallback;
		private static Action<IntPtr, IntPtr, IntPtr> setSchemaLocationCallback;
		private static Action<IntPtr, IntPtr, IntPtr> getBoxCallback;
		private static Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr> parseCallback;

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base class
		/// whether this wrapper takes over the given JNI reference.
		/// </summary>
		protected XMLSubtitleSampleEntry(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object. The base call passes IntPtr.Zero, so no Java instance exists
		/// until this body makes one.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public XMLSubtitleSampleEntry()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java instance may already be bound to this wrapper, for example when Java created
			// the object and the runtime is building its managed peer; creating a second one would
			// detach the first.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be an instance of that subclass's own
			// Java type, so it is created from GetType() rather than from this class's ID.
			if (GetType() != typeof(XMLSubtitleSampleEntry))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
				return;
			}

			// Exact-type path: the constructor ID is fetched once and reused. The handle starts as
			// a local reference, and TransferLocalRef lets SetHandle take ownership of it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
		}

		/// <summary>
		/// Every lookup and method-ID query in this class goes through this reference; the ref
		/// argument makes FindClass cache the result in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/mp4parser/iso14496/part30/XMLSubtitleSampleEntry", ref java_class_handle); }
		}

		/// <summary>
		/// Used as the declaring class for non-virtual calls when the runtime type is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member to tell the exact binding type from a managed
		/// subclass.
		/// </summary>
		protected override Type ThresholdType
		{
			get { return typeof(XMLSubtitleSampleEntry); }
		}

		/// <summary>
		/// Builds the Java-to-managed delegate for getAuxiliaryMimeTypes at most once. The Register
		/// attribute on the getter names this method as its handler.
		/// </summary>
		private static Delegate GetGetAuxiliaryMimeTypesHandler()
		{
			if (cb_getAuxiliaryMimeTypes == null)
			{
				if (getAuxiliaryMimeTypesCallback == null)
					getAuxiliaryMimeTypesCallback = new Func<IntPtr, IntPtr, IntPtr>(n_GetAuxiliaryMimeTypes);
				cb_getAuxiliaryMimeTypes = JNINativeWrapper.CreateDelegate(getAuxiliaryMimeTypesCallback);
			}
			return cb_getAuxiliaryMimeTypes;
		}

		/// <summary>
		/// Runs when Java calls getAuxiliaryMimeTypes on an object with a managed peer. It finds
		/// the existing peer without taking ownership of the reference and returns the property
		/// value as a new Java string reference.
		/// </summary>
		private static IntPtr n_GetAuxiliaryMimeTypes(IntPtr jnienv, IntPtr native__this)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.AuxiliaryMimeTypes);
		}

		private static Delegate GetSetAuxiliaryMimeTypes_Ljava_lang_String_Handler()
		{
			if (cb_setAuxiliaryMimeTypes_Ljava_lang_String_ == null)
			{
				if (setAuxiliaryMimeTypesCallback == null)
					setAuxiliaryMimeTypesCallback = new Action<IntPtr, IntPtr, IntPtr>(n_SetAuxiliaryMimeTypes_Ljava_lang_String_);
				cb_setAuxiliaryMimeTypes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(setAuxiliaryMimeTypesCallback);
			}
			return cb_setAuxiliaryMimeTypes_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is read without taking ownership because Java still owns that
		/// reference; the value then goes through the managed setter, so any override runs.
		/// </summary>
		private static void n_SetAuxiliaryMimeTypes_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AuxiliaryMimeTypes = p0;
		}

		/// <summary>
		/// Reads and writes the Java object's auxiliary MIME types string; the setter on Namespace
		/// and SchemaLocation follows the same pattern.
		/// </summary>
		public virtual string AuxiliaryMimeTypes
		{
			[Register("getAuxiliaryMimeTypes", "()Ljava/lang/String;", "GetGetAuxiliaryMimeTypesHandler")]
			get
			{
				// The virtual method ID is resolved once from class_ref and shared by all
				// instances.
				if (id_getAuxiliaryMimeTypes == IntPtr.Zero)
					id_getAuxiliaryMimeTypes = JNIEnv.GetMethodID(class_ref, "getAuxiliaryMimeTypes", "()Ljava/lang/String;");
				// On the exact type a normal virtual call is enough. TransferLocalRef makes
				// GetString release the returned local reference after copying the text.
				if (GetType() == ThresholdType)
					return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAuxiliaryMimeTypes), JniHandleOwnership.TransferLocalRef);
				// For a subclass such as MySub that overrides this getter and calls
				// base.AuxiliaryMimeTypes, GetType() is MySub, so the call is made non-virtually
				// on ThresholdClass. A virtual call would let Java send it back through
				// n_GetAuxiliaryMimeTypes into MySub's override again and again. This ID is looked
				// up on every call and is not cached.
				return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAuxiliaryMimeTypes", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register("setAuxiliaryMimeTypes", "(Ljava/lang/String;)V", "GetSetAuxiliaryMimeTypes_Ljava_lang_String_Handler")]
			set
			{
				if (id_setAuxiliaryMimeTypes_Ljava_lang_String_ == IntPtr.Zero)
					id_setAuxiliaryMimeTypes_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAuxiliaryMimeTypes", "(Ljava/lang/String;)V");
				// The Java string is created before the call and must outlive it, so it is
				// released only in the finally block below.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JValue[] args = new JValue[] { new JValue(native_value) };
					if (GetType() == ThresholdType)
						JNIEnv.CallVoidMethod(Handle, id_setAuxiliaryMimeTypes_Ljava_lang_String_, args);
					else
						JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAuxiliaryMimeTypes", "(Ljava/lang/String;)V"), args);
				}
				finally
				{
					// Deletes the local reference even if the Java call throws, so repeated sets
					// do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// Same lazy delegate setup as the auxiliary MIME types handler, for the Java getNamespace
		/// method.
		/// </summary>
		private static Delegate GetGetNamespaceHandler()
		{
			if (cb_getNamespace == null)
			{
				if (getNamespaceCallback == null)
					getNamespaceCallback = new Func<IntPtr, IntPtr, IntPtr>(n_GetNamespace);
				cb_getNamespace = JNINativeWrapper.CreateDelegate(getNamespaceCallback);
			}
			return cb_getNamespace;
		}

		private static IntPtr n_GetNamespace(IntPtr jnienv, IntPtr native__this)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.Namespace);
		}

		private static Delegate GetSetNamespace_Ljava_lang_String_Handler()
		{
			if (cb_setNamespace_Ljava_lang_String_ == null)
			{
				if (setNamespaceCallback == null)
					setNamespaceCallback = new Action<IntPtr, IntPtr, IntPtr>(n_SetNamespace_Ljava_lang_String_);
				cb_setNamespace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(setNamespaceCallback);
			}
			return cb_setNamespace_Ljava_lang_String_;
		}

		private static void n_SetNamespace_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Namespace = p0;
		}

		/// <summary>
		/// Namespace string of the Java object, with the same virtual versus non-virtual dispatch
		/// and local-reference handling as AuxiliaryMimeTypes.
		/// </summary>
		public virtual string Namespace
		{
			[Register("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler")]
			get
			{
				if (id_getNamespace == IntPtr.Zero)
					id_getNamespace = JNIEnv.GetMethodID(class_ref, "getNamespace", "()Ljava/lang/String;");
				if (GetType() == ThresholdType)
					return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getNamespace), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getNamespace", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register("setNamespace", "(Ljava/lang/String;)V", "GetSetNamespace_Ljava_lang_String_Handler")]
			set
			{
				if (id_setNamespace_Ljava_lang_String_ == IntPtr.Zero)
					id_setNamespace_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setNamespace", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JValue[] args = new JValue[] { new JValue(native_value) };
					if (GetType() == ThresholdType)
						JNIEnv.CallVoidMethod(Handle, id_setNamespace_Ljava_lang_String_, args);
					else
						JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setNamespace", "(Ljava/lang/String;)V"), args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		private static Delegate GetGetSchemaLocationHandler()
		{
			if (cb_getSchemaLocation == null)
			{
				if (getSchemaLocationCallback == null)
					getSchemaLocationCallback = new Func<IntPtr, IntPtr, IntPtr>(n_GetSchemaLocation);
				cb_getSchemaLocation = JNINativeWrapper.CreateDelegate(getSchemaLocationCallback);
			}
			return cb_getSchemaLocation;
		}

		private static IntPtr n_GetSchemaLocation(IntPtr jnienv, IntPtr native__this)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.SchemaLocation);
		}

		private static Delegate GetSetSchemaLocation_Ljava_lang_String_Handler()
		{
			if (cb_setSchemaLocation_Ljava_lang_String_ == null)
			{
				if (setSchemaLocationCallback == null)
					setSchemaLocationCallback = new Action<IntPtr, IntPtr, IntPtr>(n_SetSchemaLocation_Ljava_lang_String_);
				cb_setSchemaLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(setSchemaLocationCallback);
			}
			return cb_setSchemaLocation_Ljava_lang_String_;
		}

		private static void n_SetSchemaLocation_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SchemaLocation = p0;
		}

		/// <summary>
		/// Schema location string of the Java object, with the same caching, dispatch and cleanup
		/// rules as the two string properties above.
		/// </summary>
		public virtual string SchemaLocation
		{
			[Register("getSchemaLocation", "()Ljava/lang/String;", "GetGetSchemaLocationHandler")]
			get
			{
				if (id_getSchemaLocation == IntPtr.Zero)
					id_getSchemaLocation = JNIEnv.GetMethodID(class_ref, "getSchemaLocation", "()Ljava/lang/String;");
				if (GetType() == ThresholdType)
					return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getSchemaLocation), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchemaLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register("setSchemaLocation", "(Ljava/lang/String;)V", "GetSetSchemaLocation_Ljava_lang_String_Handler")]
			set
			{
				if (id_setSchemaLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_setSchemaLocation_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setSchemaLocation", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JValue[] args = new JValue[] { new JValue(native_value) };
					if (GetType() == ThresholdType)
						JNIEnv.CallVoidMethod(Handle, id_setSchemaLocation_Ljava_lang_String_, args);
					else
						JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSchemaLocation", "(Ljava/lang/String;)V"), args);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		/// <summary>
		/// Builds, once, the delegate that Java uses to call a managed override of getBox.
		/// </summary>
		private static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
			{
				if (getBoxCallback == null)
					getBoxCallback = new Action<IntPtr, IntPtr, IntPtr>(n_GetBox_Ljava_nio_channels_WritableByteChannel_);
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate(getBoxCallback);
			}
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Called when Java writes this entry to a channel on a managed subclass. GetBox below
		/// dispatches to any managed override.
		/// </summary>
		private static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IWritableByteChannel p0 = Java.Lang.Object.GetObject<IWritableByteChannel>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox(p0);
		}

		/// <summary>
		/// Builds, once, the delegate for Java calls to parse. Its Action signature carries the
		/// jlong argument as a C# long in fourth position.
		/// </summary>
		private static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
			{
				if (parseCallback == null)
					parseCallback = new Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>(n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate(parseCallback);
			}
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Turns each Java reference argument into its managed wrapper without taking ownership and
		/// passes the long unchanged, then calls Parse so any managed override runs.
		/// </summary>
		private static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			XMLSubtitleSampleEntry __this = Java.Lang.Object.GetObject<XMLSubtitleSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IDataSource p0 = Java.Lang.Object.GetObject<IDataSource>(native_p0, JniHandleOwnership.DoNotTransfer);
			ByteBuffer p1 = Java.Lang.Object.GetObject<ByteBuffer>(native_p1, JniHandleOwnership.DoNotTransfer);
			IBoxParser p3 = Java.Lang.Object.GetObject<IBoxParser>(native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse(p0, p1, p2, p3);
		}

		/// <summary>
		/// Writes this entry to the given channel by calling the Java getBox method; managed
		/// subclasses reach the Java implementation non-virtually.
		/// </summary>
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			// ToLocalJniHandle creates a local reference for the channel that this method owns,
			// which is why the call is wrapped in try/finally.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), new JValue (native_p0));
			} finally {
				// Releases the channel's local reference even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Runs the Java parse method with the data source, header buffer, long value and box
		/// parser. The JNI signature's J marks the long argument.
		/// </summary>
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// Here the objects are passed straight to JValue and no local references are created,
			// so nothing needs releasing afterward. The exact-type and subclass branches follow
			// the same rule as the properties.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}
	}
}
