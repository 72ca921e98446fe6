/*
 * Wraps the Java IdOptions object over JNI. Its cardSide, isHealthCard and isRetrying fields are
 * read and written in place on the Java instance through properties. A nested class wraps the Java
 * enum AuthenticationSensitivity and its High, Low and Normal constants. Each of the two classes
 * has its own static peer-members table that resolves fields and methods by a "name.descriptor"
 * key. The enum constants are read from Java static fields on every access rather than held in
 * managed fields.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Valridex.Acuantcommon.Type;

namespace Com.Valridex.Acuantdocumentprocessing.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/IdOptions", DoNotGenerateAcw=true)]
	public class IdOptions : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java enum. Its only constructor is internal, so values reach managed
		/// code only through the static properties, ValueOf and Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity", DoNotGenerateAcw=true)]
		public sealed class AuthenticationSensitivity : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/field[@name='High']"
			[Register ("High")]
			public static global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity High {
				get {
					// Each access reads the static field again and wraps the returned local
					// reference, which the wrapper then owns.
					return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity> (_members.StaticFields.GetObjectValue ("High.Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/field[@name='Low']"
			[Register ("Low")]
			public static global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity Low {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity> (_members.StaticFields.GetObjectValue ("Low.Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/field[@name='Normal']"
			[Register ("Normal")]
			public static global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity Normal {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity> (_members.StaticFields.GetObjectValue ("Normal.Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/field[@name='label']"
			[Register ("label")]
			public int Label {
				get {
					// "I" is the JNI descriptor for int; primitive fields come back by value, so
					// unlike the object properties there is no reference to release.
					return _members.InstanceFields.GetInt32Value ("label.I", this);
				}
				set {
					// Label is an instance field of an enum constant, and each constant is one
					// object shared by the whole process, so setting it on High changes what every
					// reader of High sees.
					_members.InstanceFields.SetValue ("label.I", this, value);
				}
			}
			
			internal static IntPtr class_ref {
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

			internal AuthenticationSensitivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;", "")]
			public static unsafe global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity ValueOf (string name)
			{
				// The name is passed as a Java string. Java's enum valueOf matches constant names
				// exactly, so "Normal" returns the Normal constant, while "normal" or null raises
				// a Java exception rather than returning null.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed in finally so the argument's local reference is released even when
					// valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions.AuthenticationSensitivity']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;", "")]
			public static unsafe global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity[] Values ()
			{
				// values() returns a Java array of every constant. GetArray copies it into a
				// managed array of wrappers and, with TransferLocalRef, releases the Java array's
				// reference. Each call therefore yields a separate array, and editing it does not
				// affect the enum.
				return (global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valridex.Acuantdocumentprocessing.Model.IdOptions.AuthenticationSensitivity));
			}
			
			/// <summary>
			/// The "$" in the class name is the JNI form of a nested class, so this table serves
			/// the inner Java enum and is separate from the outer IdOptions table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/IdOptions$AuthenticationSensitivity", typeof (AuthenticationSensitivity));
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions']/field[@name='cardSide']"
		[Register ("cardSide")]
		public global::Com.Valridex.Acuantcommon.Type.CardSide CardSide {
			get {
				// Wraps the Java CardSide object held in the field, or returns null if the field
				// is unset.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.CardSide> (_members.InstanceFields.GetObjectValue ("cardSide.Lcom/valridex/acuantcommon/type/CardSide;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The local reference to the card side is dropped after the store; the Java field
				// alone keeps the object reachable.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("cardSide.Lcom/valridex/acuantcommon/type/CardSide;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions']/field[@name='isHealthCard']"
		[Register ("isHealthCard")]
		public bool IsHealthCard {
			get {
				// "Z" is the JNI descriptor for boolean; reads and writes go straight through,
				// with no local reference to manage.
				return _members.InstanceFields.GetBooleanValue ("isHealthCard.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isHealthCard.Z", this, value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions']/field[@name='isRetrying']"
		[Register ("isRetrying")]
		public bool IsRetrying {
			get {
				// Read live from the Java object, so a value changed on the Java side shows up on
				// the next access.
				return _members.InstanceFields.GetBooleanValue ("isRetrying.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isRetrying.Z", this, value);
			}
		}
		
		/// <summary>
		/// Handle to the Java IdOptions class itself rather than to an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this type's members table, so calls it makes through
			// JniPeerMembers use the IdOptions class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the runtime base which Java class and managed
			// type this wrapper stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an IdOptions that already exists in Java; transfer says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected IdOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/IdOptions", typeof (IdOptions));
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IdOptions']/constructor[@name='IdOptions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IdOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this object for an existing Java
			// instance, in which case no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference reference;
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Creates the Java object for the runtime type, so a managed subclass gets its own
				// Java class.
				reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), __args);
				// Ownership of the new reference passes to this wrapper before
				// FinishCreateInstance completes the Java construction.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
