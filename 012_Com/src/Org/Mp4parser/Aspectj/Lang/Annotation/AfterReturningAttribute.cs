/*
 * Holds four independent strings for the Java annotation named on the class. Each property reads
 * and writes its own backing field directly, with no validation or defaults, so every value is
 * null after the parameterless constructor until a caller assigns it. The Register tags pair each
 * property with the Java member name given in the tag.
 */
using System;


namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    [global::Android.Runtime.AnnotationAttribute ("org.mp4parser.aspectj.lang.annotation.AfterReturning")]
    public class AfterReturningAttribute : global::System.Attribute {
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string argNames;

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string pointcut;

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string returning;

        /// <summary>
        /// Kept as valueText because the setter of Value already uses the implicit name value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string valueText;
        public AfterReturningAttribute ()
        {
        }


        [global::Android.Runtime.Register ("argNames")]
        public string ArgNames {
            get { return argNames; }
            set { argNames = value; }
        }


        [global::Android.Runtime.Register ("pointcut")]
        public string Pointcut {
            get { return pointcut; }
            set { pointcut = value; }
        }


        [global::Android.Runtime.Register ("returning")]
        public string Returning {
            get { return returning; }
            set { returning = value; }
        }


        [global::Android.Runtime.Register ("value")]
        public string Value {
            get { return valueText; }
            set { valueText = value; }
        }
    }
}
