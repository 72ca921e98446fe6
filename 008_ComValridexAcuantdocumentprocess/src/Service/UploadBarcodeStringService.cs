/*
 * Binds the Java class UploadBarcodeStringService, a WebService subclass, so managed code can
 * create it from an instance ID, a barcode string and an IUploadImageListener and then invoke it.
 * The constructor turns both strings into Java strings, allocates the Java object, attaches it to
 * this wrapper and runs the three-argument Java constructor, freeing the strings afterwards.
 * DoInBackground and OnPostExecute forward to the Java methods of the same names, all resolved
 * through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadBarcodeStringService']"
	[global::Android.Runtime.Register("com/valridex/acuantdocumentprocessing/service/UploadBarcodeStringService", DoNotGenerateAcw=true)]
	public sealed class UploadBarcodeStringService : global::Com.Valridex.Acuantdocumentprocessing.Service.WebService
	{
		/// <summary>
		/// Keyed by the JNI class name; the class handle and method lookups for this wrapper all
		/// come from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/UploadBarcodeStringService", typeof (UploadBarcodeStringService));

		/// <summary>
		/// Hides the inherited class_ref so that this type reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// Handle of this class, so the base type knows which Java class this wrapper stands
			// for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java reference that already exists, without running any Java constructor.
		/// </summary>
		internal UploadBarcodeStringService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadBarcodeStringService']/constructor[@name='UploadBarcodeStringService' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.valridex.acuantdocumentprocessing.service.listener.UploadImageListener']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", "")]
		public unsafe UploadBarcodeStringService (global::System.String instanceID, global::System.String barcodeString, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IUploadImageListener uploadImageListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the wrapper already has a Java object, the constructor does nothing more.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			// Second Java string; like the first, a local reference freed in the finally block.
			IntPtr native_barcodeString = JNIEnv.NewString (barcodeString);
			try {
				// Slots go in the order instanceID, barcodeString, listener, as in the JNI
				// signature; swapping the two strings would still compile but hand each to the
				// wrong Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_instanceID);
				__args [1] = new JniArgumentValue (native_barcodeString);
				__args [2] = new JniArgumentValue (uploadImageListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) uploadImageListener).Handle);
				// Allocates the Java object; the signature string selects the constructor taking
				// two strings and a listener.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the attached object with the same arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_instanceID);
				// Both string references are released here, so they are freed even if construction
				// throws.
				JNIEnv.DeleteLocalRef (native_barcodeString);
				GC.KeepAlive (uploadImageListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadBarcodeStringService']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Void;", "")]
		unsafe Java.Lang.Void DoInBackground (global::Java.Lang.Object[] objects)
		{
			IntPtr native_objects = JNIEnv.NewArray (objects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_objects);
			// Virtual call to the Java doInBackground, keyed by name and JNI signature.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Void;", this, __args);
				// Takes ownership of the returned local reference; a zero handle gives null.
				return Java.Lang.Object.GetObject<Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and release happen only when objects is not null.
				if (objects != null) {
					JNIEnv.CopyArray (native_objects, objects);
					JNIEnv.DeleteLocalRef (native_objects);
				}
				GC.KeepAlive (objects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadBarcodeStringService']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Void']]"
		[Register ("onPostExecute", "(Ljava/lang/Void;)V", "")]
		unsafe void OnPostExecute (Java.Lang.Void o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null o becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				GC.KeepAlive (o);
			}
		}

	}
}
