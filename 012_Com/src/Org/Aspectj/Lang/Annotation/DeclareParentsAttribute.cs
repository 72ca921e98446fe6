/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, with a
 * single Java class handle registered as defaultImpl and a string registered as value. The
 * parameterless constructor sets neither, so each reads null until assigned, and the properties
 * store and return their values with no validation or link between them.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareParents']/attribute[@name='defaultImpl']"
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareParents']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclareParents")]
	public class DeclareParentsAttribute : global::System.Attribute
	{

		public DeclareParentsAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Java.Lang.Class defaultImpl;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareParents']/attribute[@name='defaultImpl']"
		[global::Android.Runtime.RegisterAttribute ("defaultImpl")]
		public global::Java.Lang.Class DefaultImpl {
			get {
				return defaultImpl;
			}
			set {
				// Keeps the handle reference as passed, and null is accepted.
				this.defaultImpl = value;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareParents']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// The field needs this. because value is the setter's parameter.
				this.value = value;
			}
		}
	}
}
