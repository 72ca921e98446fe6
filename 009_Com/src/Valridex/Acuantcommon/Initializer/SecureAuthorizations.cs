/*
 * Exposes a read-only Java authorization object to managed code as four properties. Each getter
 * calls its Java get method with nonvirtual dispatch on every access, so the managed side caches
 * no values. The class has no public constructor and implements the Java Serializable marker
 * interface. Instances therefore come from wrapping Java references, and they can be passed
 * wherever a Java Serializable is expected.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='SecureAuthorizations']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/SecureAuthorizations", DoNotGenerateAcw=true)]
	public sealed class SecureAuthorizations : global::Java.Lang.Object, global::Java.IO.ISerializable {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only way to create this wrapper is from an existing Java reference, with transfer
		/// deciding who owns that reference.
		/// </summary>
		internal SecureAuthorizations (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool BasicAuth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='SecureAuthorizations']/method[@name='getBasicAuth' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getBasicAuth", "()Z", "")]
			get {
				const string __id = "getBasicAuth.()Z";
				// The argument pointer is null because the Java getter takes no parameters; the
				// other two boolean getters follow the same pattern.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ChipExtract {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='SecureAuthorizations']/method[@name='getChipExtract' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getChipExtract", "()Z", "")]
			get {
				const string __id = "getChipExtract.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool OzoneAuth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='SecureAuthorizations']/method[@name='getOzoneAuth' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getOzoneAuth", "()Z", "")]
			get {
				const string __id = "getOzoneAuth.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe global::Com.Valridex.Acuantcommon.Type.ProcessingMode ProcessingMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='SecureAuthorizations']/method[@name='getProcessingMode' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getProcessingMode", "()Lcom/valridex/acuantcommon/type/ProcessingMode;", "")]
			get {
				const string __id = "getProcessingMode.()Lcom/valridex/acuantcommon/type/ProcessingMode;";
				// The Java result arrives as a local reference; GetObject with TransferLocalRef
				// wraps it as a ProcessingMode and releases that reference, so the caller has
				// nothing to free.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.ProcessingMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lookup table for this class; all four getters resolve their ids through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/SecureAuthorizations", typeof (SecureAuthorizations));
	}

}
