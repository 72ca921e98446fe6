/*
 * Wraps a Java IDResult, a subclass of ProcessingResult, over JNI. Each property reads or writes
 * one field of the Java object directly. Nested parts such as alerts, biographic, classification,
 * dataFields, device, fields, images, regions and subscription come back as their own wrappers,
 * and the version, mode, instance and result values come back as strings. Nothing is cached on the
 * managed side, so every get crosses into Java and returns the field's current value. Instances
 * come from the static InitWithJsonString, which hands a JSON string to the Java class and wraps
 * what it returns, or from the runtime wrapping an existing reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/IDResult", DoNotGenerateAcw=true)]
	public class IDResult : global::Com.Valridex.Acuantdocumentprocessing.Model.ProcessingResult {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='alerts']"
		[Register ("alerts")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Alerts Alerts {
			get {
				// Returns a wrapper around the Java Alerts object stored in the field, or null if
				// the field is null. No copy is made, so changing that object's contents changes
				// this result too.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Alerts> (_members.InstanceFields.GetObjectValue ("alerts.Lcom/valridex/acuantdocumentprocessing/model/Alerts;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a local reference to the value's Java object, or zero for
				// null, which clears the field; the reference is dropped after the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("alerts.Lcom/valridex/acuantdocumentprocessing/model/Alerts;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='authenticationSensitivity']"
		[Register ("authenticationSensitivity")]
		public string AuthenticationSensitivity {
			get {
				// This field is a plain string, not the AuthenticationSensitivity enum nested in
				// IdOptions, and the property converts nothing between the two.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("authenticationSensitivity.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java string made from the value is released after the store, even when
				// SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("authenticationSensitivity.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='biographic']"
		[Register ("biographic")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Biographic Biographic {
			get {
				// Like the other object-valued properties here, this wraps the Java object held in
				// the field, so two reads with no write in between refer to the same Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Biographic> (_members.InstanceFields.GetObjectValue ("biographic.Lcom/valridex/acuantdocumentprocessing/model/Biographic;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("biographic.Lcom/valridex/acuantdocumentprocessing/model/Biographic;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='classification']"
		[Register ("classification")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Classification Classification {
			get {
				// Reads the field as a local reference and lets GetObject take ownership of it
				// while wrapping it as Classification.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Classification> (_members.InstanceFields.GetObjectValue ("classification.Lcom/valridex/acuantdocumentprocessing/model/Classification;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("classification.Lcom/valridex/acuantdocumentprocessing/model/Classification;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='dataFields']"
		[Register ("dataFields")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.DataFields DataFields {
			get {
				// The key must match the Java field's name and descriptor exactly; a mismatch is
				// only detected when this property is first used.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.DataFields> (_members.InstanceFields.GetObjectValue ("dataFields.Lcom/valridex/acuantdocumentprocessing/model/DataFields;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("dataFields.Lcom/valridex/acuantdocumentprocessing/model/DataFields;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='device']"
		[Register ("device")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Device Device {
			get {
				// Null when the Java side left the device field unset.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Device> (_members.InstanceFields.GetObjectValue ("device.Lcom/valridex/acuantdocumentprocessing/model/Device;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("device.Lcom/valridex/acuantdocumentprocessing/model/Device;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='engineVersion']"
		[Register ("engineVersion")]
		public string EngineVersion {
			get {
				// The returned string is a .NET copy; only the setter writes a value back to the
				// Java field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("engineVersion.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("engineVersion.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='fields']"
		[Register ("fields")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Fields Fields {
			get {
				// fields and dataFields are separate Java fields of different types; this property
				// touches only fields.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Fields> (_members.InstanceFields.GetObjectValue ("fields.Lcom/valridex/acuantdocumentprocessing/model/Fields;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("fields.Lcom/valridex/acuantdocumentprocessing/model/Fields;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='images']"
		[Register ("images")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Images Images {
			get {
				// Assigning a new Images object replaces the object the Java field points to
				// rather than changing the old one.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Images> (_members.InstanceFields.GetObjectValue ("images.Lcom/valridex/acuantdocumentprocessing/model/Images;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("images.Lcom/valridex/acuantdocumentprocessing/model/Images;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='instanceID']"
		[Register ("instanceID")]
		public string InstanceID {
			get {
				// Null when the Java field is unset, since GetString returns null for a zero
				// handle.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("instanceID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("instanceID.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='libraryVersion']"
		[Register ("libraryVersion")]
		public string LibraryVersion {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("libraryVersion.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("libraryVersion.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='processMode']"
		[Register ("processMode")]
		public string ProcessMode {
			get {
				// Each read converts the Java string again; nothing is kept between calls.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("processMode.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("processMode.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='regions']"
		[Register ("regions")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Regions Regions {
			get {
				// Wraps the Regions object held in the Java field, or returns null if there is
				// none.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Regions> (_members.InstanceFields.GetObjectValue ("regions.Lcom/valridex/acuantdocumentprocessing/model/Regions;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("regions.Lcom/valridex/acuantdocumentprocessing/model/Regions;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='result']"
		[Register ("result")]
		public string Result {
			get {
				// Result is kept as a string; this property does no parsing or checking of its
				// value.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("result.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
				_members.InstanceFields.SetValue ("result.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='IDResult']/field[@name='subscription']"
		[Register ("subscription")]
		public global::Com.Valridex.Acuantdocumentprocessing.Model.Subscription Subscription {
			get {
				// Returns the subscription as its own wrapper, or null if the Java side left it
				// unset.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.Subscription> (_members.InstanceFields.GetObjectValue ("subscription.Lcom/valridex/acuantdocumentprocessing/model/Subscription;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("subscription.Lcom/valridex/acuantdocumentprocessing/model/Subscription;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Handle to the Java IDResult class itself rather than to an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overrides the base's members table so that calls made through JniPeerMembers use
			// IDResult's Java class instead of ProcessingResult's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports IDResult's Java class to the runtime base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Chains to ProcessingResult's wrapping constructor. It is the only constructor declared
		/// here, so instances reach managed code through InitWithJsonString or the runtime.
		/// </summary>
		protected IDResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static factory on the Java class. The JSON text is passed as a Java string and the
		/// returned Java IDResult is wrapped; a null return gives null. How the text is parsed, and
		/// what happens if it is malformed, is decided by the Java method.
		/// </summary>
		[Register ("initWithJsonString", "(Ljava/lang/String;)Lcom/valridex/acuantdocumentprocessing/model/IDResult;", "")]
		public static unsafe IDResult InitWithJsonString (string jsonString)
		{
			// A null jsonString becomes a zero handle, so the Java method receives null.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonString);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("initWithJsonString.(Ljava/lang/String;)Lcom/valridex/acuantdocumentprocessing/model/IDResult;", __args);
				// GetObject takes ownership of the returned local reference while wrapping it.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantdocumentprocessing.Model.IDResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's local reference is freed whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}
		/// <summary>
		/// One table serves every field key and the static method key above, resolving each on
		/// first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/IDResult", typeof (IDResult));
	}
}
