/*
 * Exposes the Java class com/valridex/acuantdocumentprocessing/service/GetDataService to managed
 * code as a sealed subclass of WebService. The public constructor turns an instance ID string, a
 * Credential and an IGetDataListener into JNI arguments, allocates the Java object and then runs
 * its three-argument Java constructor. DoInBackground and OnPostExecute forward to the Java
 * methods of the same names through the static _members table, which holds the class reference and
 * method lookups shared by every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDataService']"
	[global::Android.Runtime.Register("com/valridex/acuantdocumentprocessing/service/GetDataService", DoNotGenerateAcw=true)]
	public sealed class GetDataService : global::Com.Valridex.Acuantdocumentprocessing.Service.WebService
	{
		/// <summary>
		/// One table per class, keyed by the JNI class name; every member below resolves its Java
		/// class and methods through it, so the name must match the Register attribute on the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/GetDataService", typeof (GetDataService));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal GetDataService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDataService']/constructor[@name='GetDataService' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.valridex.acuantcommon.model.Credential'] and parameter[3][@type='com.valridex.acuantdocumentprocessing.service.listener.GetDataListener']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Credential;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", "")]
		public unsafe GetDataService (global::System.String instanceID, global::Com.Valridex.Acuantcommon.Model.Credential credential, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IGetDataListener getDataListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this wrapper, so no second
			// Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Java needs its own string; this local reference lives only for this call and is
			// released in the finally block.
			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_instanceID);
				// A null credential or listener is passed as a zero handle, which Java receives as
				// null.
				__args [1] = new JniArgumentValue (credential == null ? IntPtr.Zero : ((global::Java.Lang.Object) credential).Handle);
				__args [2] = new JniArgumentValue (getDataListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) getDataListener).Handle);
				// Allocates the Java object without running its constructor yet; because the class
				// is sealed, GetType() is always GetDataService.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Credential;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", this.GetType (), __args);
				// Binds the new object to this wrapper, which takes ownership of the local
				// reference, before FinishCreateInstance runs the Java constructor on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Credential;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_instanceID);
				// Keeps the managed wrappers, and with them the Java objects whose handles were
				// passed, reachable until the Java constructor has returned.
				GC.KeepAlive (credential);
				GC.KeepAlive (getDataListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDataService']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Void;", "")]
		unsafe Java.Lang.Void DoInBackground (global::Java.Lang.Object[] objects)
		{
			// Copies the managed array into a new Java Object[] held by a local reference.
			IntPtr native_objects = JNIEnv.NewArray (objects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_objects);
			// Dispatched virtually, so a Java override of doInBackground is the one that runs; the
			// key joins the method name and JNI signature with a dot.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Void;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Writes element changes made on the Java side back into the caller's array before
				// the Java copy is released; skipped for a null array.
				if (objects != null) {
					JNIEnv.CopyArray (native_objects, objects);
					JNIEnv.DeleteLocalRef (native_objects);
				}
				GC.KeepAlive (objects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='GetDataService']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Void']]"
		[Register ("onPostExecute", "(Ljava/lang/Void;)V", "")]
		unsafe void OnPostExecute (Java.Lang.Void o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				GC.KeepAlive (o);
			}
		}

	}
}
