/*
 * Calls Java's initializer entry points from .NET, both as static methods and as instance methods
 * on the nested Companion object. Every wrapper follows the same path. It first turns managed
 * arguments into JNI local references: strings through NewString, the package list through
 * JavaList, and a Stream through InputStreamAdapter. It then fills an argument array in the exact
 * order of the JNI signature and invokes the Java method by its "name.signature" key. The
 * Initialize-style methods wrap the returned AsyncTask as a managed object, while ParseXml returns
 * nothing. Each finally block deletes only the local references that the method itself created,
 * and keeps the managed arguments alive until the Java call has returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Initializer {
	/// <summary>
	/// <para>Main class responsible with SDK initialization.</para>
	/// </summary>
	/// <java-name>com/valridex/acuantcommon/initializer/ValridexInitializer</java-name>
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/ValridexInitializer", DoNotGenerateAcw=true)]
	public sealed class ValridexInitializer : global::Java.Lang.Object {
	
	
		/// <summary>
		/// Java class info for the initializer class. Static and instance method calls below look
		/// up their targets through it, using the "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/ValridexInitializer", typeof (ValridexInitializer));
	
		/// <summary>
		/// Handle of the Java initializer class. The new modifier hides the base member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members, so JNI calls made through
			// the base class resolve against this Java class and managed type.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether the managed object takes
		/// ownership of the handle or leaves it with the caller.
		/// </summary>
		internal ValridexInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
	
	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcommon.initializer']/class[@name='ValridexInitializer']/constructor[@name='ValridexInitializer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValridexInitializer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set once the base constructor returns means a Java object
			// is already bound to this instance, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
	
				// Creation takes two steps: StartCreateInstance allocates the object for the
				// runtime type, SetHandle takes over the local reference, and FinishCreateInstance
				// runs the no-argument Java constructor on it.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	
		/// <summary>
		/// Calls the static Java initialize method and returns its AsyncTask. The argument slots
		/// must match the signature order of String, Context, List and callback, because JNI does
		/// not check types at the call site.
		/// </summary>
		[global::Android.Runtime.Register ("initialize", "(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", "")]
		public static unsafe global::Android.OS.AsyncTask Initialize (string filePath, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback)
		{
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			// Java List built from the managed package list. This method owns the local reference
			// and deletes it in finally.
			IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_filePath);
				// context and callback are already Java objects, so their existing handles are
				// passed without creating new references, and a null becomes a null Java
				// reference. That is why finally does not delete them.
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [2] = new JniArgumentValue (native_packages);
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("initialize.(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", __args);
				// The returned local reference is handed over with TransferLocalRef, so the
				// managed AsyncTask owns it and it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the references created above are deleted. Each GC.KeepAlive keeps a managed
				// object reachable until after the Java call, because once its raw handle has been
				// taken, nothing else in the method refers to it.
				JNIEnv.DeleteLocalRef (native_filePath);
				JNIEnv.DeleteLocalRef (native_packages);
				GC.KeepAlive (context);
				GC.KeepAlive (packages);
				GC.KeepAlive (callback);
			}
		}
	
		/// <summary>
		/// Same as Initialize, with a token string inserted as the second argument. The five slots
		/// follow that order (path, token, context, packages, callback), and moving the token would
		/// shift every later slot.
		/// </summary>
		[global::Android.Runtime.Register ("initializeWithToken", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", "")]
		public static unsafe global::Android.OS.AsyncTask InitializeWithToken (string filePath, string token, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback)
		{
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			// The token gets its own local reference, which is deleted in finally alongside the
			// path and the list.
			IntPtr native_token = JNIEnv.NewString (token);
			IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (native_token);
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [3] = new JniArgumentValue (native_packages);
				__args [4] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("initializeWithToken.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				JNIEnv.DeleteLocalRef (native_token);
				JNIEnv.DeleteLocalRef (native_packages);
				GC.KeepAlive (context);
				GC.KeepAlive (packages);
				GC.KeepAlive (callback);
			}
		}
	
		/// <summary>
		/// Marked Obsolete and bound to the Java method spelled "intialize". It takes the same
		/// values as InitializeWithToken, but the token comes last. The lookup string must match
		/// the Java name and signature exactly, or the call fails to resolve.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		[global::Android.Runtime.Register ("intialize", "(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;Ljava/lang/String;)Landroid/os/AsyncTask;", "")]
		public static unsafe global::Android.OS.AsyncTask Intialize (string filePath, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback, string token)
		{
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [2] = new JniArgumentValue (native_packages);
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The token fills the fifth slot, matching the trailing String in this method's
				// signature.
				__args [4] = new JniArgumentValue (native_token);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("intialize.(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;Ljava/lang/String;)Landroid/os/AsyncTask;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				JNIEnv.DeleteLocalRef (native_packages);
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (context);
				GC.KeepAlive (packages);
				GC.KeepAlive (callback);
			}
		}
	
		/// <summary>
		/// Hands a .NET Stream to the static Java parseXml as a Java InputStream through an
		/// adapter. Any reading of it happens through that adapter, and nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("parseXml", "(Ljava/io/InputStream;)V", "")]
		public static unsafe void ParseXml (global::System.IO.Stream inputStream)
		{
			IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inputStream);
				_members.StaticMethods.InvokeVoidMethod ("parseXml.(Ljava/io/InputStream;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inputStream);
				// Keeps the Stream reachable until the Java call has returned, because the adapter
				// handle is the only thing passed to Java.
				GC.KeepAlive (inputStream);
			}
		}
	
		/// <summary>
		/// Same as the one-argument ParseXml, with a token string passed as the second argument.
		/// </summary>
		[global::Android.Runtime.Register ("parseXml", "(Ljava/io/InputStream;Ljava/lang/String;)V", "")]
		public static unsafe void ParseXml (global::System.IO.Stream inputStream, string token)
		{
			IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_inputStream);
				__args [1] = new JniArgumentValue (native_token);
				_members.StaticMethods.InvokeVoidMethod ("parseXml.(Ljava/io/InputStream;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inputStream);
				JNIEnv.DeleteLocalRef (native_token);
				// No KeepAlive is needed for token, because NewString gave Java its own string
				// reference. That reference was deleted just above, independently of the managed
				// string.
				GC.KeepAlive (inputStream);
			}
		}
	
		/// <summary>
		/// Peer for the Java companion object. It exposes the same operations as instance methods,
		/// called on the object it wraps.
		/// </summary>
		[global::Android.Runtime.Register ("com/valridex/acuantcommon/initializer/ValridexInitializer$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
		
		
			/// <summary>
			/// Separate Java class info keyed to the companion's own class name. It is not shared
			/// with the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/initializer/ValridexInitializer$Companion", typeof (ValridexInitializer.Companion));
		
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
		
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
		
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
		
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		
			/// <summary>
			/// The only constructor, and it is internal, so a Companion can only wrap a Java
			/// reference obtained elsewhere and cannot create one.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		
			[global::Android.Runtime.Register ("initialize", "(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", "")]
			public unsafe global::Android.OS.AsyncTask Initialize (string filePath, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback)
			{
				IntPtr native_filePath = JNIEnv.NewString (filePath);
				IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_filePath);
					__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [2] = new JniArgumentValue (native_packages);
					__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// A nonvirtual call on this object. The companion class's own initialize runs
					// even if a subclass overrides it. The argument handling and cleanup match the
					// static Initialize.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("initialize.(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_filePath);
					JNIEnv.DeleteLocalRef (native_packages);
					GC.KeepAlive (context);
					GC.KeepAlive (packages);
					GC.KeepAlive (callback);
				}
			}
		
			[global::Android.Runtime.Register ("initializeWithToken", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", "")]
			public unsafe global::Android.OS.AsyncTask InitializeWithToken (string filePath, string token, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback)
			{
				IntPtr native_filePath = JNIEnv.NewString (filePath);
				IntPtr native_token = JNIEnv.NewString (token);
				IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_filePath);
					__args [1] = new JniArgumentValue (native_token);
					__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [3] = new JniArgumentValue (native_packages);
					__args [4] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Nonvirtual call to initializeWithToken with the same five-slot order as the
					// static variant.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("initializeWithToken.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;)Landroid/os/AsyncTask;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_filePath);
					JNIEnv.DeleteLocalRef (native_token);
					JNIEnv.DeleteLocalRef (native_packages);
					GC.KeepAlive (context);
					GC.KeepAlive (packages);
					GC.KeepAlive (callback);
				}
			}
		
			[global::System.Obsolete (@"deprecated")]
			[global::Android.Runtime.Register ("intialize", "(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;Ljava/lang/String;)Landroid/os/AsyncTask;", "")]
			public unsafe global::Android.OS.AsyncTask Intialize (string filePath, global::Android.Content.Context context, global::System.Collections.Generic.IList<IValridexPackage> packages, IValridexPackageCallback callback, string token)
			{
				IntPtr native_filePath = JNIEnv.NewString (filePath);
				IntPtr native_packages = global::Android.Runtime.JavaList<IValridexPackage>.ToLocalJniHandle (packages);
				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_filePath);
					__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [2] = new JniArgumentValue (native_packages);
					__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					__args [4] = new JniArgumentValue (native_token);
					// Nonvirtual call to the Java method spelled "intialize", with the token in
					// the last slot.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("intialize.(Ljava/lang/String;Landroid/content/Context;Ljava/util/List;Lcom/valridex/acuantcommon/initializer/IValridexPackageCallback;Ljava/lang/String;)Landroid/os/AsyncTask;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.OS.AsyncTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_filePath);
					JNIEnv.DeleteLocalRef (native_packages);
					JNIEnv.DeleteLocalRef (native_token);
					GC.KeepAlive (context);
					GC.KeepAlive (packages);
					GC.KeepAlive (callback);
				}
			}
		
			[global::Android.Runtime.Register ("parseXml", "(Ljava/io/InputStream;)V", "")]
			public unsafe void ParseXml (global::System.IO.Stream inputStream)
			{
				IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_inputStream);
					// Nonvirtual void call to parseXml on this companion object, given the adapted
					// stream.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("parseXml.(Ljava/io/InputStream;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_inputStream);
					GC.KeepAlive (inputStream);
				}
			}
		
			[global::Android.Runtime.Register ("parseXml", "(Ljava/io/InputStream;Ljava/lang/String;)V", "")]
			public unsafe void ParseXml (global::System.IO.Stream inputStream, string token)
			{
				IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_inputStream);
					__args [1] = new JniArgumentValue (native_token);
					// Nonvirtual void call to parseXml with the stream and token. The token's
					// reference is deleted in finally, just as in the static variant.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("parseXml.(Ljava/io/InputStream;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_inputStream);
					JNIEnv.DeleteLocalRef (native_token);
					GC.KeepAlive (inputStream);
				}
			}
		
		}
	
	}
}
