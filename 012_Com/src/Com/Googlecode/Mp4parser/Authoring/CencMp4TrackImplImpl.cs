/*
 * Gives managed code a track type that returns a default key ID as a UUID and a sub-sample
 * encryption flag from a Java track object. It also holds a nested helper class constructed from
 * such a track and a box container. The class reference is cached through FindClass, and each Java
 * method ID is resolved on first use and kept in a static field. The getters dispatch virtually
 * for the exact type and non-virtually for managed subclasses. The n_ methods and their delegate
 * factories carry Java calls back into managed overrides. The constructor turns its params array
 * into a Java array and copies it back after the Java constructor returns.
 */
using System;
using Android.Runtime;
using Java.Nio;
using Java.Util;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser;

namespace Com.Googlecode.Mp4parser.Authoring {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/CencMp4TrackImplImpl", DoNotGenerateAcw=true)]
	public partial class CencMp4TrackImplImpl : global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl {

		/// <summary>
		/// JNI class handle shared by all instances, filled on the first class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/CencMp4TrackImplImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Makes non-virtual calls target this Java class rather than the Mp4TrackImpl base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each getter; only an exact match takes the virtual JNI path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CencMp4TrackImplImpl); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper owns the incoming
		/// reference.
		/// </summary>
		protected CencMp4TrackImplImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Java: public com.googlecode.mp4parser.authoring.CencMp4TrackImplImpl(java.lang.String, com.coremedia.iso.boxes.TrackBox, com.coremedia.iso.IsoFile...)
		static IntPtr id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_;

		// Java: public java.util.UUID getDefaultKeyId()
		static Delegate cb_getDefaultKeyId;
		/// <summary>
		/// Cached method ID for getDefaultKeyId; it stays zero until the DefaultKeyId getter first
		/// runs.
		/// </summary>
		static IntPtr id_getDefaultKeyId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the DefaultKeyId getter; creates the Java-callable
		/// delegate for n_GetDefaultKeyId once and reuses it.
		/// </summary>
		static Delegate GetGetDefaultKeyIdHandler ()
		{
			if (cb_getDefaultKeyId == null)
				cb_getDefaultKeyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultKeyId);
			return cb_getDefaultKeyId;
		}

		/// <summary>
		/// Called from Java when a managed subclass supplies getDefaultKeyId. ToLocalJniHandle
		/// hands Java a new local reference to the managed property's UUID as the return value.
		/// </summary>
		static IntPtr n_GetDefaultKeyId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.CencMp4TrackImplImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultKeyId);
		}
#pragma warning restore 0169

		// Java: public boolean hasSubSampleEncryption()
		static Delegate cb_hasSubSampleEncryption;
		static IntPtr id_hasSubSampleEncryption;
