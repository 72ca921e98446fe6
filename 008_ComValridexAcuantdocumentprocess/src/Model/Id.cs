/*
 * Exposes a Java IdData object to .NET through JNI. Two properties read and write its
 * barcodeString and image fields directly on the Java instance, so nothing is stored on the
 * managed side and each read sees the current Java value. One static peer-members table, built
 * once for the class, resolves those fields by name and type descriptor. It also supplies the
 * class and type that the runtime base class asks for. The parameterless constructor creates a new
 * Java object, while the protected one wraps a Java instance that already exists.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Valridex.Acuantdocumentprocessing.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdData']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/IdData", DoNotGenerateAcw=true)]
	public class IdData : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdData']/field[@name='barcodeString']"
		[Register ("barcodeString")]
		public string BarcodeString {
			// Reads the field as a local reference and passes it to GetString with
			// TransferLocalRef, which converts it to a .NET string and frees the reference; a null
			// Java field gives null.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a local reference to a new Java string (null gives a zero
				// handle, which clears the field). The field keeps its own reference to the
				// string, so the local one is deleted in finally, even if SetValue throws, to keep
				// the JNI local-reference table from filling up.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("barcodeString.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdData']/field[@name='image']"
		[Register ("image")]
		public global::Android.Graphics.Bitmap Image {
			get {
				// The Bitmap wrapper takes ownership of the returned local reference; a null field
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceFields.GetObjectValue ("image.Landroid/graphics/Bitmap;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference to the bitmap's Java object;
				// deleting it afterwards leaves both the managed Bitmap and the stored field
				// intact.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("image.Landroid/graphics/Bitmap;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IdData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keys such as "image.Landroid/graphics/Bitmap;" are resolved when first used, so a name
		/// or descriptor that does not match the Java class fails at that access, not when this
		/// table is built.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/IdData", typeof (IdData));
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdData']/constructor[@name='IdData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IdData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the runtime has already bound this object to an
			// existing Java instance, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference reference;
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing the runtime type rather than IdData lets a managed subclass have its own
				// Java class instantiated.
				reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), __args);
				// TransferLocalRef hands ownership of the new reference to this object, binding it
				// to the Java instance before FinishCreateInstance completes construction.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
