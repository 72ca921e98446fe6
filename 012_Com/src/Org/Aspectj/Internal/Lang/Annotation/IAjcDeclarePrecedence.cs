/*
 * Binds a Java annotation, as its IAnnotation base shows, with one element, Value, which returns a
 * java.lang.String.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Internal.Lang.Annotation {
	/// <summary>
	/// The Java type name, ajcDeclarePrecedence, begins in lowercase, and JNI lookup needs it
	/// spelled exactly so.
	/// </summary>
	[Register ("org/aspectj/internal/lang/annotation/ajcDeclarePrecedence", "", "Org.Aspectj.Internal.Lang.Annotation.IAjcDeclarePrecedenceInvoker")]
	public interface IAjcDeclarePrecedence : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.internal.lang.annotation']/interface[@name='ajcDeclarePrecedence']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Internal.Lang.Annotation.IAjcDeclarePrecedenceInvoker, IsoParser")]
		string Value ();

	}
}
