/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, carrying two
 * independent string members, argNames and value, each registered under its Java name. The
 * parameterless constructor sets neither, so both stay null until assigned, and neither property
 * validates or parses its text.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Before']/attribute[@name='argNames']"
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Before']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.Before")]
	public class BeforeAttribute : global::System.Attribute
	{

		public BeforeAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Before']/attribute[@name='argNames']"
		[global::Android.Runtime.RegisterAttribute ("argNames")]
		public string ArgNames {
			get {
				return argNames;
			}
			set {
				this.argNames = value;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Before']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				// A getter has no implicit parameter, so value here names the field itself.
				return value;
			}
			set {
				// this. is needed because value alone would be the setter's parameter.
				this.value = value;
			}
		}
	}
}
