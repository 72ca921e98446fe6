/*
 * Exposes a sealed Java box type to C# through JNI, with a no-argument constructor and read-only
 * access to content size, init vector length, the selective encryption flag and key indicator
 * length. Each getter resolves its method ID from class_ref on first use, keeps it in a static
 * field, and calls the Java method on Handle. The class is sealed, so no managed subclass can
 * exist, and every getter makes a plain virtual call without the nonvirtual branch used by open
 * types.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/OmaDrmAccessUnitFormatBox", DoNotGenerateAcw=true)]
	public unsafe sealed class OmaDrmAccessUnitFormatBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Class reference filled by JNIEnv.FindClass the first time class_ref is read, then reused
		/// for constructor and method ID lookups.
		/// </summary>
		internal static new IntPtr java_class_handle;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OmaDrmAccessUnitFormatBox); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']/constructor[@name='OmaDrmAccessUnitFormatBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OmaDrmAccessUnitFormatBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound, for instance when this peer
			// wraps an existing reference.
			if (Handle != IntPtr.Zero)
				return;

			try {


				if (GetType () != typeof (OmaDrmAccessUnitFormatBox)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is fetched once; the handle is bound between the start and
				// finish steps, so the peer is attached before the Java constructor runs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getContentSize;
		static IntPtr id_getInitVectorLength;
		static IntPtr id_setInitVectorLength_I;
		static IntPtr id_isSelectiveEncryption;
		static IntPtr id_getKeyIndicatorLength;
		static IntPtr id_setKeyIndicatorLength_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A virtual call is enough here because the sealed class rules out a managed
					// override that could route back into this getter.
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']/method[@name='getInitVectorLength' and count(parameter)=0]"
		public int InitVectorLength {
			[global::Android.Runtime.Register ("getInitVectorLength", "()I", "GetGetInitVectorLengthHandler")]
			get {
				if (id_getInitVectorLength == IntPtr.Zero)
					id_getInitVectorLength = JNIEnv.GetMethodID (class_ref, "getInitVectorLength", "()I");
				try {
					// Returns the Java int as is; no range is checked on the managed side.
					return JNIEnv.CallIntMethod (Handle, id_getInitVectorLength);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']/method[@name='isSelectiveEncryption' and count(parameter)=0]"
		public bool IsSelectiveEncryption {
			[global::Android.Runtime.Register ("isSelectiveEncryption", "()Z", "GetIsSelectiveEncryptionHandler")]
			get {
				if (id_isSelectiveEncryption == IntPtr.Zero)
					id_isSelectiveEncryption = JNIEnv.GetMethodID (class_ref, "isSelectiveEncryption", "()Z");
				try {
					// CallBooleanMethod turns the JNI boolean result into a C# bool.
					return JNIEnv.CallBooleanMethod (Handle, id_isSelectiveEncryption);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OmaDrmAccessUnitFormatBox']/method[@name='getKeyIndicatorLength' and count(parameter)=0]"
		public int KeyIndicatorLength {
			[global::Android.Runtime.Register ("getKeyIndicatorLength", "()I", "GetGetKeyIndicatorLengthHandler")]
			get {
				if (id_getKeyIndicatorLength == IntPtr.Zero)
					id_getKeyIndicatorLength = JNIEnv.GetMethodID (class_ref, "getKeyIndicatorLength", "()I");
				try {
					// Follows the same pattern as InitVectorLength: a cached method ID and a
					// direct virtual call returning the Java int.
					return JNIEnv.CallIntMethod (Handle, id_getKeyIndicatorLength);
				} finally {
				}
			}
		}

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_setAllBits_B;
		internal static new IntPtr class_ref {
			get {
				// Looks up the Java class by its JNI name and stores the result in
				// java_class_handle, so later reads return the cached reference.
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/OmaDrmAccessUnitFormatBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Java reference of this type;
		/// transfer decides whether the reference is taken over.
		/// </summary>
		internal OmaDrmAccessUnitFormatBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
