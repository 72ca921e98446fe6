/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, whose one
 * string member, registered under the Java name value, starts null and is kept exactly as
 * assigned.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareError']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclareError")]
	public class DeclareErrorAttribute : global::System.Attribute
	{

		public DeclareErrorAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareError']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// Without this., value would assign the parameter to itself.
				this.value = value;
			}
		}
	}
}
