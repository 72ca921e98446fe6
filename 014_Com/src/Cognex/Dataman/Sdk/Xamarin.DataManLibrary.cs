/*
 * Exposes three Java classes to C# through Xamarin.Android JNI bindings: a class holding integer
 * option bits, and two Java enums, one for connector message types and one for connector states.
 * Each class keeps a single static JniPeerMembers table keyed by its JNI class name, and every
 * member reaches Java through that table. Enum constants are read as static fields, and methods
 * are called by strings that combine a name with a JNI signature. The local references that come
 * back are handed to GetObject or GetArray with TransferLocalRef, so the managed side takes them
 * over. A string passed into Java is turned into a local reference first and released in a finally
 * block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='PreviewOption']"
	[global::Android.Runtime.Register("com/cognex/dataman/sdk/PreviewOption", DoNotGenerateAcw=true)]
	public class PreviewOption : global::Java.Lang.Object {
		/// <summary>
		/// Each non-zero option below is a distinct single bit (1, 2, 4 and so on up to 512), so
		/// options can be ORed together: NoZoomButton | Paused is 1 | 8 = 9, and (9 &amp; Paused)
		/// != 0 recovers that bit. These are C# constants, so callers get the values at build time
		/// and no JNI call is made to read them.
		/// </summary>
		[global::Android.Runtime.Register ("ALWAYS_SHOW")]
		public const int AlwaysShow = 16;

		/// <summary>
		/// Because it is 0, Defaults adds no bit when ORed with other options and can never be
		/// found with a bitwise AND test, so check for it by equality.
		/// </summary>
		[global::Android.Runtime.Register ("DEFAULTS")]
		public const int Defaults = 0;

		[global::Android.Runtime.Register ("HARDWARE_TRIGGER")]
		public const int HardwareTrigger = 4;

		[global::Android.Runtime.Register ("HIGH_FRAME_RATE")]
		public const int HighFrameRate = 128;

		[global::Android.Runtime.Register ("HIGH_RESOLUTION")]
		public const int HighResolution = 64;

		[global::Android.Runtime.Register ("KEEP_PREVIEW_IN_PAUSED_STATE")]
		public const int KeepPreviewInPausedState = 512;

		[global::Android.Runtime.Register ("NO_ILLUMINATION_BUTTON")]
		public const int NoIlluminationButton = 2;

		[global::Android.Runtime.Register ("NO_ZOOM_BUTTON")]
		public const int NoZoomButton = 1;

		[global::Android.Runtime.Register ("PAUSED")]
		public const int Paused = 8;

		[global::Android.Runtime.Register ("SHOW_CLOSE_BUTTON")]
		public const int ShowCloseButton = 256;

		/// <summary>
		/// JNI class handle of the Java peer type, looked up through the shared _members table; new
		/// hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding runtime the one per-class member table, and every instance returns
		/// this same object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether the wrapper takes over
		/// the given reference or only borrows it.
		/// </summary>
		protected PreviewOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class cache of the JNI class and its member IDs, keyed by the JNI class name; every
		/// JNI access in PreviewOption goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/PreviewOption", typeof (PreviewOption));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='PreviewOption']/constructor[@name='PreviewOption' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PreviewOption () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a non-zero handle here means a Java
			// peer is already attached, and making another would give one wrapper two Java
			// objects.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the no-argument signature ()V; the runtime type is
			// passed so a subclass of PreviewOption is created as its own peer type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new local reference to this wrapper, which takes it over; this has to
			// happen before the next step so the constructor runs on this object's handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object just attached, which completes creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/SystemConnectorMessageType", DoNotGenerateAcw=true)]
	public sealed class SystemConnectorMessageType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='CONNECTED']"
		[Register ("CONNECTED")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType Connected {
			// Each read fetches the static field through JNI again instead of caching it, and
			// GetObject wraps the returned local reference and takes it over. The text after the
			// dot in the field string is the field's JNI type signature.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("CONNECTED.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='DISCONNECTED']"
		[Register ("DISCONNECTED")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType Disconnected {
			get {
				// Same pattern as Connected, reading the DISCONNECTED field; only the field name
				// in the lookup string differs between these constants.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("DISCONNECTED.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='DISCONNECTED_WITH_ERROR']"
		[Register ("DISCONNECTED_WITH_ERROR")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType DisconnectedWithError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("DISCONNECTED_WITH_ERROR.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='NO_ACCESSORY_ERROR']"
		[Register ("NO_ACCESSORY_ERROR")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType NoAccessoryError {
			get {
				// The field string must match the Java field name exactly, case included, or the
				// lookup fails at run time rather than at build time.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("NO_ACCESSORY_ERROR.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='READ']"
		[Register ("READ")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType Read {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("READ.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='SECURITY_ERROR']"
		[Register ("SECURITY_ERROR")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType SecurityError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("SECURITY_ERROR.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/field[@name='WRITE_ERROR']"
		[Register ("WRITE_ERROR")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType WriteError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (_members.StaticFields.GetObjectValue ("WRITE_ERROR.Lcom/cognex/dataman/sdk/SystemConnectorMessageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle of the Java enum class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the single per-class member table that all members of this enum use.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in _members, which is SystemConnectorMessageType.
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot construct values; wrappers come only from
		/// Java references returned by the members here.
		/// </summary>
		internal SystemConnectorMessageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class cache of the JNI class and member IDs; the static properties and methods above
		/// and below all read through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/SystemConnectorMessageType", typeof (SystemConnectorMessageType));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				// The call dispatches on the Java object itself, so the result is whatever that
				// object's getCode returns.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/method[@name='messageTypeFromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("messageTypeFromCode", "(I)Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType MessageTypeFromCode (int code)
		{
			// One stack slot holds the int argument; it lives for this method frame, which covers
			// the synchronous JNI call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			// Static call on the Java class, so no instance is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("messageTypeFromCode.(I)Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", __args);
			// The returned local reference is taken over by GetObject; whatever the Java method
			// gives back for a code is wrapped as it is.
			return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType ValueOf (string name)
		{
			// Makes a Java string local reference from name, which has to stay alive for the call
			// below and be freed afterwards.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the string handle as the only argument of valueOf.
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the call throws, so the string's local reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorMessageType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType[] Values ()
		{
			// GetArray turns the Java array into a managed array of wrappers and takes over the
			// array's local reference; the cast is needed because GetArray returns a general
			// Array.
			return (SystemConnectorMessageType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cognex/dataman/sdk/SystemConnectorMessageType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (SystemConnectorMessageType));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']"
	[global::Android.Runtime.Register ("com/cognex/dataman/sdk/SystemConnectorState", DoNotGenerateAcw=true)]
	public sealed class SystemConnectorState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/field[@name='Closed']"
		[Register ("Closed")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorState Closed {
			get {
				// Reads the Closed static field each time, the same way the message-type constants
				// do; these field names use mixed case and must match Java exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (_members.StaticFields.GetObjectValue ("Closed.Lcom/cognex/dataman/sdk/SystemConnectorState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/field[@name='Closing']"
		[Register ("Closing")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorState Closing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (_members.StaticFields.GetObjectValue ("Closing.Lcom/cognex/dataman/sdk/SystemConnectorState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/field[@name='Open']"
		[Register ("Open")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorState Open {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (_members.StaticFields.GetObjectValue ("Open.Lcom/cognex/dataman/sdk/SystemConnectorState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/field[@name='OpenInKeyboardMode']"
		[Register ("OpenInKeyboardMode")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorState OpenInKeyboardMode {
			get {
				// The lookup string pairs the field name OpenInKeyboardMode with the enum's JNI
				// type signature.
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (_members.StaticFields.GetObjectValue ("OpenInKeyboardMode.Lcom/cognex/dataman/sdk/SystemConnectorState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/field[@name='Opening']"
		[Register ("Opening")]
		public static global::Com.Cognex.Dataman.Sdk.SystemConnectorState Opening {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (_members.StaticFields.GetObjectValue ("Opening.Lcom/cognex/dataman/sdk/SystemConnectorState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle of the state enum, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// Returns the single per-class member table.
				return _members; 
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// Same handle as class_ref.
				return _members.JniPeerType.PeerReference.Handle; 
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				// Managed type recorded in _members, which is SystemConnectorState.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal, so state wrappers come only from Java references returned by this class's
		/// members.
		/// </summary>
		internal SystemConnectorState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class cache of the JNI class and member IDs for the state enum.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cognex/dataman/sdk/SystemConnectorState", typeof (SystemConnectorState));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cognex/dataman/sdk/SystemConnectorState;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.SystemConnectorState ValueOf (string name)
		{
			// Creates a Java string local reference from name for the valueOf call.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cognex/dataman/sdk/SystemConnectorState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cognex.Dataman.Sdk.SystemConnectorState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string's local reference whether or not valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='SystemConnectorState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cognex/dataman/sdk/SystemConnectorState;", "")]
		public static unsafe global::Com.Cognex.Dataman.Sdk.SystemConnectorState[] Values ()
		{
			// Converts the Java array of states into a managed array and takes over its local
			// reference, as Values does for message types.
			return (SystemConnectorState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cognex/dataman/sdk/SystemConnectorState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (SystemConnectorState));
		}

	}
}
