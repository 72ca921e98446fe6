/*
 * Binds the After Java annotation with two string elements, ArgNames and Value. Each is bound as a
 * no-argument method with JNI signature ()Ljava/lang/String;.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// The invoker named here wraps annotation instances, so each element read crosses into Java.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/After", "", "Org.Aspectj.Lang.Annotation.IAfterInvoker")]
	public interface IAfter : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='After']/method[@name='argNames' and count(parameter)=0]"
		[Register ("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Aspectj.Lang.Annotation.IAfterInvoker, IsoParser")]
		string ArgNames ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='After']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IAfterInvoker, IsoParser")]
		string Value ();

	}
}
