/*
 * Wraps a Java result object whose only bound state is a list of simple results, and lets managed
 * code read and replace that list. Managed calls go out through _members to getSimpleResults and
 * setSimpleResults. Because both the class and the property can be overridden, the n_ callbacks
 * and their cached delegates let calls made from Java reach a managed subclass's override. Lists
 * cross the boundary as java.util.List handles, converted by JavaList<SimpleResult> in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk.Resultcollector
{
    /**
     * This Complex Result represents a result that
     * contains a list of simple results.
     */
    [Register("com/cognex/mobile/barcode/sdk/resultcollector/ComplexResult", DoNotGenerateAcw = true)]
    public class ComplexResult : Java.Lang.Object
    {
        /// <summary>
        /// The handler methods named in the Register attributes create these delegates lazily and
        /// keep them here, so each is built only once and is not collected.
        /// </summary>
        private static Delegate cb_getSimpleResults;
        private static Delegate cb_setSimpleResults_Ljava_util_List_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor wraps an existing Java reference handed in by the runtime or by a
        /// subclass.
        /// </summary>
        protected ComplexResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private static Delegate GetGetSimpleResultsHandler()
        {
            if (cb_getSimpleResults == null)
                cb_getSimpleResults = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSimpleResults));
            return cb_getSimpleResults;
        }

        private static IntPtr n_GetSimpleResults(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the this reference belongs to the JNI caller. The list
            // read from the managed property goes back to Java as a new local reference.
            var self = GetObject<ComplexResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<SimpleResult>.ToLocalJniHandle(self.SimpleResults);
        }

        private static Delegate GetSetSimpleResults_Ljava_util_List_Handler()
        {
            if (cb_setSimpleResults_Ljava_util_List_ == null)
                cb_setSimpleResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetSimpleResults_Ljava_util_List_));
            return cb_setSimpleResults_Ljava_util_List_;
        }

        private static void n_SetSimpleResults_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_simpleResults)
        {
            var self = GetObject<ComplexResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming list reference also belongs to the caller, so it is wrapped without
            // taking ownership before it is passed to the managed setter.
            IList<SimpleResult> simpleResults = JavaList<SimpleResult>.FromJniHandle(native_simpleResults, JniHandleOwnership.DoNotTransfer);
            self.SimpleResults = simpleResults;
        }

        public virtual unsafe IList<SimpleResult> SimpleResults
        {
            [Register("getSimpleResults", "()Ljava/util/List;", "GetGetSimpleResultsHandler")]
            get
            {
                // A virtual invoke honours a Java-side override of getSimpleResults. The JavaList
                // wrapper takes over the local reference of the result.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSimpleResults.()Ljava/util/List;", this, null);
                return JavaList<SimpleResult>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSimpleResults", "(Ljava/util/List;)V", "GetSetSimpleResults_Ljava_util_List_Handler")]
            set
            {
                IntPtr nativeList = JavaList<SimpleResult>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeList);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setSimpleResults.(Ljava/util/List;)V", this, args);
                }
                finally
                {
                    // Deleting the local list reference in finally still happens if Java throws.
                    // KeepAlive stops value from being collected before the Java call has finished
                    // with it.
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(value);
                }
            }
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/resultcollector/ComplexResult", typeof(ComplexResult));
    }
}
