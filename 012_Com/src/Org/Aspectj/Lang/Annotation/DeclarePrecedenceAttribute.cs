/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, whose value
 * member is a single string kept verbatim. Nothing here splits or orders its contents, and it
 * stays null until set.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclarePrecedence']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclarePrecedence")]
	public class DeclarePrecedenceAttribute : global::System.Attribute
	{

		public DeclarePrecedenceAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclarePrecedence']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// this. reaches the field that value, as the parameter, would hide.
				this.value = value;
			}
		}
	}
}
