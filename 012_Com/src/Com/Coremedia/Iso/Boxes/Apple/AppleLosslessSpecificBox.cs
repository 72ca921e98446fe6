/*
 * Wraps a sealed Java box class so .NET code can create one and read its stored audio parameters,
 * such as bit rate, channel count, sample rate, sample size and frame limits. Because the class is
 * sealed, no managed subclass can override a getter. Each getter therefore makes a plain virtual
 * JNI call and skips the ThresholdType check used by open classes. Each getter looks up its Java
 * method ID once, caches it in a static field and calls it on Handle. The JNI call matches the
 * declared return signature: CallIntMethod for "()I", CallLongMethod for "()J".
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Apple {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleLosslessSpecificBox", DoNotGenerateAcw=true)]
	public sealed class AppleLosslessSpecificBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Hides the base class's cached class reference; JNIEnv.FindClass fills this one on the
		/// first use of class_ref.
		/// </summary>
		internal new  static IntPtr java_class_handle;

		/// <summary>
		/// Internal rather than protected, as the class is sealed; used to wrap an existing Java
		/// object with the ownership transfer describes.
		/// </summary>
		internal AppleLosslessSpecificBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/constructor[@name='AppleLosslessSpecificBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AppleLosslessSpecificBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already bound, the constructor stops so that a second one is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AppleLosslessSpecificBox)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looks up the parameterless constructor's method ID on first construction and
				// reuses it for every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/apple/AppleLosslessSpecificBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returned to the base wrapper machinery as this type's Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppleLosslessSpecificBox); }
		}

		static IntPtr id_getBitRate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getBitRate' and count(parameter)=0]"
		public unsafe long BitRate {
			[global::Android.Runtime.Register ("getBitRate", "()J", "GetGetBitRateHandler")]
			get {
				// "()J" means no arguments and a long result, so CallLongMethod must be used; an
				// int call would not match the Java method.
				if (id_getBitRate == IntPtr.Zero)
					id_getBitRate = JNIEnv.GetMethodID (class_ref, "getBitRate", "()J");
				try {
					return JNIEnv.CallLongMethod (Handle, id_getBitRate);
				} finally {
				}
			}
		}

		static IntPtr id_getChannels;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getChannels' and count(parameter)=0]"
		public unsafe int Channels {
			[global::Android.Runtime.Register ("getChannels", "()I", "GetGetChannelsHandler")]
			get {
				// Channels uses "()I" and CallIntMethod, so the result arrives as a 32-bit int
				// rather than a long.
				if (id_getChannels == IntPtr.Zero)
					id_getChannels = JNIEnv.GetMethodID (class_ref, "getChannels", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getChannels);
				} finally {
				}
			}
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// No subclass can override ContentSize here, so the virtual call always
					// reaches this Java class's implementation.
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				} finally {
				}
			}
		}

		static IntPtr id_getHistoryMult;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getHistoryMult' and count(parameter)=0]"
		public unsafe int HistoryMult {
			[global::Android.Runtime.Register ("getHistoryMult", "()I", "GetGetHistoryMultHandler")]
			get {
				// Int getter: the method ID is cached on first read and the call returns a 32-bit
				// value.
				if (id_getHistoryMult == IntPtr.Zero)
					id_getHistoryMult = JNIEnv.GetMethodID (class_ref, "getHistoryMult", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getHistoryMult);
				} finally {
				}
			}
		}

		static IntPtr id_getInitialHistory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getInitialHistory' and count(parameter)=0]"
		public unsafe int InitialHistory {
			[global::Android.Runtime.Register ("getInitialHistory", "()I", "GetGetInitialHistoryHandler")]
			get {
				// Follows the same pattern with signature "()I": one lookup, then a direct int
				// call on each read.
				if (id_getInitialHistory == IntPtr.Zero)
					id_getInitialHistory = JNIEnv.GetMethodID (class_ref, "getInitialHistory", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getInitialHistory);
				} finally {
				}
			}
		}

		static IntPtr id_getKModifier;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getKModifier' and count(parameter)=0]"
		public unsafe int KModifier {
			[global::Android.Runtime.Register ("getKModifier", "()I", "GetGetKModifierHandler")]
			get {
				// The method ID for getKModifier is fetched once, and later reads use only
				// CallIntMethod.
				if (id_getKModifier == IntPtr.Zero)
					id_getKModifier = JNIEnv.GetMethodID (class_ref, "getKModifier", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getKModifier);
				} finally {
				}
			}
		}

		static IntPtr id_getMaxCodedFrameSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getMaxCodedFrameSize' and count(parameter)=0]"
		public unsafe long MaxCodedFrameSize {
			[global::Android.Runtime.Register ("getMaxCodedFrameSize", "()J", "GetGetMaxCodedFrameSizeHandler")]
			get {
				// A long getter ("()J"), unlike the int getters around it.
				if (id_getMaxCodedFrameSize == IntPtr.Zero)
					id_getMaxCodedFrameSize = JNIEnv.GetMethodID (class_ref, "getMaxCodedFrameSize", "()J");
				try {
					return JNIEnv.CallLongMethod (Handle, id_getMaxCodedFrameSize);
				} finally {
				}
			}
		}

		static IntPtr id_getMaxSamplePerFrame;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getMaxSamplePerFrame' and count(parameter)=0]"
		public unsafe long MaxSamplePerFrame {
			[global::Android.Runtime.Register ("getMaxSamplePerFrame", "()J", "GetGetMaxSamplePerFrameHandler")]
			get {
				// Cached method ID plus a CallLongMethod for a long-valued Java getter.
				if (id_getMaxSamplePerFrame == IntPtr.Zero)
					id_getMaxSamplePerFrame = JNIEnv.GetMethodID (class_ref, "getMaxSamplePerFrame", "()J");
				try {
					return JNIEnv.CallLongMethod (Handle, id_getMaxSamplePerFrame);
				} finally {
				}
			}
		}

		static IntPtr id_getSampleRate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getSampleRate' and count(parameter)=0]"
		public unsafe long SampleRate {
			[global::Android.Runtime.Register ("getSampleRate", "()J", "GetGetSampleRateHandler")]
			get {
				// SampleRate is read as a long through "()J".
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()J");
				try {
					return JNIEnv.CallLongMethod (Handle, id_getSampleRate);
				} finally {
				}
			}
		}

		static IntPtr id_getSampleSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getSampleSize' and count(parameter)=0]"
		public unsafe int SampleSize {
			[global::Android.Runtime.Register ("getSampleSize", "()I", "GetGetSampleSizeHandler")]
			get {
				// SampleSize is read as an int through "()I" with CallIntMethod.
				if (id_getSampleSize == IntPtr.Zero)
					id_getSampleSize = JNIEnv.GetMethodID (class_ref, "getSampleSize", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getSampleSize);
				} finally {
				}
			}
		}

		static IntPtr id_getUnknown1;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getUnknown1' and count(parameter)=0]"
		public unsafe int Unknown1 {
			[global::Android.Runtime.Register ("getUnknown1", "()I", "GetGetUnknown1Handler")]
			get {
				// Names are kept as the Java side defines them; the value is passed through as an
				// int.
				if (id_getUnknown1 == IntPtr.Zero)
					id_getUnknown1 = JNIEnv.GetMethodID (class_ref, "getUnknown1", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getUnknown1);
				} finally {
				}
			}
		}

		static IntPtr id_getUnknown2;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleLosslessSpecificBox']/method[@name='getUnknown2' and count(parameter)=0]"
		public unsafe int Unknown2 {
			[global::Android.Runtime.Register ("getUnknown2", "()I", "GetGetUnknown2Handler")]
			get {
				// Same int getter pattern as Unknown1, with its own cached method ID.
				if (id_getUnknown2 == IntPtr.Zero)
					id_getUnknown2 = JNIEnv.GetMethodID (class_ref, "getUnknown2", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getUnknown2);
				} finally {
				}
			}
		}

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Static method ID slots named after int-taking setters (the "_I" suffix). Like every
		/// static IntPtr, each starts as IntPtr.Zero until code assigns it.
		/// </summary>
		static IntPtr id_setBitRate_I;

		static IntPtr id_setChannels_I;

		static IntPtr id_setMaxCodedFrameSize_I;

		static IntPtr id_setMaxSamplePerFrame_I;

		static IntPtr id_setHistoryMult_I;

		static IntPtr id_setInitialHistory_I;

		static IntPtr id_setKModifier_I;

		static IntPtr id_setSampleRate_I;

		static IntPtr id_setSampleSize_I;

		static IntPtr id_setUnknown1_I;

		static IntPtr id_setUnknown2_I;

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
