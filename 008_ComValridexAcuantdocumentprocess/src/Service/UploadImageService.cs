/*
 * Binds the Java class UploadImageService, a WebService subclass, and gives it two public
 * constructors that differ only in their third argument: an EvaluatedImageData or an IdData, each
 * alongside IdOptions, an instance ID and an IUploadImageListener. Each constructor converts its
 * arguments to JNI values, allocates the Java object, attaches it to this wrapper and then runs
 * the matching four-argument Java constructor, chosen by its JNI signature string. DoInBackground
 * and OnPostExecute forward to the Java methods of the same names, and every lookup goes through
 * the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadImageService']"
	[global::Android.Runtime.Register("com/valridex/acuantdocumentprocessing/service/UploadImageService", DoNotGenerateAcw=true)]
	public sealed class UploadImageService : global::Com.Valridex.Acuantdocumentprocessing.Service.WebService
	{
		/// <summary>
		/// Pairs the JNI class name with this managed type; both constructors and both methods
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/service/UploadImageService", typeof (UploadImageService));

		/// <summary>
		/// Shadows the WebService class_ref with this class's own handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives inherited code this class's table rather than the base class's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class this wrapper maps to; ThresholdType below is its managed side.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapper for an already existing Java object; no Java constructor runs.
		/// </summary>
		internal UploadImageService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadImageService']/constructor[@name='UploadImageService' and count(parameter)=4 and parameter[1][@type='com.valridex.acuantdocumentprocessing.model.IdOptions'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.valridex.acuantdocumentprocessing.model.EvaluatedImageData'] and parameter[4][@type='com.valridex.acuantdocumentprocessing.service.listener.UploadImageListener']]"
		[Register (".ctor", "(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/EvaluatedImageData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", "")]
		public unsafe UploadImageService (global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions options, global::System.String instanceID, global::Com.Valridex.Acuantdocumentprocessing.Model.EvaluatedImageData imageData, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IUploadImageListener uploadImageListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a Java object is already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Only the instance ID needs conversion; the other arguments are already Java objects
			// and pass their handles.
			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			try {
				// Four slots in signature order: options, instanceID, imageData, listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Any null object argument is passed as a zero handle, so Java receives null for
				// it.
				__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [1] = new JniArgumentValue (native_instanceID);
				__args [2] = new JniArgumentValue (imageData == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageData).Handle);
				__args [3] = new JniArgumentValue (uploadImageListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) uploadImageListener).Handle);
				// This signature names EvaluatedImageData as the third parameter, which picks the
				// Java constructor taking it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/EvaluatedImageData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this.GetType (), __args);
				// The wrapper takes over the local reference to the allocated object before the
				// Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/EvaluatedImageData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this, __args);
			} finally {
				// Frees the instance ID string whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_instanceID);
				// Keeps options, imageData and the listener reachable until the Java constructor
				// has returned, so their handles stay valid.
				GC.KeepAlive (options);
				GC.KeepAlive (imageData);
				GC.KeepAlive (uploadImageListener);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadImageService']/constructor[@name='UploadImageService' and count(parameter)=4 and parameter[1][@type='com.valridex.acuantdocumentprocessing.model.IdOptions'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.valridex.acuantdocumentprocessing.model.IdData'] and parameter[4][@type='com.valridex.acuantdocumentprocessing.service.listener.UploadImageListener']]"
		[Register (".ctor", "(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/IdData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", "")]
		public unsafe UploadImageService (global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions options, global::System.String instanceID, global::Com.Valridex.Acuantdocumentprocessing.Model.IdData idData, global::Com.Valridex.Acuantdocumentprocessing.Service.Listener.IUploadImageListener uploadImageListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructor when a Java object already exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_instanceID = JNIEnv.NewString (instanceID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [1] = new JniArgumentValue (native_instanceID);
				// Only this slot differs from the other constructor: it carries the IdData handle.
				__args [2] = new JniArgumentValue (idData == null ? IntPtr.Zero : ((global::Java.Lang.Object) idData).Handle);
				__args [3] = new JniArgumentValue (uploadImageListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) uploadImageListener).Handle);
				// The IdData signature selects the other Java constructor; a managed caller
				// passing a bare null as the third argument must cast it, since both overloads
				// would otherwise fit.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/IdData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this.GetType (), __args);
				// From here on this wrapper owns the Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valridex/acuantdocumentprocessing/model/IdOptions;Ljava/lang/String;Lcom/valridex/acuantdocumentprocessing/model/IdData;Lcom/valridex/acuantdocumentprocessing/service/listener/UploadImageListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_instanceID);
				GC.KeepAlive (options);
				GC.KeepAlive (idData);
				// Listener wrapper kept alive through the Java constructor call.
				GC.KeepAlive (uploadImageListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadImageService']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Void;", "")]
		unsafe Java.Lang.Void DoInBackground (global::Java.Lang.Object[] objects)
		{
			// Java array copy of objects, released in the finally block.
			IntPtr native_objects = JNIEnv.NewArray (objects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_objects);
			// Dispatch is virtual, so any Java override of doInBackground is what runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Void;", this, __args);
				// The returned Void wrapper owns the local reference; a zero handle gives null.
				return Java.Lang.Object.GetObject<Java.Lang.Void> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (objects != null) {
					// Writes Java-side element changes back into objects, then frees the Java
					// array; both steps are skipped for a null array.
					JNIEnv.CopyArray (native_objects, objects);
					JNIEnv.DeleteLocalRef (native_objects);
				}
				GC.KeepAlive (objects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.service']/class[@name='UploadImageService']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Void']]"
		[Register ("onPostExecute", "(Ljava/lang/Void;)V", "")]
		unsafe void OnPostExecute (Java.Lang.Void o)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null o is passed as a zero handle, which Java reads as null.
				__args [0] = new JniArgumentValue (o == null ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
			// The key is the method name plus JNI signature joined by a dot.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				// o stays reachable until the Java call returns.
				GC.KeepAlive (o);
			}
		}

	}
}
