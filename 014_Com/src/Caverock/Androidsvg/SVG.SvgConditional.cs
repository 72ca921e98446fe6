/*
 * Exposes two Java classes from the com.caverock.androidsvg library, SVG$SvgConditionalElement and
 * SVG$SvgConditionalContainer, to C# as peer wrappers. Their properties forward over JNI to the
 * Java getters and setters for system languages, required features, formats, fonts and extensions.
 * A call from C# looks up a Java method through the class's shared _members table by a
 * "name.signature" id, marshals its arguments into JNI references, invokes the method, and
 * releases what it created. A call from Java goes the other way: the Register attributes name
 * handler methods that build cached delegates to static n_ functions, which find the managed peer
 * and call the virtual C# member, so managed subclasses can override it. Sets cross as
 * JavaSet<string> and strings as Java strings, and the container class adds an addChild binding.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Caverock.Androidsvg {
	partial class SVG {

		#region internal abstract class SvgConditionalElement

		[Register ("com/caverock/androidsvg/SVG$SvgConditionalElement", DoNotGenerateAcw = true)]
		protected internal partial class SvgConditionalElement : SvgElement
		{
			/// <summary>
			/// Each cb_ field caches one JNI callback delegate. Its matching Get...Handler method
			/// builds it on first request and then reuses it; null means it has not been built yet.
			/// </summary>
			static Delegate cb_getRequiredExtensions;
			static Delegate cb_setRequiredExtensions_Ljava_lang_String_;
			static Delegate cb_getRequiredFeatures;
			static Delegate cb_setRequiredFeatures_Ljava_util_Set_;
			static Delegate cb_getRequiredFonts;
			static Delegate cb_setRequiredFonts_Ljava_util_Set_;
			static Delegate cb_getRequiredFormats;
			static Delegate cb_setRequiredFormats_Ljava_util_Set_;
			static Delegate cb_getSystemLanguage;
			static Delegate cb_setSystemLanguage_Ljava_util_Set_;

			/// <summary>
			/// Binds this wrapper to the Java class name. Every instance call below resolves its
			/// Java method through this table by an id such as
			/// "getSystemLanguage.()Ljava/util/Set;".
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$SvgConditionalElement", typeof (SvgConditionalElement));

			/// <summary>
			/// JNI class handle for this Java class. It is declared new so that it hides the
			/// class_ref inherited from SvgElement instead of returning the parent class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns this class's own member table, so lookups made through the base wrapper
			/// resolve against SVG$SvgConditionalElement and not the parent class.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The two threshold overrides report this binding level to the base wrapper
			/// infrastructure: the Java class handle here, and the managed type below. Both come
			/// from _members.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// ManagedPeerType is SvgConditionalElement, as passed to the XAPeerMembers constructor
			/// above.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists, and no Java constructor runs. The transfer
			/// argument says whether this wrapper takes over the given reference or only borrows
			/// it.
			/// </summary>
			protected SvgConditionalElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java object through its no-argument constructor. The base call gets
			/// IntPtr.Zero so that no handle is bound before the check below runs.
			/// </summary>
			[Register (".ctor", "()V", "")]
			protected unsafe SvgConditionalElement () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				// A non-zero handle here means the peer was already attached during base
				// construction, for example when Java created the object and is activating its
				// managed peer. Creating a second Java object would orphan that binding, so it is
				// skipped.
				if (Handle != IntPtr.Zero)
					return;
				// Passes the runtime type of this object rather than the declared type, so a
				// subclass is not treated as the base binding type when the Java instance is
				// created.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Binds the new local reference to this wrapper. TransferLocalRef hands over
				// ownership, so the reference is not deleted separately. This must run before
				// FinishCreateInstance, which works on this object's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Second half of the create sequence started above. Both calls must use the same
				// id and arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			#region properties
			/// <summary>
			/// Handler named in the getter's Register attribute, which the runtime calls when it
			/// registers native methods for a managed subclass. It wraps n_GetSystemLanguage once
			/// and stores it in cb_getSystemLanguage, so later registrations reuse the same
			/// delegate.
			/// </summary>
			static Delegate GetGetSystemLanguageHandler ()
			{
				// JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception
				// thrown inside it goes to the runtime's handler instead of unwinding through Java
				// frames.
				if (cb_getSystemLanguage == null)
					cb_getSystemLanguage = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSystemLanguage));
				return cb_getSystemLanguage;
			}

			/// <summary>
			/// Entry point for Java calls to getSystemLanguage on an object whose managed peer
			/// overrides SystemLanguage. The _JniMarshal_PP_L shape takes the env and this pointers
			/// and returns one object reference.
			/// </summary>
			static IntPtr n_GetSystemLanguage (IntPtr jnienv, IntPtr native__this)
			{
				// Uses DoNotTransfer because native__this belongs to the JNI call frame, and the
				// wrapper must not delete it.
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed collection into a new local Java Set reference and returns
				// it, so Java's call frame releases it, not this method.
				return JavaSet<string>.ToLocalJniHandle (__this.SystemLanguage);
			}

			static Delegate GetSetSystemLanguage_Ljava_util_Set_Handler ()
			{
				if (cb_setSystemLanguage_Ljava_util_Set_ == null)
					cb_setSystemLanguage_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetSystemLanguage_Ljava_util_Set_));
				return cb_setSystemLanguage_Ljava_util_Set_;
			}

			/// <summary>
			/// Callback for setSystemLanguage from Java. The incoming Set is wrapped without taking
			/// ownership, because Java still owns native_languages.
			/// </summary>
			static void n_SetSystemLanguage_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_languages)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var languages = JavaSet<string>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
				// Assigning the virtual property delivers the Java-supplied value to the managed
				// override.
				__this.SystemLanguage = languages;
			}

			/// <summary>
			/// Every set-valued property in this class follows the same scheme. The getter calls
			/// the Java getter and wraps the returned Set. The setter converts the collection to a
			/// Java Set, passes it as the only argument, and then releases it.
			/// </summary>
			public virtual unsafe ICollection<string> SystemLanguage {
				[Register ("getSystemLanguage", "()Ljava/util/Set;", "GetGetSystemLanguageHandler")]
				get {
					const string __id = "getSystemLanguage.()Ljava/util/Set;";
					// InvokeVirtualObjectMethod returns a JNI local reference to the Set that the
					// Java getter produced.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the local reference from the
					// call, so no separate DeleteLocalRef is needed.
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setSystemLanguage", "(Ljava/util/Set;)V", "GetSetSystemLanguage_Ljava_util_Set_Handler")]
				set {
					const string __id = "setSystemLanguage.(Ljava/util/Set;)V";
					// Creates a new local reference that holds the value as a Java Set; the
					// finally block below releases it.
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						// One argument slot on the stack, matching the single parameter in the
						// (Ljava/util/Set;)V signature.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Deletes the local reference even when the call throws, so repeated
						// setter calls cannot fill the thread's JNI local reference table.
						JNIEnv.DeleteLocalRef (native_value);
						// Keeps value reachable until the Java call has returned, so a wrapped
						// Java collection cannot be finalized and its handle released during the
						// call.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// RequiredFeatures, RequiredFormats and RequiredFonts repeat the SystemLanguage
			/// pattern: a cached handler, a pair of callbacks from Java into managed code, and a
			/// property that forwards to the Java getter and setter.
			/// </summary>
			static Delegate GetGetRequiredFeaturesHandler ()
			{
				if (cb_getRequiredFeatures == null)
					cb_getRequiredFeatures = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFeatures));
				return cb_getRequiredFeatures;
			}

			static IntPtr n_GetRequiredFeatures (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Like the other getters called from Java, returns a new local reference that
				// Java's frame owns.
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFeatures);
			}

			static Delegate GetSetRequiredFeatures_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFeatures_Ljava_util_Set_ == null)
					cb_setRequiredFeatures_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFeatures_Ljava_util_Set_));
				return cb_setRequiredFeatures_Ljava_util_Set_;
			}

			static void n_SetRequiredFeatures_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_features)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var features = JavaSet<string>.FromJniHandle (native_features, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFeatures = features;
			}

			public virtual unsafe ICollection<string> RequiredFeatures {
				[Register ("getRequiredFeatures", "()Ljava/util/Set;", "GetGetRequiredFeaturesHandler")]
				get {
					const string __id = "getRequiredFeatures.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFeatures", "(Ljava/util/Set;)V", "GetSetRequiredFeatures_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFeatures.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Handler for getRequiredFormats; only the cache field and the target callback differ
			/// from the features handler.
			/// </summary>
			static Delegate GetGetRequiredFormatsHandler ()
			{
				if (cb_getRequiredFormats == null)
					cb_getRequiredFormats = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFormats));
				return cb_getRequiredFormats;
			}

			static IntPtr n_GetRequiredFormats (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFormats);
			}

			static Delegate GetSetRequiredFormats_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFormats_Ljava_util_Set_ == null)
					cb_setRequiredFormats_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFormats_Ljava_util_Set_));
				return cb_setRequiredFormats_Ljava_util_Set_;
			}

			static void n_SetRequiredFormats_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mimeTypes)
			{
				// Borrows the caller's reference and does not own it; the value then goes to the
				// managed override through the virtual RequiredFormats property.
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var mimeTypes = JavaSet<string>.FromJniHandle (native_mimeTypes, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFormats = mimeTypes;
			}

			public virtual unsafe ICollection<string> RequiredFormats {
				[Register ("getRequiredFormats", "()Ljava/util/Set;", "GetGetRequiredFormatsHandler")]
				get {
					const string __id = "getRequiredFormats.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFormats", "(Ljava/util/Set;)V", "GetSetRequiredFormats_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFormats.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Handler for getRequiredFonts, built lazily and cached like the other handlers.
			/// </summary>
			static Delegate GetGetRequiredFontsHandler ()
			{
				if (cb_getRequiredFonts == null)
					cb_getRequiredFonts = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFonts));
				return cb_getRequiredFonts;
			}

			static IntPtr n_GetRequiredFonts (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFonts);
			}

			static Delegate GetSetRequiredFonts_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFonts_Ljava_util_Set_ == null)
					cb_setRequiredFonts_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFonts_Ljava_util_Set_));
				return cb_setRequiredFonts_Ljava_util_Set_;
			}

			static void n_SetRequiredFonts_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fontNames)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var fontNames = JavaSet<string>.FromJniHandle (native_fontNames, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFonts = fontNames;
			}

			/// <summary>
			/// Font name set, marshaled to and from java.util.Set in the same way as
			/// SystemLanguage.
			/// </summary>
			public virtual unsafe ICollection<string> RequiredFonts {
				[Register ("getRequiredFonts", "()Ljava/util/Set;", "GetGetRequiredFontsHandler")]
				get {
					const string __id = "getRequiredFonts.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFonts", "(Ljava/util/Set;)V", "GetSetRequiredFonts_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFonts.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// RequiredExtensions is the one condition that crosses JNI as a single
			/// java.lang.String rather than a Set.
			/// </summary>
			static Delegate GetGetRequiredExtensionsHandler ()
			{
				if (cb_getRequiredExtensions == null)
					cb_getRequiredExtensions = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredExtensions));
				return cb_getRequiredExtensions;
			}

			static IntPtr n_GetRequiredExtensions (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.NewString builds a new local Java string from the managed value; Java
				// owns it once it is returned.
				return JNIEnv.NewString (__this.RequiredExtensions);
			}

			static Delegate GetSetRequiredExtensions_Ljava_lang_String_Handler ()
			{
				if (cb_setRequiredExtensions_Ljava_lang_String_ == null)
					cb_setRequiredExtensions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredExtensions_Ljava_lang_String_));
				return cb_setRequiredExtensions_Ljava_lang_String_;
			}

			static void n_SetRequiredExtensions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extensions)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string without releasing
				// native_extensions, which the caller still owns.
				string extensions = JNIEnv.GetString (native_extensions, JniHandleOwnership.DoNotTransfer);
				__this.RequiredExtensions = extensions;
			}

			/// <summary>
			/// String-valued condition: the getter copies the Java string out, and the setter
			/// copies the managed string in.
			/// </summary>
			public virtual unsafe String RequiredExtensions {
				[Register ("getRequiredExtensions", "()Ljava/lang/String;", "GetGetRequiredExtensionsHandler")]
				get {
					const string __id = "getRequiredExtensions.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the characters and, because of TransferLocalRef, also
					// releases the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredExtensions", "(Ljava/lang/String;)V", "GetSetRequiredExtensions_Ljava_lang_String_Handler")]
				set {
					const string __id = "setRequiredExtensions.(Ljava/lang/String;)V";
					// The Java string is a local reference owned here and is deleted in finally.
					// No GC.KeepAlive is needed, because the managed string holds no JNI handle
					// that the call depends on.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			#endregion

		}
		#endregion

		#region SvgConditionalContainer
		[Register ("com/caverock/androidsvg/SVG$SvgConditionalContainer", DoNotGenerateAcw = true)]
		public partial class SvgConditionalContainer : SvgElement, ISvgContainer {

			/// <summary>
			/// Member table for SVG$SvgConditionalContainer. It does the same job as in
			/// SvgConditionalElement but is separate, so method ids resolve on this Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVG$SvgConditionalContainer", typeof (SvgConditionalContainer));

			/// <summary>
			/// Callback caches as in SvgConditionalElement, plus cb_addChild_Ljava_lang_Object_ for
			/// the container's addChild method.
			/// </summary>
			static Delegate cb_getRequiredExtensions;
			static Delegate cb_setRequiredExtensions_Ljava_lang_String_;
			static Delegate cb_getRequiredFeatures;
			static Delegate cb_setRequiredFeatures_Ljava_util_Set_;
			static Delegate cb_getRequiredFonts;
			static Delegate cb_setRequiredFonts_Ljava_util_Set_;
			static Delegate cb_getRequiredFormats;
			static Delegate cb_setRequiredFormats_Ljava_util_Set_;
			static Delegate cb_getSystemLanguage;
			static Delegate cb_setSystemLanguage_Ljava_util_Set_;
			static Delegate cb_addChild_Ljava_lang_Object_;

			/// <summary>
			/// Hides the inherited class_ref with this class's own JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Same three overrides as in SvgConditionalElement, reporting this class's member
			/// table, class handle and managed type.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java container from a JNI reference without running any Java
			/// constructor.
			/// </summary>
			protected SvgConditionalContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The five condition properties below repeat SvgConditionalElement's bindings but
			/// resolve through this class's _members. SvgConditionalContainer derives from
			/// SvgElement directly, so it cannot inherit them from SvgConditionalElement.
			/// </summary>
			static Delegate GetGetSystemLanguageHandler ()
			{
				if (cb_getSystemLanguage == null)
					cb_getSystemLanguage = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSystemLanguage));
				return cb_getSystemLanguage;
			}

			static IntPtr n_GetSystemLanguage (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer as SvgConditionalContainer, so this callback stays tied to
				// this class and not to the element class's callbacks.
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.SystemLanguage);
			}

			static Delegate GetSetSystemLanguage_Ljava_util_Set_Handler ()
			{
				if (cb_setSystemLanguage_Ljava_util_Set_ == null)
					cb_setSystemLanguage_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetSystemLanguage_Ljava_util_Set_));
				return cb_setSystemLanguage_Ljava_util_Set_;
			}

			static void n_SetSystemLanguage_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_languages)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var languages = JavaSet<string>.FromJniHandle (native_languages, JniHandleOwnership.DoNotTransfer);
				__this.SystemLanguage = languages;
			}

			/// <summary>
			/// Forwards to the Java container's getSystemLanguage and setSystemLanguage, with the
			/// same local reference ownership as in SvgConditionalElement.
			/// </summary>
			public virtual unsafe ICollection<string> SystemLanguage {
				[Register ("getSystemLanguage", "()Ljava/util/Set;", "GetGetSystemLanguageHandler")]
				get {
					const string __id = "getSystemLanguage.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setSystemLanguage", "(Ljava/util/Set;)V", "GetSetSystemLanguage_Ljava_util_Set_Handler")]
				set {
					const string __id = "setSystemLanguage.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			static Delegate GetGetRequiredFeaturesHandler ()
			{
				if (cb_getRequiredFeatures == null)
					cb_getRequiredFeatures = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFeatures));
				return cb_getRequiredFeatures;
			}

			static IntPtr n_GetRequiredFeatures (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFeatures);
			}

			static Delegate GetSetRequiredFeatures_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFeatures_Ljava_util_Set_ == null)
					cb_setRequiredFeatures_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFeatures_Ljava_util_Set_));
				return cb_setRequiredFeatures_Ljava_util_Set_;
			}

			static void n_SetRequiredFeatures_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_features)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var features = JavaSet<string>.FromJniHandle (native_features, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFeatures = features;
			}

			/// <summary>
			/// Required features of the container, marshaled as a Java Set; the setter frees its
			/// temporary local reference in finally.
			/// </summary>
			public virtual unsafe ICollection<string> RequiredFeatures {
				[Register ("getRequiredFeatures", "()Ljava/util/Set;", "GetGetRequiredFeaturesHandler")]
				get {
					const string __id = "getRequiredFeatures.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFeatures", "(Ljava/util/Set;)V", "GetSetRequiredFeatures_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFeatures.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			static Delegate GetGetRequiredFormatsHandler ()
			{
				if (cb_getRequiredFormats == null)
					cb_getRequiredFormats = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFormats));
				return cb_getRequiredFormats;
			}

			static IntPtr n_GetRequiredFormats (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFormats);
			}

			static Delegate GetSetRequiredFormats_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFormats_Ljava_util_Set_ == null)
					cb_setRequiredFormats_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFormats_Ljava_util_Set_));
				return cb_setRequiredFormats_Ljava_util_Set_;
			}

			static void n_SetRequiredFormats_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mimeTypes)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var mimeTypes = JavaSet<string>.FromJniHandle (native_mimeTypes, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFormats = mimeTypes;
			}

			/// <summary>
			/// Required formats, with the same marshaling as RequiredFeatures.
			/// </summary>
			public virtual unsafe ICollection<string> RequiredFormats {
				[Register ("getRequiredFormats", "()Ljava/util/Set;", "GetGetRequiredFormatsHandler")]
				get {
					const string __id = "getRequiredFormats.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFormats", "(Ljava/util/Set;)V", "GetSetRequiredFormats_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFormats.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			static Delegate GetGetRequiredFontsHandler ()
			{
				if (cb_getRequiredFonts == null)
					cb_getRequiredFonts = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredFonts));
				return cb_getRequiredFonts;
			}

			static IntPtr n_GetRequiredFonts (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaSet<string>.ToLocalJniHandle (__this.RequiredFonts);
			}

			static Delegate GetSetRequiredFonts_Ljava_util_Set_Handler ()
			{
				if (cb_setRequiredFonts_Ljava_util_Set_ == null)
					cb_setRequiredFonts_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredFonts_Ljava_util_Set_));
				return cb_setRequiredFonts_Ljava_util_Set_;
			}

			static void n_SetRequiredFonts_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fontNames)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var fontNames = JavaSet<string>.FromJniHandle (native_fontNames, JniHandleOwnership.DoNotTransfer);
				__this.RequiredFonts = fontNames;
			}

			/// <summary>
			/// Required fonts, with the same marshaling as RequiredFeatures.
			/// </summary>
			public virtual unsafe ICollection<string> RequiredFonts {
				[Register ("getRequiredFonts", "()Ljava/util/Set;", "GetGetRequiredFontsHandler")]
				get {
					const string __id = "getRequiredFonts.()Ljava/util/Set;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredFonts", "(Ljava/util/Set;)V", "GetSetRequiredFonts_Ljava_util_Set_Handler")]
				set {
					const string __id = "setRequiredFonts.(Ljava/util/Set;)V";
					IntPtr native_value = JavaSet<string>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
						GC.KeepAlive (value);
					}
				}
			}

			static Delegate GetGetRequiredExtensionsHandler ()
			{
				if (cb_getRequiredExtensions == null)
					cb_getRequiredExtensions = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetRequiredExtensions));
				return cb_getRequiredExtensions;
			}

			static IntPtr n_GetRequiredExtensions (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local Java string holding the extensions value to the calling Java
				// code.
				return JNIEnv.NewString (__this.RequiredExtensions);
			}

			static Delegate GetSetRequiredExtensions_Ljava_lang_String_Handler ()
			{
				if (cb_setRequiredExtensions_Ljava_lang_String_ == null)
					cb_setRequiredExtensions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRequiredExtensions_Ljava_lang_String_));
				return cb_setRequiredExtensions_Ljava_lang_String_;
			}

			static void n_SetRequiredExtensions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extensions)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string extensions = JNIEnv.GetString (native_extensions, JniHandleOwnership.DoNotTransfer);
				__this.RequiredExtensions = extensions;
			}

			/// <summary>
			/// Declared with lowercase string, which is the same type as String in
			/// SvgConditionalElement's version.
			/// </summary>
			public virtual unsafe string RequiredExtensions {
				[Register ("getRequiredExtensions", "()Ljava/lang/String;", "GetGetRequiredExtensionsHandler")]
				get {
					const string __id = "getRequiredExtensions.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setRequiredExtensions", "(Ljava/lang/String;)V", "GetSetRequiredExtensions_Ljava_lang_String_Handler")]
				set {
					const string __id = "setRequiredExtensions.(Ljava/lang/String;)V";
					// The local reference is freed in finally, as in the element class's setter.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handler named by AddChild's Register attribute. It caches the delegate to
			/// n_AddChild_Ljava_lang_Object_ in the same lazy way.
			/// </summary>
			static Delegate GetAddChild_Ljava_lang_Object_Handler ()
			{
				if (cb_addChild_Ljava_lang_Object_ == null)
					cb_addChild_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_AddChild_Ljava_lang_Object_));
				return cb_addChild_Ljava_lang_Object_;
			}

			/// <summary>
			/// Entry point for Java calls to addChild on a container whose managed peer overrides
			/// AddChild.
			/// </summary>
			static void n_AddChild_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elem)
			{
				var __this = Java.Lang.Object.GetObject<SVG.SvgConditionalContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The child arrives as a plain java.lang.Object and is wrapped as
				// Java.Lang.Object, and this wrapper applies no element type check.
				var elem = Java.Lang.Object.GetObject<Java.Lang.Object> (native_elem, JniHandleOwnership.DoNotTransfer);
				__this.AddChild (elem);
			}

			/// <summary>
			/// Adds a child by passing its handle to the Java addChild method. The parameter is
			/// typed Object, so any Java object handle is accepted at this level.
			/// </summary>
			[Register ("addChild", "(Ljava/lang/Object;)V", "GetAddChild_Ljava_lang_Object_Handler")]
			public virtual unsafe void AddChild(Java.Lang.Object elem) {
				const string __id = "addChild.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null elem becomes a null Java reference. Otherwise the existing handle is
					// borrowed, so no local reference is created and none needs deleting.
					__args [0] = new JniArgumentValue (elem == null ? IntPtr.Zero : elem.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps elem, and with it the handle passed above, alive until the Java call
					// has returned.
					GC.KeepAlive (elem);
				}
			}
		}
		#endregion
	}
}
