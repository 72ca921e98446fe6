/*
 * Makes three Java classes usable from C# through Android's JNI interop. ErrorCodes holds negative
 * integer error codes, ErrorDescriptions holds message strings whose names match those codes, and
 * Image is a sealed peer that offers nothing beyond creation. Nothing here maps a code to its
 * text, so a caller pairs them by name: for example, ERRORBarcodeCaptureFailed, which is -9, goes
 * with ERRORDESCBarcodeCaptureFailed, "Barcode capture failed". Each class keeps one static
 * JniPeerMembers, and its class handle, threshold overrides and constructors all read from it. The
 * no-argument constructors create the Java object in three ordered steps: start creation, bind the
 * handle, then finish creation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcommon.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/ErrorCodes", DoNotGenerateAcw=true)]
	public class ErrorCodes : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_BarcodeCaptureFailed']"
		[Register ("ERROR_BarcodeCaptureFailed")]
		public const int ERRORBarcodeCaptureFailed = (int) -9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_BarcodeCaptureNotAuthorized']"
		[Register ("ERROR_BarcodeCaptureNotAuthorized")]
		public const int ERRORBarcodeCaptureNotAuthorized = (int) -11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_BarcodeCaptureTimedOut']"
		[Register ("ERROR_BarcodeCaptureTimedOut")]
		public const int ERRORBarcodeCaptureTimedOut = (int) -10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CAPTURING_FACIAL']"
		[Register ("ERROR_CAPTURING_FACIAL")]
		public const int ErrorCapturingFacial = (int) -22;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CONNECTING_CREDENTIAL']"
		[Register ("ERROR_CONNECTING_CREDENTIAL")]
		public const int ErrorConnectingCredential = (int) -26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CardWidthNotSet']"
		[Register ("ERROR_CardWidthNotSet")]
		public const int ERRORCardWidthNotSet = (int) -18;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotClassifyDocument']"
		[Register ("ERROR_CouldNotClassifyDocument")]
		public const int ERRORCouldNotClassifyDocument = (int) -20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotCreateConnectInstance']"
		[Register ("ERROR_CouldNotCreateConnectInstance")]
		public const int ERRORCouldNotCreateConnectInstance = (int) -13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotCrop']"
		[Register ("ERROR_CouldNotCrop")]
		public const int ERRORCouldNotCrop = (int) -7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotGetConnectData']"
		[Register ("ERROR_CouldNotGetConnectData")]
		public const int ERRORCouldNotGetConnectData = (int) -16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotGetHealthCardData']"
		[Register ("ERROR_CouldNotGetHealthCardData")]
		public const int ERRORCouldNotGetHealthCardData = (int) -19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotProcessFacialMatch']"
		[Register ("ERROR_CouldNotProcessFacialMatch")]
		public const int ERRORCouldNotProcessFacialMatch = (int) -17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotUploadConnectBarcode']"
		[Register ("ERROR_CouldNotUploadConnectBarcode")]
		public const int ERRORCouldNotUploadConnectBarcode = (int) -15;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_CouldNotUploadConnectImage']"
		[Register ("ERROR_CouldNotUploadConnectImage")]
		public const int ERRORCouldNotUploadConnectImage = (int) -14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_EChipReadError']"
		[Register ("ERROR_EChipReadError")]
		public const int ERROREChipReadError = (int) -60;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_FailedToLoadOcrFiles']"
		[Register ("ERROR_FailedToLoadOcrFiles")]
		public const int ERRORFailedToLoadOcrFiles = (int) -40;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InitializationNotFinished']"
		[Register ("ERROR_InitializationNotFinished")]
		public const int ERRORInitializationNotFinished = (int) -4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidCredentials']"
		[Register ("ERROR_InvalidCredentials")]
		public const int ERRORInvalidCredentials = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidEndpoint']"
		[Register ("ERROR_InvalidEndpoint")]
		public const int ERRORInvalidEndpoint = (int) -3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidJson']"
		[Register ("ERROR_InvalidJson")]
		public const int ERRORInvalidJson = (int) -6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidLicenseKey']"
		[Register ("ERROR_InvalidLicenseKey")]
		public const int ERRORInvalidLicenseKey = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidNfcKeyFormatting']"
		[Register ("ERROR_InvalidNfcKeyFormatting")]
		public const int ERRORInvalidNfcKeyFormatting = (int) -62;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_InvalidNfcTag']"
		[Register ("ERROR_InvalidNfcTag")]
		public const int ERRORInvalidNfcTag = (int) -61;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_LiveFaceCaptureNotAuthorized']"
		[Register ("ERROR_LiveFaceCaptureNotAuthorized")]
		public const int ERRORLiveFaceCaptureNotAuthorized = (int) -12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_LowResolutionImage']"
		[Register ("ERROR_LowResolutionImage")]
		public const int ERRORLowResolutionImage = (int) -21;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_NETWORK_FACIAL']"
		[Register ("ERROR_NETWORK_FACIAL")]
		public const int ErrorNetworkFacial = (int) -23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_Network']"
		[Register ("ERROR_Network")]
		public const int ERRORNetwork = (int) -5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_NotEnoughMemory']"
		[Register ("ERROR_NotEnoughMemory")]
		public const int ERRORNotEnoughMemory = (int) -8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_OzoneInvalidFormat']"
		[Register ("ERROR_OzoneInvalidFormat")]
		public const int ERROROzoneInvalidFormat = (int) -50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_OzoneNotAuthorized']"
		[Register ("ERROR_OzoneNotAuthorized")]
		public const int ERROROzoneNotAuthorized = (int) -51;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='ERROR_SETUP_FACIAL']"
		[Register ("ERROR_SETUP_FACIAL")]
		public const int ErrorSetupFacial = (int) -25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/field[@name='USER_CANCELED_FACIAL']"
		[Register ("USER_CANCELED_FACIAL")]
		public const int UserCanceledFacial = (int) -24;

		/// <summary>
		/// Gives the JNI handle of the Java class that _members was built for. It is internal, so
		/// other code in this assembly can reach the class handle without holding an ErrorCodes
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			// Reads the handle through _members.JniPeerType, so the class is found by the name
			// string passed to XAPeerMembers below. ThresholdClass reads the same value, so the
			// two always agree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Every field, method and constructor lookup for this type goes through this object.
		/// Overriding it makes calls resolve against com/valridex/acuantcommon/model/ErrorCodes
		/// instead of the java/lang/Object members inherited from the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the one static _members for every ErrorCodes instance, so all instances
			// resolve against the same Java class. A managed subclass that does not override this
			// property keeps resolving against ErrorCodes rather than its own type.
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle this peer stands for. It equals class_ref, because both
		/// read _members.JniPeerType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// No per-instance state is involved, so an instance wrapping an existing Java object
			// reports the same handle as one built by the public constructor.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is typeof(ErrorCodes), rather than
		/// GetType(). A managed subclass of ErrorCodes therefore still reports ErrorCodes here,
		/// while GetType() reports the subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the second argument given to XAPeerMembers. Changing that
			// argument changes what this property returns.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one. The transfer
		/// argument tells the base class how to treat javaReference: TransferLocalRef hands the
		/// local reference over to this peer, and DoNotTransfer leaves ownership with the caller.
		/// It is protected, so subclasses can chain to it.
		/// </summary>
		protected ErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorCodes']/constructor[@name='ErrorCodes' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ErrorCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached when the body runs, the constructor returns
			// here so that a second Java instance is not created for the same managed peer. On the
			// usual path, Handle is still IntPtr.Zero after the base call.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor that takes no parameters and returns
			// void. Passing GetType() instead of typeof(ErrorCodes) lets creation follow the
			// runtime type when a managed subclass is being built, and null is the empty argument
			// list that matches the signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new reference to this object before FinishCreateInstance needs it.
			// TransferLocalRef gives the returned local reference to this peer, so the constructor
			// does not release it itself.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation under the same "()V" signature, again with no arguments. It
			// relies on the handle that was bound on the previous line, so the two calls cannot be
			// swapped.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built once per type during static initialization, from the slash-separated JNI class
		/// name and the managed type. class_ref, JniPeerMembers, ThresholdClass, ThresholdType and
		/// the public constructor all depend on it, so editing the name string retargets every one
		/// of them at once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/model/ErrorCodes", typeof (ErrorCodes));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/ErrorDescriptions", DoNotGenerateAcw=true)]
	public class ErrorDescriptions : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_CONNECTING_CREDENTIAL_DESCRIPTION']"
		[Register ("ERROR_CONNECTING_CREDENTIAL_DESCRIPTION")]
		public const string ErrorConnectingCredentialDescription = (string) "Could not connect to endpoint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_BarcodeCaptureFailed']"
		[Register ("ERROR_DESC_BarcodeCaptureFailed")]
		public const string ERRORDESCBarcodeCaptureFailed = (string) "Barcode capture failed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_BarcodeCaptureNotAuthorized']"
		[Register ("ERROR_DESC_BarcodeCaptureNotAuthorized")]
		public const string ERRORDESCBarcodeCaptureNotAuthorized = (string) "Barcode capture is not authorized";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_BarcodeCaptureTimedOut']"
		[Register ("ERROR_DESC_BarcodeCaptureTimedOut")]
		public const string ERRORDESCBarcodeCaptureTimedOut = (string) "Barcode capture timed out";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CAPTURING_FACIAL_IPROOV']"
		[Register ("ERROR_DESC_CAPTURING_FACIAL_IPROOV")]
		public const string ErrorDescCapturingFacialIproov = (string) "Failed to capture during IProov";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CardWidthNotSet']"
		[Register ("ERROR_DESC_CardWidthNotSet")]
		public const string ERRORDESCCardWidthNotSet = (string) "Card width not set";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotClassifyDocument']"
		[Register ("ERROR_DESC_CouldNotClassifyDocument")]
		public const string ERRORDESCCouldNotClassifyDocument = (string) "Could not classify document";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotCreateConnectInstance']"
		[Register ("ERROR_DESC_CouldNotCreateConnectInstance")]
		public const string ERRORDESCCouldNotCreateConnectInstance = (string) "Could not create connect Instance";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotCrop']"
		[Register ("ERROR_DESC_CouldNotCrop")]
		public const string ERRORDESCCouldNotCrop = (string) "Could not crop image";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotGetConnectData']"
		[Register ("ERROR_DESC_CouldNotGetConnectData")]
		public const string ERRORDESCCouldNotGetConnectData = (string) "Could not get connect image data";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotGetHealthCardData']"
		[Register ("ERROR_DESC_CouldNotGetHealthCardData")]
		public const string ERRORDESCCouldNotGetHealthCardData = (string) "Could not get health card data";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotProcessFacialMatch']"
		[Register ("ERROR_DESC_CouldNotProcessFacialMatch")]
		public const string ERRORDESCCouldNotProcessFacialMatch = (string) "Could not process facial match";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotUploadConnectBarcode']"
		[Register ("ERROR_DESC_CouldNotUploadConnectBarcode")]
		public const string ERRORDESCCouldNotUploadConnectBarcode = (string) "Could not upload barcode to connect instance";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_CouldNotUploadConnectImage']"
		[Register ("ERROR_DESC_CouldNotUploadConnectImage")]
		public const string ERRORDESCCouldNotUploadConnectImage = (string) "Could not upload image to connect instance";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_EChipReadError']"
		[Register ("ERROR_DESC_EChipReadError")]
		public const string ERRORDESCEChipReadError = (string) "Error reading eChip. Connection lost to passport or incorrect key.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_FailedToLoadOcrFiles']"
		[Register ("ERROR_DESC_FailedToLoadOcrFiles")]
		public const string ERRORDESCFailedToLoadOcrFiles = (string) "Failed to load ocrb.traineddata. Possibly missing permissions";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InitializationNotFinished']"
		[Register ("ERROR_DESC_InitializationNotFinished")]
		public const string ERRORDESCInitializationNotFinished = (string) "Initialization not finished";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidCredentials']"
		[Register ("ERROR_DESC_InvalidCredentials")]
		public const string ERRORDESCInvalidCredentials = (string) "Invalid credentials";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidEndpoint']"
		[Register ("ERROR_DESC_InvalidEndpoint")]
		public const string ERRORDESCInvalidEndpoint = (string) "Invalid/unapproved endpoint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidJson']"
		[Register ("ERROR_DESC_InvalidJson")]
		public const string ERRORDESCInvalidJson = (string) "Invalid Json response";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidLicenseKey']"
		[Register ("ERROR_DESC_InvalidLicenseKey")]
		public const string ERRORDESCInvalidLicenseKey = (string) "Invalid License Key";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidNfcKeyFormatting']"
		[Register ("ERROR_DESC_InvalidNfcKeyFormatting")]
		public const string ERRORDESCInvalidNfcKeyFormatting = (string) "Decryption key formatted incorrectly. Check DOB, DOE, and doc number.";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_InvalidNfcTag']"
		[Register ("ERROR_DESC_InvalidNfcTag")]
		public const string ERRORDESCInvalidNfcTag = (string) "Tag Tech list was null. Most likely means unsupported passport/not a passport";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_LiveFaceCaptureNotAuthorized']"
		[Register ("ERROR_DESC_LiveFaceCaptureNotAuthorized")]
		public const string ERRORDESCLiveFaceCaptureNotAuthorized = (string) "Live face capture is not authorized";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_LowResolutionImage']"
		[Register ("ERROR_DESC_LowResolutionImage")]
		public const string ERRORDESCLowResolutionImage = (string) "Low resolution image";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_NETWORK_FACIAL_IPROOV']"
		[Register ("ERROR_DESC_NETWORK_FACIAL_IPROOV")]
		public const string ErrorDescNetworkFacialIproov = (string) "Failed to connect to IProov";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_Network']"
		[Register ("ERROR_DESC_Network")]
		public const string ERRORDESCNetwork = (string) "Error using the network";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_NotEnoughMemory']"
		[Register ("ERROR_DESC_NotEnoughMemory")]
		public const string ERRORDESCNotEnoughMemory = (string) "Ran out of memory";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_OzoneInvalidFormat']"
		[Register ("ERROR_DESC_OzoneInvalidFormat")]
		public const string ERRORDESCOzoneInvalidFormat = (string) "Ozone returned invalid format";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_OzoneNotAuthorized']"
		[Register ("ERROR_DESC_OzoneNotAuthorized")]
		public const string ERRORDESCOzoneNotAuthorized = (string) "Credentials not authorized for Ozone";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_SETUP_FACIAL_IPROOV']"
		[Register ("ERROR_DESC_SETUP_FACIAL_IPROOV")]
		public const string ErrorDescSetupFacialIproov = (string) "Failed to set up IProov";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/field[@name='ERROR_DESC_USER_CANCELED_FACIAL']"
		[Register ("ERROR_DESC_USER_CANCELED_FACIAL")]
		public const string ErrorDescUserCanceledFacial = (string) "User canceled facial service before it had time to finish";

		/// <summary>
		/// Class handle for ErrorDescriptions. It comes from this type's own _members, so it
		/// differs from ErrorCodes.class_ref even though the code is the same.
		/// </summary>
		internal static IntPtr class_ref {
			// C# guarantees that the static initializer for _members has run before this first
			// read, so the getter never sees a null field.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Keeps member lookups on ErrorDescriptions. The string constants above never pass through
		/// it, because each const value is compiled into the code that uses it; editing a message
		/// therefore means rebuilding the callers as well.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The same object is returned for every instance, so lookups are shared across all
			// ErrorDescriptions peers.
			get { return _members; }
		}

		/// <summary>
		/// Returns the same handle as class_ref for this class. The two cannot disagree, because
		/// both read _members.JniPeerType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports typeof(ErrorDescriptions) as recorded in _members, whatever subclass an instance
		/// actually belongs to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This value stays fixed even when GetType() returns a managed subclass; that
			// difference is what separates this property from GetType().
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The base call does all the work, and the empty body adds
		/// nothing beyond it.
		/// </summary>
		protected ErrorDescriptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='ErrorDescriptions']/constructor[@name='ErrorDescriptions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ErrorDescriptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same guard as ErrorCodes: only when no Java object is bound yet does the
			// constructor go on to create one.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating a Java instance through the no-argument constructor signature, with
			// the creation path chosen by the runtime type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the reference from __r to this peer before creation is finished, so the
			// finishing step has an object to work on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes creation with the same signature and an empty argument list. After this
			// line the peer and its Java object are fully paired.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Every lookup in ErrorDescriptions uses the JNI name given here, which repeats the name
		/// in the class's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/model/ErrorDescriptions", typeof (ErrorDescriptions));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Image']"
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/model/Image", DoNotGenerateAcw=true)]
	public sealed class Image : global::Java.Lang.Object {
		
		/// <summary>
		/// Class handle for Image, read from its own _members the same way as in the other two
		/// classes.
		/// </summary>
		internal static IntPtr class_ref {
			// Because the class is sealed, this handle always names the Java class that every
			// Image instance wraps.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Sends lookups to com/valridex/acuantcommon/model/Image rather than to the base
		/// java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The class is sealed, so nothing can override this property, and every Image resolves
			// against the single static _members.
			get { return _members; }
		}

		/// <summary>
		/// Reports the same handle as class_ref, because both read _members.JniPeerType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The handle does not depend on the instance, so wrapped and newly created Image
			// objects report the same value.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports typeof(Image) from _members. Since the class is sealed, this always equals
		/// GetType() for any instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType comes from the second argument given to XAPeerMembers below.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is internal rather than protected because the class is sealed. Only
		/// code in this assembly can wrap an existing Java Image; other code gets one through the
		/// public constructor.
		/// </summary>
		internal Image (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcommon.model']/class[@name='Image']/constructor[@name='Image' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Image () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, creation is skipped so that this peer never ends
			// up tied to two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			// Because Image is sealed, GetType() is always typeof(Image), so creation always
			// targets this one Java class through its "()V" constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the local reference in __r and attaches it to this peer. The next
			// call needs that handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation with no arguments, matching the "()V" signature used to start it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built once for Image during static initialization. Every handle and type that Image
		/// reports is read from this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcommon/model/Image", typeof (Image));
	}
}
