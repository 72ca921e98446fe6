/*
 * Turns Java cropping callbacks into a .NET event. A Java peer is created for the listener, and
 * each croppingFinished call is passed to the attached handler, wrapped in event args that carry
 * the image and the front flag.
 */
using System;

using Android.Runtime;
using Com.Valridex.Acuantcommon.Model;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;
using Java.Lang;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    // event args
    public class CroppingTaskEventArgs : EventArgs
    {
        private Com.Valridex.Acuantcommon.Model.Image valridexImage;
        private bool isFrontImage;

        public CroppingTaskEventArgs(Com.Valridex.Acuantcommon.Model.Image valridexImage, bool isFrontImage)
        {
            this.valridexImage = valridexImage;
            this.isFrontImage = isFrontImage;
        }
        public Com.Valridex.Acuantcommon.Model.Image ValridexImage
        {
            get { return this.valridexImage; }
        }
        public bool IsFrontImage
        {
            get { return this.isFrontImage; }
        }
    }
    [global::Android.Runtime.RegisterAttribute("mono/com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListenerImplementor")]
    internal sealed class ICroppingTaskListenerImplementor : global::Java.Lang.Object, ICroppingTaskListener
    {

        object sender;
        public EventHandler<CroppingTaskEventArgs> Handler;

        /// <summary>
        /// The base constructor receives the new Java instance from StartCreateInstance with a
        /// no-argument signature and takes over its local reference. FinishCreateInstance then runs
        /// the Java constructor on that handle, so the two calls must stay paired and in this
        /// order.
        /// </summary>
        public ICroppingTaskListenerImplementor(object sender) :
            base(
                global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }
        public void CroppingFinished(Com.Valridex.Acuantcommon.Model.Image valridexImage, bool isFrontImage)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a call through null.
            EventHandler<CroppingTaskEventArgs> __h = Handler;
            if (__h != null)
                __h(sender, new CroppingTaskEventArgs(valridexImage, isFrontImage));
        }

        internal static bool __IsEmpty(ICroppingTaskListenerImplementor value)
        {
            return value.Handler == null;
        }

    }
}
