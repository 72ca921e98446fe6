/*
 * Lets C# code create, configure and read a Java camera-options object and its nested builder
 * through JNI. Each wrapper holds a static peer-members table, keyed by its Java class name, and
 * every constructor, getter and setter uses it to find and invoke the Java member by name and JNI
 * signature. An options object comes either from one of the two deprecated constructors or from
 * the builder. With the builder, you create it, chain its setters (each returns the builder object
 * that Java hands back), then call Build to get the options wrapper. Once built, the options
 * expose getters only, and UseGMS is the one property that can also be written.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantcamera.Camera
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']"
    [global::Android.Runtime.Register("com/valridex/acuantcamera/camera/ValridexCameraOptions", DoNotGenerateAcw=true)]
    public class ValridexCameraOptions : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Returns the JNI handle of the Java class that _members resolved from its class name. The
        /// new modifier hides the inherited class_ref, so code in this assembly that asks this type
        /// for its class handle gets this class rather than the base Java object class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime base class this type's member table, so lookups made through the base
        /// resolve against this Java class. The two suppressions name the public constructors by
        /// their exact parameter lists, so a change to a constructor's parameters must be copied
        /// into its Target string or the trimming warning comes back.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification="Trimmer has no knowledge of generated Android_Runtime.Register constructors and will generate warnings, which we can disable as it doesn't know that Android.Runtime.Register.ConstructorSignature already preserved the ctor.", Scope="member", Target="~M:Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.#ctor()")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification="Trimmer has no knowledge of generated Android_Runtime.Register constructors and will generate warnings, which we can disable as it doesn't know that Android.Runtime.Register.ConstructorSignature already preserved the ctor.", Scope="member", Target="~M:Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.#ctor(System.Int32,System.Int32,System.Boolean,System.Boolean,System.Int32,System.Boolean,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Boolean,System.Single)")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle the base type associates with this wrapper. It reads the
        /// same handle as class_ref, so the two always agree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the managed type recorded in _members. That is this class itself, because of the
        /// typeof given when _members is created, and not the runtime type of a subclass instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating a new one; transfer says
        /// whether the wrapper takes over the passed reference. The runtime uses this signature
        /// when a Java reference of this class, such as the one Build returns, needs a managed
        /// wrapper, so it is needed even though nothing here calls it by name.
        /// </summary>
        protected ValridexCameraOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/constructor[@name='ValridexCameraOptions' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        [global::System.Obsolete ("deprecated")]
        public unsafe ValridexCameraOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is normally still zero at this point. It
            // is non-zero only when a Java instance was already attached during base construction,
            // and returning then stops a second Java object being created for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // "()V" is the JNI signature of a Java constructor with no parameters and a void
            // result. GetType() passes the runtime type rather than a fixed typeof, so a managed
            // subclass is taken into account when the Java object is made.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef hands the new local JNI reference to this wrapper, which takes
            // ownership of it. Nothing else may release that reference afterwards.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same signature and arguments that
            // StartCreateInstance received. The two calls must be kept in step whenever the
            // constructor's signature changes.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/constructor[@name='ValridexCameraOptions' and count(parameter)=19 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='int'] and parameter[6][@type='boolean'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int'] and parameter[12][@type='int'] and parameter[13][@type='int'] and parameter[14][@type='int'] and parameter[15][@type='int'] and parameter[16][@type='int'] and parameter[17][@type='int'] and parameter[18][@type='boolean'] and parameter[19][@type='float']"]
        [Register (".ctor", "(IIZZIZIIIIIIIIIIIZF)V", "")]
        [global::System.Obsolete ("deprecated")]
        public unsafe ValridexCameraOptions (int timeInMsPerDigit, int digitsToShow, bool allowBox, bool autoCapture, int scanMode, bool showScanModeButton, int scanSide, int bracketLengthInHorizontal, int bracketLengthInVertical, int defaultBracketMarginWidth, int defaultBracketMarginHeight, int colorHold, int colorCapturing, int colorBracketAlign, int colorBracketCloser, int colorBracketHold, int colorBracketCapturing, bool useGMS, float cardRatio) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as the parameterless constructor. When a Java object is already
            // attached, all nineteen arguments are ignored and no Java constructor runs from here.
            if (Handle != IntPtr.Zero)
                return;

            // Reserves one JNI argument slot per parameter on the stack. The slots last only until
            // this constructor returns, which is enough because each value is copied into its slot
            // and read during the two creation calls below.
            JniArgumentValue* __args = stackalloc JniArgumentValue [19];
            __args [0] = new JniArgumentValue (timeInMsPerDigit);
            __args [1] = new JniArgumentValue (digitsToShow);
            // allowBox and autoCapture fill slots 2 and 3, matching the two Z characters that
            // follow the leading II of the signature.
            __args [2] = new JniArgumentValue (allowBox);
            __args [3] = new JniArgumentValue (autoCapture);
            // scanMode is the int at slot 4, between the second and third Z of the signature.
            __args [4] = new JniArgumentValue (scanMode);
            // showScanModeButton is the third boolean, in slot 5, matching the Z at that position.
            __args [5] = new JniArgumentValue (showScanModeButton);
            __args [6] = new JniArgumentValue (scanSide);
            __args [7] = new JniArgumentValue (bracketLengthInHorizontal);
            __args [8] = new JniArgumentValue (bracketLengthInVertical);
            __args [9] = new JniArgumentValue (defaultBracketMarginWidth);
            __args [10] = new JniArgumentValue (defaultBracketMarginHeight);
            // colorHold through colorBracketCapturing fill slots 11 to 16 as plain ints. Nothing
            // here checks their range, so any int value reaches the Java constructor unchanged.
            __args [11] = new JniArgumentValue (colorHold);
            __args [12] = new JniArgumentValue (colorCapturing);
            __args [13] = new JniArgumentValue (colorBracketAlign);
            __args [14] = new JniArgumentValue (colorBracketCloser);
            __args [15] = new JniArgumentValue (colorBracketHold);
            __args [16] = new JniArgumentValue (colorBracketCapturing);
            // useGMS is slot 17, the fourth and last Z in the signature.
            __args [17] = new JniArgumentValue (useGMS);
            // cardRatio is the single float, slot 18, matching the closing F before )V. The
            // builder below has no card-ratio setter, so this deprecated constructor is the only
            // shown way to set it.
            __args [18] = new JniArgumentValue (cardRatio);
            // Passes the same nineteen slots to both creation calls. StartCreateInstance returns
            // the new Java object as a local reference, which SetHandle then takes over.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(IIZZIZIIIIIIIIIIIZF)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Must receive the same signature string and argument pointer as StartCreateInstance
            // above. Both take the literal string, so an edit to one copy has to be made to the
            // other.
            _members.InstanceMethods.FinishCreateInstance ("(IIZZIZIIIIIIIIIIIZF)V", this, __args);
        }

        /// <summary>
        /// Member table for the Java class at the given JNI path, bound to this managed type
        /// through typeof. The static initializer runs before any member of the class first reads
        /// _members, so class_ref, the threshold overrides, the constructors and all getters can
        /// rely on it being set.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/ValridexCameraOptions", typeof (ValridexCameraOptions));

        public unsafe bool AllowBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getAllowBox' and count(parameter)=0]"
            [Register ("getAllowBox", "()Z", "")]
            get {
                // Calls the Java getter without virtual dispatch and with no arguments. The key
                // "getAllowBox.()Z" is the Java method name, a dot, then its JNI signature, where
                // ()Z means no parameters and a boolean result. The value is fetched from Java on
                // every read and is not cached.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getAllowBox.()Z", this, null);
            }
        }

        public unsafe bool AutoCapture {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getAutoCapture' and count(parameter)=0]"
            [Register ("getAutoCapture", "()Z", "")]
            get {
                // Each read is a separate JNI call, so code that needs the value many times can
                // read it once into a local.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getAutoCapture.()Z", this, null);
            }
        }

        public unsafe int BracketLengthInHorizontal {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getBracketLengthInHorizontal' and count(parameter)=0]"
            [Register ("getBracketLengthInHorizontal", "()I", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getBracketLengthInHorizontal.()I", this, null);
            }
        }

        public unsafe int BracketLengthInVertical {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getBracketLengthInVertical' and count(parameter)=0]"
            [Register ("getBracketLengthInVertical", "()I", "")]
            get {
                // Has no managed setter, like the other bracket and color values. The value comes
                // from whatever the constructor or builder passed to Java.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getBracketLengthInVertical.()I", this, null);
            }
        }

        /// <summary>
        /// Obsolete like both options constructors, the only shown way to supply this value. ()F
        /// marks a Java float result, which arrives as a C# float.
        /// </summary>
        [global::System.ObsoleteAttribute (@"deprecated")]
        public unsafe float CardRatio {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getCardRatio' and count(parameter)=0]"
            [Register ("getCardRatio", "()F", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getCardRatio.()F", this, null);
            }
        }

        public unsafe int ColorBracketAlign {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorBracketAlign' and count(parameter)=0]"
            [Register ("getColorBracketAlign", "()I", "")]
            get {
                // The key string must match the Java method name and signature exactly. A spelling
                // mistake compiles fine and only fails when the lookup runs.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorBracketAlign.()I", this, null);
            }
        }

        public unsafe int ColorBracketCapturing {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorBracketCapturing' and count(parameter)=0]"
            [Register ("getColorBracketCapturing", "()I", "")]
            get {
                // Because the call is nonvirtual, the getter of this exact Java class runs even if
                // the Java object is an instance of a subclass that overrides it.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorBracketCapturing.()I", this, null);
            }
        }

        public unsafe int ColorBracketCloser {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorBracketCloser' and count(parameter)=0]"
            [Register ("getColorBracketCloser", "()I", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorBracketCloser.()I", this, null);
            }
        }

        public unsafe int ColorBracketHold {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorBracketHold' and count(parameter)=0]"
            [Register ("getColorBracketHold", "()I", "")]
            get {
                // A distinct Java getter from ColorHold; the two keys differ only by the word
                // Bracket, so each must keep its own name.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorBracketHold.()I", this, null);
            }
        }

        public unsafe int ColorCapturing {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorCapturing' and count(parameter)=0]"
            [Register ("getColorCapturing", "()I", "")]
            get {
                // Paired with ColorBracketCapturing in the same way that ColorHold is paired with
                // ColorBracketHold. Each reads its own Java getter.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorCapturing.()I", this, null);
            }
        }

        public unsafe int ColorHold {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getColorHold' and count(parameter)=0]"
            [Register ("getColorHold", "()I", "")]
            get {
                // Reads the value passed as colorHold, slot 11 of the long constructor, or set
                // through the builder's SetColorHold.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getColorHold.()I", this, null);
            }
        }

        public unsafe int DefaultBracketMarginHeight {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getDefaultBracketMarginHeight' and count(parameter)=0]"
            [Register ("getDefaultBracketMarginHeight", "()I", "")]
            get {
                // Reads the value given as defaultBracketMarginHeight, slot 10 of the long
                // constructor, or set through SetDefaultBracketMarginHeight.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getDefaultBracketMarginHeight.()I", this, null);
            }
        }

        public unsafe int DefaultBracketMarginWidth {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getDefaultBracketMarginWidth' and count(parameter)=0]"
            [Register ("getDefaultBracketMarginWidth", "()I", "")]
            get {
                // Reads the value given as defaultBracketMarginWidth, slot 9 of the long
                // constructor, or set through SetDefaultBracketMarginWidth.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getDefaultBracketMarginWidth.()I", this, null);
            }
        }

        public unsafe int DigitsToShow {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getDigitsToShow' and count(parameter)=0]"
            [Register ("getDigitsToShow", "()I", "")]
            get {
                // Returns the Java int as is; no range is checked on either the setting side or
                // the reading side here.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getDigitsToShow.()I", this, null);
            }
        }

        public unsafe int ScanMode {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getScanMode' and count(parameter)=0]"
            [Register ("getScanMode", "()I", "")]
            get {
                // Returns the raw int the Java object holds. This wrapper maps it to no enum, so
                // callers compare it with plain int values.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getScanMode.()I", this, null);
            }
        }

        public unsafe int ScanSide {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getScanSide' and count(parameter)=0]"
            [Register ("getScanSide", "()I", "")]
            get {
                // Like ScanMode, a plain int passed through unchanged. Its allowed values are not
                // checked here.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getScanSide.()I", this, null);
            }
        }

        public unsafe bool ShowScanModeButton {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getShowScanModeButton' and count(parameter)=0]"
            [Register ("getShowScanModeButton", "()Z", "")]
            get {
                // ()Z makes this a boolean read, converted from the JNI boolean to a C# bool.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowScanModeButton.()Z", this, null);
            }
        }

        public unsafe int TimeInMsPerDigit {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getTimeInMsPerDigit' and count(parameter)=0]"
            [Register ("getTimeInMsPerDigit", "()I", "")]
            get {
                // Reads the int given as timeInMsPerDigit, slot 0 of the long constructor, or set
                // through SetTimeInMsPerDigit.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getTimeInMsPerDigit.()I", this, null);
            }
        }

        public unsafe bool UseGMS {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='getUseGMS' and count(parameter)=0]"
            [Register ("getUseGMS", "()Z", "")]
            get {
                // Read side of the only writable property on the options. It returns whatever the
                // constructor, the builder or the setter below last gave Java.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getUseGMS.()Z", this, null);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions']/method[@name='setUseGMS' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setUseGMS", "(Z)V", "")]
            set {
                // One slot holds the new value. The Java key setUseGMS keeps this spelling, while
                // the builder's key is setUseGms; each must match its own Java method exactly.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // "(Z)V" takes one boolean and returns nothing, so the void invoke is used and no
                // value comes back to the caller.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUseGMS.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']"
        [global::Android.Runtime.Register ("com/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder", DoNotGenerateAcw=true)]
        public sealed class DocumentCameraOptionsBuilder : global::Java.Lang.Object {

            /// <summary>
            /// Same class-handle lookup as the outer class_ref, but through the builder's own
            /// _members, so it yields the nested Java class with the $ in its name.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Only the parameterless constructor is listed in the suppression, because it is the
            /// builder's only public constructor.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification="Trimmer has no knowledge of generated Android_Runtime.Register constructors and will generate warnings, which we can disable as it doesn't know that Android.Runtime.Register.ConstructorSignature already preserved the ctor.", Scope="member", Target="~M:Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder.#ctor()")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Reports the builder's Java class handle to the base type; it agrees with class_ref
            /// because both read the same handle.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Returns DocumentCameraOptionsBuilder, fixed by the typeof in the builder's _members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java builder reference. The runtime uses this constructor when a
            /// setter returns a builder object that has no managed wrapper yet; the class is
            /// sealed, so no subclass adds other constructors.
            /// </summary>
            internal DocumentCameraOptionsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/constructor[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe DocumentCameraOptionsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Returns early if a Java builder is already attached, so a wrapper never creates
                // two Java objects.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java builder through its no-argument constructor, given by the "()V"
                // signature.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The wrapper takes ownership of the new local reference through TransferLocalRef.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same signature as the call above; no arguments
                // are needed.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lcom/valridex/acuantcamera/camera/ValridexCameraOptions;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions Build ()
            {
                // Calls the Java build() method and wraps the options object it returns. GetObject
                // reuses a wrapper already registered for that Java object, or makes one through
                // the options class's (IntPtr, JniHandleOwnership) constructor, and takes over the
                // local reference. The values of fields never set on the builder are decided on
                // the Java side.
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.()Lcom/valridex/acuantcamera/camera/ValridexCameraOptions;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setAllowBox' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setAllowBox", "(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetAllowBox (bool value)
            {
                // The key's signature means one boolean in and a builder out: L…; marks an object
                // type, and the $ separates the nested builder class from its outer class.
                const string __id = "setAllowBox.(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                // One stack slot carries the boolean for the duration of the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // InvokeNonvirtualObjectMethod returns a local JNI reference to the builder that
                // Java returned.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // GetObject takes ownership of that reference. If Java returned this same builder,
                // GetObject resolves it to the existing wrapper rather than making a second one,
                // so a chain of calls keeps working on one builder.
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setAutoCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setAutoCapture", "(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetAutoCapture (bool value)
            {
                // Same one-boolean, builder-returning pattern as SetAllowBox; the result is what
                // AutoCapture reads after Build.
                const string __id = "setAutoCapture.(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setBracketLengthInHorizontal' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setBracketLengthInHorizontal", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetBracketLengthInHorizontal (int value)
            {
                // (I) in the key marks one int argument. The value is stored by Java and read back
                // later through BracketLengthInHorizontal.
                const string __id = "setBracketLengthInHorizontal.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setBracketLengthInVertical' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setBracketLengthInVertical", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetBracketLengthInVertical (int value)
            {
                // Counterpart of SetBracketLengthInHorizontal for the vertical length. The int
                // passes to Java unchanged.
                const string __id = "setBracketLengthInVertical.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorBracketAlign' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorBracketAlign", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorBracketAlign (int value)
            {
                // Supplies the int that ColorBracketAlign returns after Build; no range check
                // happens here.
                const string __id = "setColorBracketAlign.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorBracketCapturing' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorBracketCapturing", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorBracketCapturing (int value)
            {
                // Supplies the int later read through ColorBracketCapturing.
                const string __id = "setColorBracketCapturing.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorBracketCloser' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorBracketCloser", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorBracketCloser (int value)
            {
                // Supplies the int later read through ColorBracketCloser.
                const string __id = "setColorBracketCloser.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorBracketHold' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorBracketHold", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorBracketHold (int value)
            {
                // Supplies the int later read through ColorBracketHold; not to be confused with
                // SetColorHold below.
                const string __id = "setColorBracketHold.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorCapturing' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorCapturing", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorCapturing (int value)
            {
                // Supplies the int later read through ColorCapturing.
                const string __id = "setColorCapturing.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setColorHold' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setColorHold", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetColorHold (int value)
            {
                // Supplies the int later read through ColorHold.
                const string __id = "setColorHold.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setDefaultBracketMarginHeight' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setDefaultBracketMarginHeight", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetDefaultBracketMarginHeight (int value)
            {
                // Supplies the int later read through DefaultBracketMarginHeight.
                const string __id = "setDefaultBracketMarginHeight.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setDefaultBracketMarginWidth' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setDefaultBracketMarginWidth", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetDefaultBracketMarginWidth (int value)
            {
                // Supplies the int later read through DefaultBracketMarginWidth.
                const string __id = "setDefaultBracketMarginWidth.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setDigitsToShow' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setDigitsToShow", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetDigitsToShow (int value)
            {
                // Supplies the int later read through DigitsToShow; no range is enforced on this
                // side.
                const string __id = "setDigitsToShow.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setScanMode' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setScanMode", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetScanMode (int value)
            {
                // Supplies the raw int read back through ScanMode; no enum mapping is applied.
                const string __id = "setScanMode.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setScanSide' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setScanSide", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetScanSide (int value)
            {
                // Supplies the raw int read back through ScanSide.
                const string __id = "setScanSide.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setShowScanModeButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setShowScanModeButton", "(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetShowScanModeButton (bool value)
            {
                // Takes a boolean, so the key uses (Z). The value is later read through
                // ShowScanModeButton.
                const string __id = "setShowScanModeButton.(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setTimeInMsPerDigit' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setTimeInMsPerDigit", "(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetTimeInMsPerDigit (int value)
            {
                // Supplies the int later read through TimeInMsPerDigit.
                const string __id = "setTimeInMsPerDigit.(I)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.valridex.acuantcamera.camera']/class[@name='ValridexCameraOptions.DocumentCameraOptionsBuilder']/method[@name='setUseGms' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setUseGms", "(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;", "")]
            public unsafe global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder SetUseGms (bool value)
            {
                // The Java method here is setUseGms, a different spelling from the options' own
                // setUseGMS. Copying the key from the options setter would name a method the
                // builder class does not have.
                const string __id = "setUseGms.(Z)Lcom/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder;";

                // One stack slot carries the boolean into the call below.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // Returns the builder wrapper for further chaining, like every other setter here.
                return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcamera.Camera.ValridexCameraOptions.DocumentCameraOptionsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The builder's own member table, keyed by the nested Java class name with its $
            /// separator. It is separate from the outer _members, so the builder's member keys
            /// resolve against the builder class and not the options class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantcamera/camera/ValridexCameraOptions$DocumentCameraOptionsBuilder", typeof (DocumentCameraOptionsBuilder));
        }
    }
}
