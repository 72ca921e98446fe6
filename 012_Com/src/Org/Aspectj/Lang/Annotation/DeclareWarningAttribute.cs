/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, exposing the
 * annotation's value member as a string property. Its hidden backing field is null until assigned
 * and is never checked.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareWarning']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclareWarning")]
	public class DeclareWarningAttribute : global::System.Attribute
	{

		public DeclareWarningAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareWarning']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// Plain value here is the incoming parameter, hence this. for the field.
				this.value = value;
			}
		}
	}
}
