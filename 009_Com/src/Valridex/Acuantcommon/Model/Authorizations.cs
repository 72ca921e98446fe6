/*
 * Wraps the Java Authorizations class so .NET code can create an instance and read its flags and
 * processing mode over JNI. Every getter calls the Java method nonvirtually through the shared
 * _members table, so the Authorizations implementation runs whatever the object's runtime class
 * is. The five boolean getters return JNI primitives directly, while ProcessingMode maps a
 * returned Java reference to the ProcessingMode enum wrapper. The type carries the Obsolete
 * attribute, so the C# compiler warns at each use.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Model {
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/Authorizations", DoNotGenerateAcw=true)]
	public sealed class Authorizations : global::Java.Lang.Object {
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Both threshold properties come from _members, so the base class uses this Java class
			// and this managed type when it makes JNI calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; the public constructor below is the path
		/// that creates a new Java object.
		/// </summary>
		internal Authorizations (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Shared JNI binding for the Java Authorizations class; the constructors and getters
		/// resolve their ids through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/model/Authorizations", typeof (Authorizations));


		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Authorizations () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java object, returning here avoids
			// allocating a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// The ()V descriptor selects the Java no-argument constructor. The handle is stored
			// between the start and finish calls, so this wrapper owns the new local reference
			// before the constructor body runs in Java.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe bool IsAccountStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='isAccountStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAccountStatus", "()Z", "")]
			get {
				const string __id = "isAccountStatus.()Z";
				try {
					// A nonvirtual JNI call yields the Java boolean as a .NET bool with no
					// reference to release. The other boolean getters below follow this pattern
					// with their own name.signature keys.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsFacialAllowed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='isFacialAllowed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isFacialAllowed", "()Z", "")]
			get {
				const string __id = "isFacialAllowed.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsLicenseKeyActivated {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='isLicenseKeyActivated' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLicenseKeyActivated", "()Z", "")]
			get {
				const string __id = "isLicenseKeyActivated.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsNfcReadingAllowed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='isNfcReadingAllowed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isNfcReadingAllowed", "()Z", "")]
			get {
				const string __id = "isNfcReadingAllowed.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsOnlyExtractionMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='isOnlyExtractionMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isOnlyExtractionMode", "()Z", "")]
			get {
				const string __id = "isOnlyExtractionMode.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe global::Com.Valridex.Acuantcommon.Type.ProcessingMode ProcessingMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Authorizations']/method[@name='getProcessingMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProcessingMode", "()Lcom/valridex/acuantcommon/type/ProcessingMode;", "")]
			get {
				const string __id = "getProcessingMode.()Lcom/valridex/acuantcommon/type/ProcessingMode;";
				try {
					// The result is an object reference rather than a primitive, so it has to be
					// turned into a wrapper.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject returns the managed ProcessingMode peer for the Java constant and
					// takes over the local reference, so the reference is not left behind after
					// the getter returns.
					return global::Java.Lang.Object.GetObject<Com.Valridex.Acuantcommon.Type.ProcessingMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
