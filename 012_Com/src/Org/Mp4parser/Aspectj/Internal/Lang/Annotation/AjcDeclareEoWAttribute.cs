/*
 * Managed attribute for the Java annotation type named in its Annotation string, carrying a
 * message and a pointcut as strings, each kept in a private field behind a read-write property
 * whose Register name matches the Java member.
 */
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation {
    [Annotation("org.mp4parser.aspectj.internal.lang.annotation.ajcDeclareEoW")]
    public class AjcDeclareEoWAttribute : Attribute {
        /// <summary>
        /// Both fields are hidden from the debugger, so their values show only through the
        /// properties below.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        string message;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        string pointcut;

        [Register ("message")]
        public string Message {
            get {return message;}
            set {message = value;}
        }

        [Register ("pointcut")]
        public string Pointcut {
            get {return pointcut;}
            set {pointcut = value;}
        }
    }
}
