/*
 * Binds the Before Java annotation with two string elements, ArgNames and Value. Each is bound as
 * a no-argument method with JNI signature ()Ljava/lang/String;.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// The invoker named here wraps annotation instances, so both element reads cross into Java.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/Before", "", "Org.Aspectj.Lang.Annotation.IBeforeInvoker")]
	public interface IBefore : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='Before']/method[@name='argNames' and count(parameter)=0]"
		[Register ("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Aspectj.Lang.Annotation.IBeforeInvoker, IsoParser")]
		string ArgNames ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='Before']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IBeforeInvoker, IsoParser")]
		string Value ();

	}
}