#pragma warning disable 0169
		static Delegate GetHasSubSampleEncryptionHandler ()
		{
			if (cb_hasSubSampleEncryption == null)
				cb_hasSubSampleEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSubSampleEncryption);
			return cb_hasSubSampleEncryption;
		}

		/// <summary>
		/// Returns the managed override's flag straight to Java; a bool needs no reference
		/// handling.
		/// </summary>
		static bool n_HasSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.CencMp4TrackImplImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSubSampleEncryption;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='CencMp4TrackImplImpl']/constructor[@name='CencMp4TrackImplImpl' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.coremedia.iso.boxes.TrackBox'] and parameter[3][@type='com.coremedia.iso.IsoFile...']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", "")]
		public CencMp4TrackImplImpl (string p0, global::Com.Coremedia.Iso.Boxes.TrackBox p1, params global::Com.Coremedia.Iso.IsoFile[] p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The params array becomes a Java IsoFile array so it can be passed as the
				// constructor's third argument; both branches below copy it back and free it.
				var __p2 = JNIEnv.NewArray (p2);
				// A managed subclass gets its own registered Java type, created with the same
				// constructor signature, so Java calls on it can reach managed overrides.
				if (GetType () != typeof (CencMp4TrackImplImpl)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", new JValue (p0), new JValue (p1), new JValue (__p2)),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", new JValue (p0), new JValue (p1), new JValue (__p2));
					// Copies the Java array's elements back into p2 and deletes the local
					// reference; a null p2 is skipped.
					if (p2 != null) {
						JNIEnv.CopyArray (__p2, p2);
						JNIEnv.DeleteLocalRef (__p2);
					}
					return;
				}

				// For the exact type, the <init> ID for (String, TrackBox, IsoFile[]) is looked up
				// once, cached, and used to allocate and run the Java constructor.
				if (id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V");
				SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_, new JValue (p0), new JValue (p1), new JValue (__p2)),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_coremedia_iso_boxes_TrackBox_arrayLcom_coremedia_iso_IsoFile_, new JValue (p0), new JValue (p1), new JValue (__p2));
				if (p2 != null) {
					JNIEnv.CopyArray (__p2, p2);
					JNIEnv.DeleteLocalRef (__p2);
				}
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='CencMp4TrackImplImpl']/method[@name='getDefaultKeyId' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.UUID DefaultKeyId {
			[Register ("getDefaultKeyId", "()Ljava/util/UUID;", "GetGetDefaultKeyIdHandler")]
			get {
				// Resolves getDefaultKeyId once. GetObject wraps the returned UUID reference and,
				// with TransferLocalRef, takes ownership of the local reference and releases it.
				if (id_getDefaultKeyId == IntPtr.Zero)
					id_getDefaultKeyId = JNIEnv.GetMethodID (class_ref, "getDefaultKeyId", "()Ljava/util/UUID;");
				try {
					// Example: when a managed subclass calls base.DefaultKeyId, GetType() differs
					// from ThresholdType, so the non-virtual call runs this class's Java
					// getDefaultKeyId instead of re-entering the override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultKeyId), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultKeyId", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='CencMp4TrackImplImpl']/method[@name='hasSubSampleEncryption' and count(parameter)=0]"
		public virtual unsafe bool HasSubSampleEncryption {
			[Register ("hasSubSampleEncryption", "()Z", "GetHasSubSampleEncryptionHandler")]
			get {
				// Same lazy ID lookup as DefaultKeyId; the boolean result comes back directly with
				// no reference to release.
				if (id_hasSubSampleEncryption == IntPtr.Zero)
					id_hasSubSampleEncryption = JNIEnv.GetMethodID (class_ref, "hasSubSampleEncryption", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasSubSampleEncryption);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSubSampleEncryption", "()Z"));
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/CencMp4TrackImplImpl$FindSaioSaizPair", DoNotGenerateAcw=true)]
		public partial class FindSaioSaizPair : global::Java.Lang.Object {

			/// <summary>
			/// Class handle for the nested Java class, cached separately from the outer class's
			/// handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/CencMp4TrackImplImpl$FindSaioSaizPair", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual calls for this nested type resolve against the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CencMp4TrackImplImpl.FindSaioSaizPair); }
			}

			/// <summary>
			/// Wraps an existing Java instance of the nested class.
			/// </summary>
			protected FindSaioSaizPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Java: com.googlecode.mp4parser.authoring.CencMp4TrackImplImpl$FindSaioSaizPair(com.googlecode.mp4parser.authoring.CencMp4TrackImplImpl, com.coremedia.iso.boxes.Container)
			static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_CencMp4TrackImplImpl_Lcom_coremedia_iso_boxes_Container_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='CencMp4TrackImplImpl.FindSaioSaizPair']/constructor[@name='CencMp4TrackImplImpl.FindSaioSaizPair' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.CencMp4TrackImplImpl'] and parameter[2][@type='com.coremedia.iso.boxes.Container']]"
			[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/CencMp4TrackImplImpl;Lcom/coremedia/iso/boxes/Container;)V", "")]
			public FindSaioSaizPair (global::Com.Googlecode.Mp4parser.Authoring.CencMp4TrackImplImpl p0, global::Com.Coremedia.Iso.Boxes.IContainer p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns at once when a Java peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// The outer track p0 goes first and the container second, matching the Java
					// constructor signature. A managed subclass gets its own Java type created
					// with that signature.
					if (GetType () != typeof (CencMp4TrackImplImpl.FindSaioSaizPair)) {
						SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/googlecode/mp4parser/authoring/CencMp4TrackImplImpl;Lcom/coremedia/iso/boxes/Container;)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/googlecode/mp4parser/authoring/CencMp4TrackImplImpl;Lcom/coremedia/iso/boxes/Container;)V", new JValue (p0), new JValue (p1));
						return;
					}

					// For the exact type, the two-argument <init> ID is resolved and cached, then
					// the Java object is allocated and constructed and its local reference handed
					// to SetHandle.
					if (id_ctor_Lcom_googlecode_mp4parser_authoring_CencMp4TrackImplImpl_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
						id_ctor_Lcom_googlecode_mp4parser_authoring_CencMp4TrackImplImpl_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/googlecode/mp4parser/authoring/CencMp4TrackImplImpl;Lcom/coremedia/iso/boxes/Container;)V");
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_CencMp4TrackImplImpl_Lcom_coremedia_iso_boxes_Container_, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_CencMp4TrackImplImpl_Lcom_coremedia_iso_boxes_Container_, new JValue (p0), new JValue (p1));
				} finally {
				}
			}

		}
	}
}
