/*
 * Holds four strings for the Java annotation named on the class, differing from the
 * after-returning variant only by Throwing in place of Returning. Every property is a plain
 * pass-through to a private field hidden from the debugger's variable view, so values stay null
 * until set. The Register tags link each property to its Java member name.
 */
using System;


namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
    [global::Android.Runtime.AnnotationAttribute ("org.mp4parser.aspectj.lang.annotation.AfterThrowing")]
    public class AfterThrowingAttribute : global::System.Attribute {
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string argNames;

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string pointcut;

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string throwing;

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string valueText;
        /// <summary>
        /// Takes no arguments, and all four properties are filled afterwards in any order, since
        /// none depends on another.
        /// </summary>
        public AfterThrowingAttribute ()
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


        [global::Android.Runtime.Register ("throwing")]
        public string Throwing {
            get { return throwing; }
            set { throwing = value; }
        }


        [global::Android.Runtime.Register ("value")]
        public string Value {
            get { return valueText; }
            set { valueText = value; }
        }
    }
}
