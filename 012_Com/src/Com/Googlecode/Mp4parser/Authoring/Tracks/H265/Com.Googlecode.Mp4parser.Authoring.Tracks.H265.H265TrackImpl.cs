/*
 * Exposes the Java class H265TrackImpl to .NET over JNI. Managed reads of Handler,
 * SampleDescriptionBox and Samples, and calls to WrapUp, are forwarded to the Java object, and the
 * static n_* callbacks let Java reach managed overrides of the same members. Each forwarding
 * member looks up its Java method ID once and keeps it in a static field. It makes a virtual call
 * when the runtime type is exactly H265TrackImpl and a nonvirtual call through ThresholdClass
 * otherwise. The Get*Handler methods build and cache the delegates named in the Register
 * attributes, and the nested class holds the H.265 NAL unit type codes as integer constants.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H265 {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImpl", DoNotGenerateAcw=true)]
	public partial class H265TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {
		/// <summary>
		/// Groups the NAL unit type codes by name. Each constant is registered under its Java field
		/// name, so Java and C# refer to the same number, for example NalTypeVpsNut is 32 and
		/// NalTypeSpsNut is 33. The constants are listed alphabetically by Java name, not in
		/// numeric order, so scan the names rather than the values when looking for a code.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_AUD_NUT']"
			[Register ("NAL_TYPE_AUD_NUT")]
			public const int NalTypeAudNut = (int) 35;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_BLA_N_LP']"
			[Register ("NAL_TYPE_BLA_N_LP")]
			public const int NalTypeBlaNLp = (int) 18;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_BLA_W_LP']"
			[Register ("NAL_TYPE_BLA_W_LP")]
			public const int NalTypeBlaWLp = (int) 16;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_BLA_W_RADL']"
			[Register ("NAL_TYPE_BLA_W_RADL")]
			public const int NalTypeBlaWRadl = (int) 17;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_CRA_NUT']"
			[Register ("NAL_TYPE_CRA_NUT")]
			public const int NalTypeCraNut = (int) 21;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_EOB_NUT']"
			[Register ("NAL_TYPE_EOB_NUT")]
			public const int NalTypeEobNut = (int) 37;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_EOS_NUT']"
			[Register ("NAL_TYPE_EOS_NUT")]
			public const int NalTypeEosNut = (int) 36;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_FD_NUT']"
			[Register ("NAL_TYPE_FD_NUT")]
			public const int NalTypeFdNut = (int) 38;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_IDR_N_LP']"
			[Register ("NAL_TYPE_IDR_N_LP")]
			public const int NalTypeIdrNLp = (int) 20;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_IDR_W_RADL']"
			[Register ("NAL_TYPE_IDR_W_RADL")]
			public const int NalTypeIdrWRadl = (int) 19;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_PPS_NUT']"
			[Register ("NAL_TYPE_PPS_NUT")]
			public const int NalTypePpsNut = (int) 34;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_PREFIX_SEI_NUT']"
			[Register ("NAL_TYPE_PREFIX_SEI_NUT")]
			public const int NalTypePrefixSeiNut = (int) 39;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RADL_N']"
			[Register ("NAL_TYPE_RADL_N")]
			public const int NalTypeRadlN = (int) 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RADL_R']"
			[Register ("NAL_TYPE_RADL_R")]
			public const int NalTypeRadlR = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RASL_N']"
			[Register ("NAL_TYPE_RASL_N")]
			public const int NalTypeRaslN = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RASL_R']"
			[Register ("NAL_TYPE_RASL_R")]
			public const int NalTypeRaslR = (int) 9;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_IRAP_VCL22']"
			[Register ("NAL_TYPE_RSV_IRAP_VCL22")]
			public const int NalTypeRsvIrapVcl22 = (int) 22;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_IRAP_VCL23']"
			[Register ("NAL_TYPE_RSV_IRAP_VCL23")]
			public const int NalTypeRsvIrapVcl23 = (int) 23;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_NVCL41']"
			[Register ("NAL_TYPE_RSV_NVCL41")]
			public const int NalTypeRsvNvcl41 = (int) 41;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_NVCL42']"
			[Register ("NAL_TYPE_RSV_NVCL42")]
			public const int NalTypeRsvNvcl42 = (int) 42;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_NVCL43']"
			[Register ("NAL_TYPE_RSV_NVCL43")]
			public const int NalTypeRsvNvcl43 = (int) 43;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_NVCL44']"
			[Register ("NAL_TYPE_RSV_NVCL44")]
			public const int NalTypeRsvNvcl44 = (int) 44;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL24']"
			[Register ("NAL_TYPE_RSV_VCL24")]
			public const int NalTypeRsvVcl24 = (int) 24;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL25']"
			[Register ("NAL_TYPE_RSV_VCL25")]
			public const int NalTypeRsvVcl25 = (int) 25;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL26']"
			[Register ("NAL_TYPE_RSV_VCL26")]
			public const int NalTypeRsvVcl26 = (int) 26;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL27']"
			[Register ("NAL_TYPE_RSV_VCL27")]
			public const int NalTypeRsvVcl27 = (int) 27;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL28']"
			[Register ("NAL_TYPE_RSV_VCL28")]
			public const int NalTypeRsvVcl28 = (int) 28;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL29']"
			[Register ("NAL_TYPE_RSV_VCL29")]
			public const int NalTypeRsvVcl29 = (int) 29;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL30']"
			[Register ("NAL_TYPE_RSV_VCL30")]
			public const int NalTypeRsvVcl30 = (int) 30;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL31']"
			[Register ("NAL_TYPE_RSV_VCL31")]
			public const int NalTypeRsvVcl31 = (int) 31;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_N10']"
			[Register ("NAL_TYPE_RSV_VCL_N10")]
			public const int NalTypeRsvVclN10 = (int) 10;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_N12']"
			[Register ("NAL_TYPE_RSV_VCL_N12")]
			public const int NalTypeRsvVclN12 = (int) 12;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_N14']"
			[Register ("NAL_TYPE_RSV_VCL_N14")]
			public const int NalTypeRsvVclN14 = (int) 14;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_R11']"
			[Register ("NAL_TYPE_RSV_VCL_R11")]
			public const int NalTypeRsvVclR11 = (int) 11;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_R13']"
			[Register ("NAL_TYPE_RSV_VCL_R13")]
			public const int NalTypeRsvVclR13 = (int) 13;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_RSV_VCL_R15']"
			[Register ("NAL_TYPE_RSV_VCL_R15")]
			public const int NalTypeRsvVclR15 = (int) 15;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_SPS_NUT']"
			[Register ("NAL_TYPE_SPS_NUT")]
			public const int NalTypeSpsNut = (int) 33;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_STSA_N']"
			[Register ("NAL_TYPE_STSA_N")]
			public const int NalTypeStsaN = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_STSA_R']"
			[Register ("NAL_TYPE_STSA_R")]
			public const int NalTypeStsaR = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_TRAIL_N']"
			[Register ("NAL_TYPE_TRAIL_N")]
			public const int NalTypeTrailN = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_TRAIL_R']"
			[Register ("NAL_TYPE_TRAIL_R")]
			public const int NalTypeTrailR = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_TSA_N']"
			[Register ("NAL_TYPE_TSA_N")]
			public const int NalTypeTsaN = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_TSA_R']"
			[Register ("NAL_TYPE_TSA_R")]
			public const int NalTypeTsaR = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC48']"
			[Register ("NAL_TYPE_UNSPEC48")]
			public const int NalTypeUnspec48 = (int) 48;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC49']"
			[Register ("NAL_TYPE_UNSPEC49")]
			public const int NalTypeUnspec49 = (int) 49;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC50']"
			[Register ("NAL_TYPE_UNSPEC50")]
			public const int NalTypeUnspec50 = (int) 50;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC51']"
			[Register ("NAL_TYPE_UNSPEC51")]
			public const int NalTypeUnspec51 = (int) 51;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC52']"
			[Register ("NAL_TYPE_UNSPEC52")]
			public const int NalTypeUnspec52 = (int) 52;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC53']"
			[Register ("NAL_TYPE_UNSPEC53")]
			public const int NalTypeUnspec53 = (int) 53;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC54']"
			[Register ("NAL_TYPE_UNSPEC54")]
			public const int NalTypeUnspec54 = (int) 54;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_UNSPEC55']"
			[Register ("NAL_TYPE_UNSPEC55")]
			public const int NalTypeUnspec55 = (int) 55;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/field[@name='NAL_TYPE_VPS_NUT']"
			[Register ("NAL_TYPE_VPS_NUT")]
			public const int NalTypeVpsNut = (int) 32;
		}

		/// <summary>
		/// Cached JNI handle for the Java class. It starts as IntPtr.Zero and is filled in by
		/// JNIEnv.FindClass on the first read of class_ref. It is marked new because it hides the
		/// field of the same name in the base track class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class_ref so that method IDs in this file are resolved against
		/// H265TrackImpl itself rather than against the abstract parent class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the handle the first time,
				// so later reads reuse it instead of searching again.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/h265/H265TrackImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for nonvirtual calls, and for the per-call method ID lookup, when the
		/// managed object is a subclass of this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every forwarding member. Only an exact match takes the
		/// virtual-call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (H265TrackImpl); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// this wrapper takes ownership of the passed reference.
		/// </summary>
		protected H265TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_DataSource_;

		/// <summary>
		/// Method ID for getHandler. It stays IntPtr.Zero until the Handler getter first runs.
		/// </summary>
		static IntPtr id_getHandler;
		/// <summary>
		/// Delegate built once by GetGetHandlerHandler and reused on every later request for it.
		/// </summary>
		static Delegate cb_getHandler;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Handler, so the runtime calls it when wiring Java's
		/// getHandler to managed code. Caching the delegate in a static field keeps the same
		/// instance alive for repeated registrations.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Entry point when Java calls getHandler on an object whose managed type overrides
		/// Handler. It resolves the managed wrapper without taking ownership of the Java this
		/// reference, because the Java caller still owns it.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which may be an override, and converts the result to a
			// new Java string reference returned to the Java caller.
			return JNIEnv.NewString (__this.Handler);
		}
		#pragma warning restore 0169

		public override unsafe global::System.String Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// Lazy lookup. The first call pays for GetMethodID, and later calls reuse the
				// cached ID.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// The try/finally is empty because no local references are created here that would
				// need releasing.
				try {

					// An exact type match can use a normal virtual call. For a managed subclass, a
					// nonvirtual call against ThresholdClass runs the Java base implementation.
					// Otherwise a subclass override calling base.Handler would dispatch back into
					// Java, then into the managed override, and recurse. TransferLocalRef lets
					// GetString free the returned local reference after reading it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for getSampleDescriptionBox, filled on first access of
		/// SampleDescriptionBox.
		/// </summary>
		static IntPtr id_getSampleDescriptionBox;
		/// <summary>
		/// Delegate cached by GetGetSampleDescriptionBoxHandler so it is created only once.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
		#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback the Register attribute names for getSampleDescriptionBox. It
		/// creates the delegate lazily on the first request.
		/// </summary>
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Runs when Java invokes getSampleDescriptionBox and the managed type has its own
		/// implementation. The Java this reference is borrowed, hence DoNotTransfer.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed box back into a local JNI reference that the Java caller
			// receives as its return value.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Returns the managed view of the Java sample description box. GetObject wraps the
		/// returned reference and, through TransferLocalRef, takes over the local reference.
		/// </summary>
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				// Resolved against class_ref once. The subclass branch below looks up its own ID
				// from ThresholdClass on every call.
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					// Same dispatch choice as in Handler: a virtual call for the exact type, and a
					// nonvirtual call for managed subclasses to avoid recursing through an
					// override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for getSamples, filled on first access of Samples.
		/// </summary>
		static IntPtr id_getSamples;
		/// <summary>
		/// Delegate for the getSamples callback, created on demand.
		/// </summary>
		static Delegate cb_getSamples;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the getSamples callback delegate on the first request and returns the cached
		/// instance afterwards.
		/// </summary>
		static Delegate GetGetSamplesHandler ()
		{
			// The Func signature takes the JNI environment and the this pointer and returns a Java
			// reference, which matches a no-argument Java method returning an object.
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Java-to-managed path for getSamples. It fetches the managed wrapper and returns the
		/// managed sample list converted into a Java List.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed IList of ISample into a local Java List reference
			// that the caller receives.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Gives the track's samples as an IList backed by the Java list returned from getSamples.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.h265']/class[@name='H265TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				// The method ID is looked up once and kept for the lifetime of the process.
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// FromJniHandle wraps the returned java.util.List. TransferLocalRef hands the
					// local reference to that wrapper, so it is not deleted here.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The getNalUnitHeader and main IDs are never assigned or read in this file; WrapUp resolves
		/// its own on first use.
		/// </summary>
		static IntPtr id_getNalUnitHeader_Ljava_nio_ByteBuffer_;
		static IntPtr id_main_arrayLjava_lang_String_;
		/// <summary>
		/// Method ID for wrapUp, cached on the first WrapUp call.
		/// </summary>
		static IntPtr id_wrapUp_Ljava_util_List_arrayZarrayZ;
		/// <summary>
		/// Delegate for the wrapUp callback, built once by its handler getter.
		/// </summary>
		static Delegate cb_wrapUp_Ljava_util_List_arrayZarrayZ;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on WrapUp. It produces the delegate Java uses to reach a
		/// managed override of wrapUp.
		/// </summary>
		static Delegate GetWrapUp_Ljava_util_List_arrayZarrayZHandler ()
		{
			// Action because wrapUp returns void. The three extra IntPtr parameters are the list
			// and the two boolean arrays.
			if (cb_wrapUp_Ljava_util_List_arrayZarrayZ == null)
				cb_wrapUp_Ljava_util_List_arrayZarrayZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WrapUp_Ljava_util_List_arrayZarrayZ);
			return cb_wrapUp_Ljava_util_List_arrayZarrayZ;
		}

		/// <summary>
		/// Java calling into a managed WrapUp override. The boolean arrays are copied into managed
		/// arrays before the call and written back afterwards, so changes the override makes reach
		/// the Java caller's arrays.
		/// </summary>
		static void n_WrapUp_Ljava_util_List_arrayZarrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// All Java references here are borrowed from the caller, which is why each conversion
			// uses DoNotTransfer.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H265.H265TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java List of ByteBuffer as a managed IList without taking ownership of the
			// caller's reference.
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> p0 = JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java boolean[] into a new managed bool[], so writes to p1 do not
			// affect Java until the copy-back below.
			bool[] p1 = (bool[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (bool));
			bool[] p2 = (bool[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (bool));
			// Dispatches through the virtual managed method, so a managed subclass override runs
			// here.
			__this.WrapUp (p0, p1, p2);
			// Copy-back step. For example, if the override sets p1[0] to true on a two-element
			// array, CopyArray writes that true into element 0 of the Java array. It is skipped
			// when the managed array is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// Same copy-back for the second boolean array.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// Forwards to Java's wrapUp, taking a list of ByteBuffer and two boolean arrays. The
		/// arrays work as in-out parameters: whatever Java writes into them is copied back into p1
		/// and p2 once the call returns.
		/// </summary>
		[Register ("wrapUp", "(Ljava/util/List;[Z[Z)V", "GetWrapUp_Ljava_util_List_arrayZarrayZHandler")]
		public virtual unsafe void WrapUp (global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> p0, bool[] p1, bool[] p2)
		{
			// Resolved once from class_ref and reused on later calls of the exact type.
			if (id_wrapUp_Ljava_util_List_arrayZarrayZ == IntPtr.Zero)
				id_wrapUp_Ljava_util_List_arrayZarrayZ = JNIEnv.GetMethodID (class_ref, "wrapUp", "(Ljava/util/List;[Z[Z)V");
			// Converts the managed list into a local Java List reference. It is released in the
			// finally block whatever the call outcome.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (p0);
			// NewArray creates a Java boolean[] holding a copy of p1, so Java works on that copy
			// and not on the managed array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// The finally block makes sure local references are deleted and array results are
			// copied back even when the Java call throws.
			try {
				// Same dispatch rule as in the getters: a virtual call for the exact type, and a
				// nonvirtual call through ThresholdClass for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_wrapUp_Ljava_util_List_arrayZarrayZ, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "wrapUp", "(Ljava/util/List;[Z[Z)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			} finally {
				// Releases the list reference created above so local references do not pile up
				// across repeated calls.
				JNIEnv.DeleteLocalRef (native_p0);
				// Only non-null arrays are copied back and released, so a null p1 skips both
				// steps.
				if (p1 != null) {
					// Copies Java's array contents into p1. With p1 = {false, false}, if Java's
					// wrapUp sets the second element, p1 becomes {false, true} after this line.
					JNIEnv.CopyArray (native_p1, p1);
					// Deletes the temporary Java array only after its contents have been copied
					// out. Reversing these two lines would read from a released reference.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// The second array follows the same null check, copy-back and release order as the
				// first.
				if (p2 != null) {
					// Writes Java's changes to the second array into p2 before the reference is
					// deleted.
					JNIEnv.CopyArray (native_p2, p2);
					// Frees the temporary Java copy of p2.
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}
		#pragma warning restore 0169

	}
}
