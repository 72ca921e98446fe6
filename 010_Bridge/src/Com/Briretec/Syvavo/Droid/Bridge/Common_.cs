/*
 * Gives .NET code access to a Java class and its nested Java types through JNI: it can create
 * instances, read and write their properties, and fetch enum constants. Each managed type holds
 * one static JniPeerMembers table named by the Java class's binary name. Every getter and setter
 * hands that table a "name.signature" id, and the table finds the Java method and calls it
 * non-virtually on the Java object behind the wrapper. The Java object is the only store of the
 * data, so nothing is cached on the managed side. Strings and other objects cross the boundary as
 * JNI local references, which are either passed to a wrapper with TransferLocalRef or deleted once
 * the call has finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	[Register ("com/briretec/syvavo/droid/bridge/Common", DoNotGenerateAcw = true)]
	public sealed partial class Common : Java.Lang.Object
	{
		/// <summary>
		/// Returns the raw JNI class handle held by this type's member table, for other code in the
		/// assembly that needs the class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Ties each instance to the type-wide member table, so the Java.Lang.Object base class
		/// resolves methods against this Java class rather than a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base class the same class handle that class_ref returns,
		/// so the base class and this type agree on which Java class this wrapper represents.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in the member table, which is typeof(Common) as passed to the
		/// XAPeerMembers constructor below.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as one returned from Java, instead of
		/// creating a new object; transfer says whether the wrapper takes over that reference or
		/// leaves it with the caller.
		/// </summary>
		internal Common (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Common () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			// If a handle is already present when the body runs, a Java object is already bound to
			// this wrapper, and returning here avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object by calling its constructor with signature "()V" (no
			// arguments, void), and gets back a local reference to the new object.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			// Binds the wrapper to the new object; TransferLocalRef lets the wrapper take over the
			// local reference, so it must not be deleted separately afterwards.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction for this wrapper; it comes after SetHandle because it needs
			// this object's handle already in place.
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		/// <summary>
		/// Shared by every Common instance and static member; the string has to match the Java
		/// class's binary name exactly, or method and field lookups through it fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common", typeof (Common));

		/// <summary>
		/// Wraps the nested Java class Common$CommonError, a holder for a single message string;
		/// ScanResult.Error returns instances of it.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$CommonError", DoNotGenerateAcw = true)]
		public sealed class CommonError : Java.Lang.Object
		{
			/// <summary>
			/// Class handle for Common$CommonError, resolved through this nested type's own member
			/// table and not through Common's.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Points base-class lookups at Common$CommonError's table, so that its methods are not
			/// searched for on the outer Java class.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for Common$CommonError.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with the Java class above, which is typeof(Common.CommonError).
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap a CommonError reference that came from Java, for example the one
			/// ScanResult.Error hands to GetObject.
			/// </summary>
			internal CommonError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new, empty Java CommonError through its no-argument constructor; the steps
			/// are the same guarded create, bind and finish sequence that Common's constructor
			/// follows.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe CommonError () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string id = "()V";
				// A wrapper that already has a handle at this point is already bound to a Java
				// object, so nothing is created.
				if (Handle != IntPtr.Zero)
					return;
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (id, this, null);
			}

			/// <summary>
			/// Each read or write crosses JNI to the Java getter or setter, so two reads in a row
			/// return whatever Java holds at each moment.
			/// </summary>
			public unsafe string Message
			{
				[Register ("getMessage", "()Ljava/lang/String;", "")]
				get
				{
					// The text before the dot is the Java method name; after it comes the JNI
					// signature, here no parameters and a java.lang.String return value.
					const string id = "getMessage.()Ljava/lang/String;";
					// The call is non-virtual, so it runs the getMessage implementation of
					// Common$CommonError itself and not an override in some subclass.
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					// Turns the returned local reference into a .NET string and releases the
					// reference; a Java null becomes a .NET null.
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setMessage", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setMessage.(Ljava/lang/String;)V";
					// Makes a Java string local reference from the .NET value; a null value yields
					// a zero handle, which Java receives as null.
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						// One argument slot, because the Java setter takes exactly one parameter;
						// stackalloc keeps the slot in this call frame with no heap allocation.
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						// Deleted in finally, so the local reference is released even when the
						// Java setter throws; if Java keeps the string, it holds its own reference
						// to it.
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Member table for Common$CommonError; the "$" in the name is how the JVM names nested
			/// classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$CommonError", typeof (Common.CommonError));
		}

		/// <summary>
		/// Wraps Common$Companion, which exposes integer values through Java getters; it has no
		/// public constructor, so instances can only come from references that Java hands back.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : Java.Lang.Object
		{
			/// <summary>
			/// Class handle for Common$Companion, taken from its own member table.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Directs base-class method lookups to Common$Companion's table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for Common$Companion.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for Common$Companion.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, which wraps a Companion reference supplied from Java.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Read-only, because only the getter exists here; the value is fetched from Java on
			/// every read rather than stored in a C# constant.
			/// </summary>
			public unsafe int EXCESSIVE_GLARE_THRESHOLD
			{
				[Register ("getEXCESSIVE_GLARE_THRESHOLD", "()I", "")]
				get
				{
					const string id = "getEXCESSIVE_GLARE_THRESHOLD.()I";
					// A primitive int comes back by value, so no JNI reference has to be released
					// after this call.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// Fetched from Java like the glare value above; "()I" declares a Java method with no
			/// parameters that returns an int.
			/// </summary>
			public unsafe int EXCESSIVE_SHARPNESS_THRESHOLD
			{
				[Register ("getEXCESSIVE_SHARPNESS_THRESHOLD", "()I", "")]
				get
				{
					const string id = "getEXCESSIVE_SHARPNESS_THRESHOLD.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// Each property reads one Java getter; this one calls getGLARE_THRESHOLD.
			/// </summary>
			public unsafe int GLARE_THRESHOLD
			{
				[Register ("getGLARE_THRESHOLD", "()I", "")]
				get
				{
					const string id = "getGLARE_THRESHOLD.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// Also an int read from Java; its meaning depends on code outside this wrapper, which
			/// only passes the value through.
			/// </summary>
			public unsafe int PROCESSING_FINISHED
			{
				[Register ("getPROCESSING_FINISHED", "()I", "")]
				get
				{
					const string id = "getPROCESSING_FINISHED.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// An int from getREQUEST_CAMERA_PHOTO, read again from Java on every access.
			/// </summary>
			public unsafe int REQUEST_CAMERA_PHOTO
			{
				[Register ("getREQUEST_CAMERA_PHOTO", "()I", "")]
				get
				{
					const string id = "getREQUEST_CAMERA_PHOTO.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// Last of the int getters on Companion; its access path is the same non-virtual Int32
			/// call as the others.
			/// </summary>
			public unsafe int SHARPNESS_THRESHOLD
			{
				[Register ("getSHARPNESS_THRESHOLD", "()I", "")]
				get
				{
					const string id = "getSHARPNESS_THRESHOLD.()I";
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
				}
			}

			/// <summary>
			/// Member table for Common$Companion; every getter above resolves its method through
			/// this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$Companion", typeof (Common.Companion));
		}

		/// <summary>
		/// Wraps Common$InitInfo, an object whose properties hold endpoint strings, credential
		/// strings, subscription strings, a scan mode and a button flag; callers fill it by setting
		/// properties after the no-argument constructor.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$InitInfo", DoNotGenerateAcw = true)]
		public sealed class InitInfo : Java.Lang.Object
		{
			/// <summary>
			/// Class handle for Common$InitInfo.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Points base-class lookups at Common$InitInfo's member table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for Common$InitInfo.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for Common$InitInfo.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an InitInfo reference that already exists on the Java side.
			/// </summary>
			internal InitInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Builds an empty Java InitInfo; every property stays at whatever the Java constructor
			/// sets until a setter is called.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe InitInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string id = "()V";
				// This guard skips creation when a Java object is already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (id, this, null);
			}

			/// <summary>
			/// Get and set both call Java directly; the string is copied across JNI in each
			/// direction, so changing the returned .NET string does not change the Java field.
			/// </summary>
			public unsafe string AcasEndpoint
			{
				[Register ("getAcasEndpoint", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getAcasEndpoint.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAcasEndpoint", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setAcasEndpoint.(Ljava/lang/String;)V";
					// New local reference for the string being stored; it is released in the
					// finally block below.
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Same get and set pattern as AcasEndpoint, but through getAssureIdEndpoint and
			/// setAssureIdEndpoint.
			/// </summary>
			public unsafe string AssureIdEndpoint
			{
				[Register ("getAssureIdEndpoint", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getAssureIdEndpoint.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAssureIdEndpoint", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setAssureIdEndpoint.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A string property for the basic subscription; it is unrelated in code to the
			/// ScanModes.Basic constant, and nothing here links the two.
			/// </summary>
			public unsafe string BasicSubscription
			{
				[Register ("getBasicSubscription", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getBasicSubscription.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setBasicSubscription", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setBasicSubscription.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A string property backed by getEnhancedSubscription and setEnhancedSubscription.
			/// </summary>
			public unsafe string EnhancedSubscription
			{
				[Register ("getEnhancedSubscription", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getEnhancedSubscription.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setEnhancedSubscription", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setEnhancedSubscription.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// An endpoint string kept only on the Java object.
			/// </summary>
			public unsafe string FacialMatchEndpoint
			{
				[Register ("getFacialMatchEndpoint", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getFacialMatchEndpoint.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setFacialMatchEndpoint", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setFacialMatchEndpoint.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Another endpoint string, moved across JNI in each direction.
			/// </summary>
			public unsafe string HealthInsuranceEndpoint
			{
				[Register ("getHealthInsuranceEndpoint", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getHealthInsuranceEndpoint.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setHealthInsuranceEndpoint", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setHealthInsuranceEndpoint.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// An endpoint string with the same local-reference handling as the other string
			/// setters.
			/// </summary>
			public unsafe string OzoneEndpoint
			{
				[Register ("getOzoneEndpoint", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getOzoneEndpoint.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setOzoneEndpoint", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setOzoneEndpoint.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Passed to Java as an ordinary java.lang.String, with nothing else done to it here;
			/// reading it back creates a new .NET string each time.
			/// </summary>
			public unsafe string Password
			{
				[Register ("getPassword", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getPassword.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setPassword", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setPassword.(Ljava/lang/String;)V";
					// The local reference is created before the try block, so the finally block
					// always has a reference to delete once the call has run.
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// An object-typed property: the value is a ScanModes enum wrapper, not a string or an
			/// int.
			/// </summary>
			public unsafe Common.ScanModes ScanMode
			{
				[Register ("getScanMode", "()Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;", "")]
				get
				{
					const string id = "getScanMode.()Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					// GetObject returns a managed wrapper for the returned enum reference and
					// takes over the local reference; a Java null gives null.
					return GetObject<Common.ScanModes> (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setScanMode", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V", "")]
				set
				{
					const string id = "setScanMode.(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V";
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						// A null value maps to a zero handle, so Java receives null; otherwise the
						// existing handle is passed directly and no new reference is created.
						args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						// Keeps the managed wrapper reachable until the JNI call has returned, so
						// it cannot be collected and release its handle while Java is still
						// reading it.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// A boolean flag; "Z" is the JNI descriptor for a Java boolean.
			/// </summary>
			public unsafe bool ShowScanModeButton
			{
				[Register ("getShowScanModeButton", "()Z", "")]
				get
				{
					const string id = "getShowScanModeButton.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id, this, null);
				}
				[Register ("setShowScanModeButton", "(Z)V", "")]
				set
				{
					const string id = "setShowScanModeButton.(Z)V";
					// No try/finally is needed here, because a bool argument creates no JNI
					// reference that would have to be released.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
				}
			}

			/// <summary>
			/// A string property backed by getUserName and setUserName.
			/// </summary>
			public unsafe string UserName
			{
				[Register ("getUserName", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getUserName.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserName", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setUserName.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Member table for Common$InitInfo.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$InitInfo", typeof (Common.InitInfo));
		}

		/// <summary>
		/// Wraps the Java enum Common$ProcessStates; each constant is read from a static field of
		/// the Java class, and each constant also carries a Description string.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$ProcessStates", DoNotGenerateAcw = true)]
		public sealed class ProcessStates : Java.Lang.Enum
		{
			/// <summary>
			/// The Register name has to match the Java field name exactly, because the id passed to
			/// GetState is built from that same name.
			/// </summary>
			[Register ("CapturingBack")]
			public static Common.ProcessStates CapturingBack
			{
				// The id is the field name, a dot, and the field's JNI type descriptor, which here
				// is the enum class itself.
				get { return GetState ("CapturingBack.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("CapturingFront")]
			public static Common.ProcessStates CapturingFront
			{
				// Reads the static field CapturingFront on every access.
				get { return GetState ("CapturingFront.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("Done")]
			public static Common.ProcessStates Done
			{
				// The Done constant, looked up through GetState.
				get { return GetState ("Done.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("Initialized")]
			public static Common.ProcessStates Initialized
			{
				// The Initialized constant, looked up through GetState.
				get { return GetState ("Initialized.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("Initializing")]
			public static Common.ProcessStates Initializing
			{
				// The Initializing constant; both it and Initialized exist as separate Java
				// fields.
				get { return GetState ("Initializing.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("None")]
			public static Common.ProcessStates None
			{
				// The constant named None; it is still a real enum object and not a null
				// reference.
				get { return GetState ("None.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("PerformingCleanup")]
			public static Common.ProcessStates PerformingCleanup
			{
				// The PerformingCleanup constant.
				get { return GetState ("PerformingCleanup.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("PerformingReinitCleanup")]
			public static Common.ProcessStates PerformingReinitCleanup
			{
				// The PerformingReinitCleanup constant, a separate field from PerformingCleanup.
				get { return GetState ("PerformingReinitCleanup.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("ProcessingData")]
			public static Common.ProcessStates ProcessingData
			{
				// The ProcessingData constant.
				get { return GetState ("ProcessingData.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("Reinitializing")]
			public static Common.ProcessStates Reinitializing
			{
				// The Reinitializing constant.
				get { return GetState ("Reinitializing.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			[Register ("Rescanning")]
			public static Common.ProcessStates Rescanning
			{
				// The Rescanning constant, the last of the fields wrapped here.
				get { return GetState ("Rescanning.Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;"); }
			}

			/// <summary>
			/// Shared helper for all the constant getters: it reads the static object field named
			/// by fieldId and wraps the result, so a change to the lookup only has to be made here.
			/// </summary>
			static Common.ProcessStates GetState (string fieldId)
			{
				// StaticFields reads without an instance, and it returns a local reference that
				// the next line takes over.
				JniObjectReference value = _members.StaticFields.GetObjectValue (fieldId);
				// Wraps the enum object and takes over the local reference; the result is a
				// managed view of the Java constant.
				return GetObject<Common.ProcessStates> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Class handle for Common$ProcessStates.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Ties enum instances to the ProcessStates member table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for the enum.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for Common$ProcessStates.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; it is internal and wraps an existing reference, because Java
			/// enum constants cannot be created from .NET.
			/// </summary>
			internal ProcessStates (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Text attached to each constant on the Java side, read through getDescription every
			/// time it is accessed.
			/// </summary>
			public unsafe string Description
			{
				[Register ("getDescription", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getDescription.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Looks up a constant by its exact Java name; for example, ValueOf("Done") gives the
			/// constant behind Done, while a name that matches no constant makes Java's valueOf
			/// throw IllegalArgumentException.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;", "")]
			public static unsafe Common.ProcessStates ValueOf (string p0)
			{
				const string id = "valueOf.(Ljava/lang/String;)Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;";
				// The name is turned into a Java string local reference, and the finally block
				// deletes it even when valueOf throws.
				IntPtr nativeName = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (nativeName);
					// A static call, so no instance is passed; the arguments are only the name.
					JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, args);
					return GetObject<Common.ProcessStates> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (nativeName);
				}
			}

			/// <summary>
			/// Returns every constant of the Java enum in the order Java reports them, not just
			/// those that have properties here.
			/// </summary>
			[Register ("values", "()[Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;", "")]
			public static unsafe Common.ProcessStates[] Values ()
			{
				const string id = "values.()[Lcom/briretec/syvavo/droid/bridge/Common$ProcessStates;";
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, null);
				// GetArray copies the Java array into a new managed array of wrappers and takes
				// over the array's local reference, so changing the returned array does not affect
				// Java.
				return (Common.ProcessStates[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (Common.ProcessStates));
			}

			/// <summary>
			/// Member table for Common$ProcessStates, used for the static field reads, the static
			/// method calls and the instance calls above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$ProcessStates", typeof (Common.ProcessStates));
		}

		/// <summary>
		/// Wraps the Java enum Common$ScanModes; InitInfo.ScanMode and ScanResult.ScanMode pass
		/// these constants between .NET and Java.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$ScanModes", DoNotGenerateAcw = true)]
		public sealed class ScanModes : Java.Lang.Enum
		{
			[Register ("Basic")]
			public static Common.ScanModes Basic
			{
				// Reads the static field Basic directly, without a helper like
				// ProcessStates.GetState.
				get
				{
					const string id = "Basic.Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
					JniObjectReference value = _members.StaticFields.GetObjectValue (id);
					// Takes over the field's local reference and returns its managed wrapper.
					return GetObject<Common.ScanModes> (value.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("Enhanced")]
			public static Common.ScanModes Enhanced
			{
				// Reads the Enhanced constant the same way as Basic.
				get
				{
					const string id = "Enhanced.Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
					JniObjectReference value = _members.StaticFields.GetObjectValue (id);
					return GetObject<Common.ScanModes> (value.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for Common$ScanModes.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Ties ScanModes instances to this enum's member table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for ScanModes.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for Common$ScanModes.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used only to wrap constants that Java returns; no new enum values can be made from
			/// .NET.
			/// </summary>
			internal ScanModes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The match is case-sensitive, because Java's valueOf compares names exactly:
			/// "Enhanced" returns Enhanced, while "enhanced" throws IllegalArgumentException.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;", "")]
			public static unsafe Common.ScanModes ValueOf (string p0)
			{
				const string id = "valueOf.(Ljava/lang/String;)Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
				// Creates a local reference for the name, and the finally block releases it.
				IntPtr nativeName = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (nativeName);
					JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, args);
					return GetObject<Common.ScanModes> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (nativeName);
				}
			}

			/// <summary>
			/// Calls the enum's static values method, which gives back a fresh Java array each
			/// time.
			/// </summary>
			[Register ("values", "()[Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;", "")]
			public static unsafe Common.ScanModes[] Values ()
			{
				const string id = "values.()[Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, null);
				// Converts the Java array into a ScanModes[] and releases the array's local
				// reference.
				return (Common.ScanModes[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (Common.ScanModes));
			}

			/// <summary>
			/// Member table for Common$ScanModes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$ScanModes", typeof (Common.ScanModes));
		}
	}

	public partial class Common
	{

		/// <summary>
		/// Wraps Common$ScanResult, a record of a scan outcome: document and personal fields as
		/// strings, a success flag, an error object, a face Bitmap and the scan mode used.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Common$ScanResult", DoNotGenerateAcw = true)]
		public sealed class ScanResult : Java.Lang.Object
		{
			/// <summary>
			/// Class handle for Common$ScanResult.
			/// </summary>
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Directs base-class lookups to ScanResult's member table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the base class for ScanResult.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded for Common$ScanResult.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a ScanResult that already exists on the Java side.
			/// </summary>
			internal ScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe ScanResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string id = "()V";
				// Skips creation when a Java object is already bound to this wrapper.
				if (Handle != IntPtr.Zero)
					return;
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (id, this, null);
			}

			/// <summary>
			/// First address line, stored as a Java string.
			/// </summary>
			public unsafe string Address
			{
				[Register ("getAddress", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getAddress.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAddress", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setAddress.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Second address line, kept in a separate Java field from Address.
			/// </summary>
			public unsafe string Address2
			{
				[Register ("getAddress2", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getAddress2.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAddress2", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setAddress2.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A string stored as-is; no parsing of its content happens here.
			/// </summary>
			public unsafe string AssureIdResult
			{
				[Register ("getAssureIdResult", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getAssureIdResult.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setAssureIdResult", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setAssureIdResult.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Read from and written to Java on each access, like every string property in this
			/// class.
			/// </summary>
			public unsafe string City
			{
				[Register ("getCity", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getCity.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCity", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setCity.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A string property backed by getCountryShort and setCountryShort.
			/// </summary>
			public unsafe string CountryShort
			{
				[Register ("getCountryShort", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getCountryShort.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCountryShort", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setCountryShort.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// County, a separate field from City and State.
			/// </summary>
			public unsafe string County
			{
				[Register ("getCounty", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getCounty.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCounty", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setCounty.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Kept as a raw string; any conversion to a DateTime has to happen in the caller.
			/// </summary>
			public unsafe string DateOfBirth
			{
				[Register ("getDateOfBirth", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getDateOfBirth.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDateOfBirth", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setDateOfBirth.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Also a string, with no date parsing or validation in this wrapper.
			/// </summary>
			public unsafe string DriversLicenseExpirationDate
			{
				[Register ("getDriversLicenseExpirationDate", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getDriversLicenseExpirationDate.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDriversLicenseExpirationDate", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setDriversLicenseExpirationDate.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Kept as text, so any leading zeros the Java side stores are not lost to a numeric
			/// conversion.
			/// </summary>
			public unsafe string DriversLicenseNumber
			{
				[Register ("getDriversLicenseNumber", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getDriversLicenseNumber.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDriversLicenseNumber", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setDriversLicenseNumber.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A string for the issuing state; it is separate from the State property further down.
			/// </summary>
			public unsafe string DriversLicenseState
			{
				[Register ("getDriversLicenseState", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getDriversLicenseState.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDriversLicenseState", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setDriversLicenseState.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Returns null when Java has no error object; otherwise a CommonError wrapper whose
			/// Message is read from Java on demand.
			/// </summary>
			public unsafe Common.CommonError Error
			{
				[Register ("getError", "()Lcom/briretec/syvavo/droid/bridge/Common$CommonError;", "")]
				get
				{
					const string id = "getError.()Lcom/briretec/syvavo/droid/bridge/Common$CommonError;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return GetObject<Common.CommonError> (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setError", "(Lcom/briretec/syvavo/droid/bridge/Common$CommonError;)V", "")]
				set
				{
					const string id = "setError.(Lcom/briretec/syvavo/droid/bridge/Common$CommonError;)V";
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						// Passes the CommonError handle as it is, or zero for null; no new
						// reference is made, so only KeepAlive is needed afterwards.
						args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// The image stays in a Java Bitmap; only a managed wrapper around its reference
			/// crosses JNI, not a copy of the pixels.
			/// </summary>
			public unsafe Android.Graphics.Bitmap FaceImage
			{
				[Register ("getFaceImage", "()Landroid/graphics/Bitmap;", "")]
				get
				{
					const string id = "getFaceImage.()Landroid/graphics/Bitmap;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					// Takes over the returned local reference and gives back a Bitmap wrapper, or
					// null when there is no image.
					return GetObject<Android.Graphics.Bitmap> (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setFaceImage", "(Landroid/graphics/Bitmap;)V", "")]
				set
				{
					const string id = "setFaceImage.(Landroid/graphics/Bitmap;)V";
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						// Keeps the Bitmap wrapper alive until setFaceImage has returned.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Given name, passed through as a string.
			/// </summary>
			public unsafe string NameFirst
			{
				[Register ("getNameFirst", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getNameFirst.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setNameFirst", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setNameFirst.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Family name, passed through as a string.
			/// </summary>
			public unsafe string NameLast
			{
				[Register ("getNameLast", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getNameLast.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setNameLast", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setNameLast.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Middle name, passed through as a string.
			/// </summary>
			public unsafe string NameMiddle
			{
				[Register ("getNameMiddle", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getNameMiddle.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setNameMiddle", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setNameMiddle.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Name suffix, passed through as a string.
			/// </summary>
			public unsafe string NameSuffix
			{
				[Register ("getNameSuffix", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getNameSuffix.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setNameSuffix", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setNameSuffix.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// The same enum type as InitInfo.ScanMode, but stored on the result object.
			/// </summary>
			public unsafe Common.ScanModes ScanMode
			{
				[Register ("getScanMode", "()Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;", "")]
				get
				{
					const string id = "getScanMode.()Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return GetObject<Common.ScanModes> (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setScanMode", "(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V", "")]
				set
				{
					const string id = "setScanMode.(Lcom/briretec/syvavo/droid/bridge/Common$ScanModes;)V";
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// A plain string with its own Java getter; it is not a ProcessStates value.
			/// </summary>
			public unsafe string State
			{
				[Register ("getState", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getState.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setState", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setState.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// A boolean read through getSuccess; "()Z" means no parameters and a boolean return
			/// value.
			/// </summary>
			public unsafe bool Success
			{
				[Register ("getSuccess", "()Z", "")]
				get
				{
					const string id = "getSuccess.()Z";
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id, this, null);
				}
				[Register ("setSuccess", "(Z)V", "")]
				set
				{
					const string id = "setSuccess.(Z)V";
					// A primitive argument, so there is no local reference to delete and no
					// try/finally.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
				}
			}

			/// <summary>
			/// Kept as a string, so any formatting in the Java value, such as a dash, is kept.
			/// </summary>
			public unsafe string Zip
			{
				[Register ("getZip", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getZip.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setZip", "(Ljava/lang/String;)V", "")]
				set
				{
					const string id = "setZip.(Ljava/lang/String;)V";
					IntPtr nativeValue = JNIEnv.NewString (value);
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (nativeValue);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
					} finally {
						JNIEnv.DeleteLocalRef (nativeValue);
					}
				}
			}

			/// <summary>
			/// Member table for Common$ScanResult; every property above resolves its Java method
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Common$ScanResult", typeof (Common.ScanResult));
		}
	}
}
