/*
 * Binds the Java class GetDocumentClassificationService, a WebService subclass, so managed code
 * can create it from an instance ID and an IDocumentClassificationListener. Creation is two-phase:
 * the Java object is allocated and attached to this wrapper, and only then is its two-argument
 * constructor run. DoInBackground and OnPostExecute pass their arguments to the Java methods of
 * the same names and return what Java returns; all lookups go through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDocumentClassificationService']"
	[global::Android.Runtime.Register("com/valridex/acuantdocumentprocessing/service/GetDocumentClassificationService", DoNotGenerateAcw=true)]
	public sealed class GetDocumentClassificationService : global::Com.Valridex.Acuantdocumentprocessing.Service.WebService
	{
		/// <summary>
		/// Holds the JNI class name and the managed type together; the class and method lookups
		/// used below go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/GetDocumentClassificationService", typeof (GetDocumentClassificationService));

		/// <summary>
		/// Shadows the WebService class_ref with the handle of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets shared base code reach the method table of this class rather than that of
			// WebService.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base object which Java class and managed type
			// this wrapper corresponds to.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference already exists and only needs a managed wrapper; nothing is
		/// constructed on the Java side.
		/// </summary>
		internal GetDocumentClassificationService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDocumentClassificationService']/constructor[@name='GetDocumentClassificationService' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.valridex.acuantdocumentprocessing.service.listener.DocumentClassificationListener']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/DocumentClassificationListener;)V", "")]
		public unsafe GetDocumentClassificationService (global::System.String instanceID, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IDocumentClassificationListener documentClassificationListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here when the wrapper already owns a Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			try {
				// Two slots: the instance ID string first, then the listener, matching the JNI
				// constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_instanceID);
				// A null listener is sent to Java as null.
				__args [1] = new JniArgumentValue (documentClassificationListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) documentClassificationListener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/DocumentClassificationListener;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated and attached in the two steps
				// above, using the same signature string.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/DocumentClassificationListener;)V", this, __args);
			} finally {
				// Released even when construction throws, since local references otherwise
				// accumulate until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_instanceID);
				GC.KeepAlive (documentClassificationListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDocumentClassificationService']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Void;", "")]
		unsafe Java.Lang.Void DoInBackground (global::Java.Lang.Object[] objects)
		{
			IntPtr native_objects = JNIEnv.NewArray (objects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_objects);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Void;", this, __args);
				// A zero result handle yields null instead of a wrapper.
				return Java.Lang.Object.GetObject<Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null managed array has a Java copy; its elements are synced back,
				// then the copy is released.
				if (objects != null) {
					JNIEnv.CopyArray (native_objects, objects);
					JNIEnv.DeleteLocalRef (native_objects);
				}
				GC.KeepAlive (objects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDocumentClassificationService']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Void']]"
		[Register ("onPostExecute", "(Ljava/lang/Void;)V", "")]
		unsafe void OnPostExecute (Java.Lang.Void o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			// The lookup key is the method name and JNI signature joined by a dot; dispatch is
			// virtual.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				// Keeps o reachable until Java has finished with its handle.
				GC.KeepAlive (o);
			}
		}

	}
}
