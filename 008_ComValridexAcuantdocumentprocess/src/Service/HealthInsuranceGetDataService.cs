/*
 * Lets managed code construct and drive the Java class HealthInsuranceGetDataService, a WebService
 * subclass. Its public constructor takes only an instance ID and an IGetDataListener, with no
 * Credential, and builds the Java object through the two-argument constructor in a start, attach,
 * finish sequence. DoInBackground and OnPostExecute convert their arguments to JNI values and call
 * the Java methods, with the static _members table supplying the class handle and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='HealthInsuranceGetDataService']"
	[global::Android.Runtime.Register("com/valridex/acuantdocumentprocessing/service/HealthInsuranceGetDataService", DoNotGenerateAcw=true)]
	public sealed class HealthInsuranceGetDataService : global::Com.Valridex.Acuantdocumentprocessing.Service.WebService
	{
		/// <summary>
		/// Static, so one class lookup serves every instance; the class name string has to match
		/// the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/HealthInsuranceGetDataService", typeof (HealthInsuranceGetDataService));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overrides the base table so calls made by inherited code resolve against this class.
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
			// Managed counterpart of ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapper constructor for a Java object that already exists; transfer tells how the
		/// incoming reference is owned.
		/// </summary>
		internal HealthInsuranceGetDataService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='HealthInsuranceGetDataService']/constructor[@name='HealthInsuranceGetDataService' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.valridex.acuantdocumentprocessing.service.listener.GetDataListener']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", "")]
		public unsafe HealthInsuranceGetDataService (global::System.String instanceID, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IGetDataListener getDataListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early keeps an existing Java peer instead of building another.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts the managed string to a Java string held by a local reference, deleted in
			// the finally block whatever happens.
			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_instanceID);
				__args [1] = new JniArgumentValue (getDataListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) getDataListener).Handle);
				// First step of construction: allocates the Java object for this type and returns
				// its local reference in __r.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", this.GetType (), __args);
				// Attaches the Java object to this wrapper, which now owns the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/service/listener/GetDataListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_instanceID);
				// Holds the listener wrapper until after the Java constructor, so its handle stays
				// valid during the call.
				GC.KeepAlive (getDataListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='HealthInsuranceGetDataService']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Void;", "")]
		unsafe Java.Lang.Void DoInBackground (global::Java.Lang.Object[] objects)
		{
			// New Java array holding the element references; released in the finally block.
			IntPtr native_objects = JNIEnv.NewArray (objects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_objects);
			// Calls the Java doInBackground on this object, so Java overrides take effect.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Void;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Pushes any elements Java replaced back into objects, then frees the Java array.
				if (objects != null) {
					JNIEnv.CopyArray (native_objects, objects);
					JNIEnv.DeleteLocalRef (native_objects);
				}
				GC.KeepAlive (objects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='HealthInsuranceGetDataService']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Void']]"
		[Register ("onPostExecute", "(Ljava/lang/Void;)V", "")]
		unsafe void OnPostExecute (Java.Lang.Void o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes Java null when o is null.
				__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				// Guards o against collection while Java still uses its handle.
				GC.KeepAlive (o);
			}
		}

	}
}
