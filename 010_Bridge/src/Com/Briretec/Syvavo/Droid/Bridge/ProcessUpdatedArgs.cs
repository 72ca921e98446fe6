/*
 * Reads the state of one scan step from its Java object through three getters. Each getter is a
 * fresh JNI call with no caching, so every read reflects the Java object at that moment. Object
 * results come back as local references that the returned wrappers take over, and the exit flag
 * comes back as a plain boolean.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	/// <summary>
	/// What the bridge reports on each step of a scan: the state it reached, whether the scan
	/// should end, and the error that ended it, if any.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/class[@name='ProcessUpdatedArgs']"
	[Register ("com/briretec/syvavo/droid/bridge/ProcessUpdatedArgs", DoNotGenerateAcw = true)]
	public sealed class ProcessUpdatedArgs : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/ProcessUpdatedArgs", typeof (ProcessUpdatedArgs));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so no outside code wraps references as this type; listeners receive instances
		/// through ProcessStateUpdated.
		/// </summary>
		internal ProcessUpdatedArgs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe Common.ProcessStates CurrentState
		{
			[Register ("getCurrentState", "()Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;", "")]
			get
			{
				// The id joins the Java method name and its JNI signature with a dot, and the
				// member table looks the method up by it. The return type in the signature must
				// match the Java getter exactly.
				const string id = "getCurrentState.()Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;";
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				// TransferLocalRef lets the wrapper free the local reference from the call; a null
				// Java result comes back as null.
				return GetObject<Common.ProcessStates> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe Common.CommonError Error
		{
			[Register ("getError", "()Lcom/briretec/syvavo/droid/bridge/Common$CommonError;", "")]
			get
			{
				const string id = "getError.()Lcom/briretec/syvavo/droid/bridge/Common$CommonError;";
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				return GetObject<Common.CommonError> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool ShouldExit
		{
			[Register ("getShouldExit", "()Z", "")]
			get
			{
				// A primitive result, so there is no reference to release.
				const string id = "getShouldExit.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id, this, null);
			}
		}
	}
}
