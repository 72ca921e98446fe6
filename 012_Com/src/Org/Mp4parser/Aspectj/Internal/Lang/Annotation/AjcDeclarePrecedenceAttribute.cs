/*
 * Attribute for the named Java annotation carrying a single string, kept in a private field behind
 * a read-write property.
 */
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation {
    [Annotation("org.mp4parser.aspectj.internal.lang.annotation.ajcDeclarePrecedence")]
    public class AjcDeclarePrecedenceAttribute : Attribute {
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        string value;

        [Register ("value")]
        public string Value {
            get {return value;}
            // The this qualifier is required because the setter's implicit value parameter shadows
            // the field of the same name.
            set {this.value = value;}
        }
    }
}
