/*
 * Attribute for the named Java annotation holding an integer modifiers value plus name and target
 * type strings; each is a plain read-write property over a private field, so whatever is set is
 * returned unchanged, with zero and null as the unset values.
 */
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation {
    [Annotation("org.mp4parser.aspectj.internal.lang.annotation.ajcITD")]
    public class AjcITDAttribute : Attribute {
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        int modifiers;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        string name;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        string targetType;

        /// <summary>
        /// Stored as a raw int with no checks, so any value, including zero or a negative one, is
        /// kept and returned as given.
        /// </summary>
        [Register ("modifiers")]
        public int Modifiers {
            get {return modifiers;}
            set {modifiers = value;}
        }

        [Register ("name")]
        public string Name {
            get {return name;}
            set {name = value;}
        }

        [Register ("targetType")]
        public string TargetType {
            get {return targetType;}
            set {targetType = value;}
        }
    }
}
