/*
 * Lets managed code call the static Java methods of a credential helper class and get their Java
 * string results as .NET strings. Each overload turns its managed arguments into JNI values and
 * calls the Java method picked by name and signature through the shared _members table. It then
 * copies the returned Java string into a managed string. Local references the method created are
 * released in a finally block, so they are freed even when the Java call throws. Arguments that
 * already have a Java peer are not deleted; they are kept alive until the call returns.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Helper {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/helper/CredentialHelper", DoNotGenerateAcw=true)]
	public sealed class CredentialHelper : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class reference from _members, reported through ThresholdClass.
		/// </summary>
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
		/// Wraps an existing Java instance; the class has no public constructor, and its other
		/// members are static.
		/// </summary>
		internal CredentialHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']/method[@name='basic' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("basic", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Basic (string userName, string password)
		{
			// NewString makes a new Java string local reference for each argument. These belong to
			// this method and are deleted in finally so they do not pile up in the JNI local
			// reference table over repeated calls.
			IntPtr native_userName = global::Android.Runtime.JNIEnv.NewString (userName);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			// The signature picks the two-string overload; the three-string and
			// string-plus-Charset overloads below share the Java name basic and differ only in
			// their signatures.
			const string __id = "basic.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				// InvokeObjectMethod returns a local reference to the Java string result.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef makes GetString release that local reference after copying it,
				// so the result needs no separate delete.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the call throws, so both string references are always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']/method[@name='basic' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("basic", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Basic (string userName, string password, string subscription)
		{
			IntPtr native_userName = global::Android.Runtime.JNIEnv.NewString (userName);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			// The third string is built the same way and released in finally with the other two.
			IntPtr native_subscription = global::Android.Runtime.JNIEnv.NewString (subscription);
			const string __id = "basic.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				__args [2] = new JniArgumentValue (native_subscription);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subscription);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']/method[@name='basic' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.nio.charset.Charset']]"
		[global::Android.Runtime.RegisterAttribute ("basic", "(Ljava/lang/String;Ljava/lang/String;Ljava/nio/charset/Charset;)Ljava/lang/String;", "")]
		public static unsafe string Basic (string userName, string password, global::Java.Nio.Charset.Charset charset)
		{
			IntPtr native_userName = global::Android.Runtime.JNIEnv.NewString (userName);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			const string __id = "basic.(Ljava/lang/String;Ljava/lang/String;Ljava/nio/charset/Charset;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				// The Charset already has a Java peer, so its existing handle is passed instead of
				// a new reference, and a null Charset is sent as IntPtr.Zero.
				__args [2] = new JniArgumentValue (charset == null ? IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
				// The Charset reference is not this method's to delete. KeepAlive keeps the
				// managed wrapper, and with it the handle, from being collected before the Java
				// call has finished.
				global::System.GC.KeepAlive (charset);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']/method[@name='getValridexAuthHeader' and count(parameter)=1 and parameter[1][@type='com.valridex.acuantcommon.model.Credential']]"
		[global::Android.Runtime.RegisterAttribute ("getValridexAuthHeader", "(Lcom/valridex/acuantcommon/model/Credential;)Ljava/lang/String;", "")]
		public static unsafe string GetValridexAuthHeader (global::Com.Valridex.Acuantcommon.Model.Credential credential)
		{
			const string __id = "getValridexAuthHeader.(Lcom/valridex/acuantcommon/model/Credential;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casting to object forces a plain reference comparison with null, so no equality
				// operator on Credential runs; a null credential is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((object) credential == null ? IntPtr.Zero : ((global::Java.Lang.Object) credential).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the credential wrapper alive until after the call, since only its raw
				// handle was passed to Java.
				global::System.GC.KeepAlive (credential);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcommon.helper']/class[@name='CredentialHelper']/method[@name='getValridexAuthHeader' and count(parameter)=2 and parameter[1][@type='com.valridex.acuantcommon.model.Credential'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("getValridexAuthHeader", "(Lcom/valridex/acuantcommon/model/Credential;Z)Ljava/lang/String;", "")]
		public static unsafe string GetValridexAuthHeader (global::Com.Valridex.Acuantcommon.Model.Credential credential, bool needsFullBasic)
		{
			const string __id = "getValridexAuthHeader.(Lcom/valridex/acuantcommon/model/Credential;Z)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object) credential == null ? IntPtr.Zero : ((global::Java.Lang.Object) credential).Handle);
				// The bool is passed as a Java boolean; this second argument is what separates
				// this overload's signature from the one-argument version above.
				__args [1] = new JniArgumentValue (needsFullBasic);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (credential);
			}
		}

		/// <summary>
		/// Lookup table for the helper class; all five static calls resolve their id strings
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/helper/CredentialHelper", typeof (CredentialHelper));
	}

}
