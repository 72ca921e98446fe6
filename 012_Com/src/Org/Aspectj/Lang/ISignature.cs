using System;
using Android.Runtime;

namespace Org.Aspectj.Lang {
	/// <summary>
	/// The three string methods map to distinct Java calls: toShortString, toLongString and
	/// toString. The interface's ToString is bound to Java, not to System.Object.
	/// </summary>
	[Register ("org/aspectj/lang/Signature", "", "Org.Aspectj.Lang.ISignatureInvoker")]
	public interface ISignature : IJavaObject {

		/// <summary>
		/// DeclaringType is a Java Class handle, while DeclaringTypeName is a plain string, so the
		/// name can be read without holding the Class.
		/// </summary>
		global::Java.Lang.Class DeclaringType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='getDeclaringType' and count(parameter)=0]"
			[Register ("getDeclaringType", "()Ljava/lang/Class;", "GetGetDeclaringTypeHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")] get;
		}

		string DeclaringTypeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='getDeclaringTypeName' and count(parameter)=0]"
			[Register ("getDeclaringTypeName", "()Ljava/lang/String;", "GetGetDeclaringTypeNameHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Modifiers is an int bit set in java.lang.reflect.Modifier form. For example, public
		/// static gives 1 | 8 = 9.
		/// </summary>
		int Modifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='getModifiers' and count(parameter)=0]"
			[Register ("getModifiers", "()I", "GetGetModifiersHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")] get;
		}

		string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='toLongString' and count(parameter)=0]"
		[Register ("toLongString", "()Ljava/lang/String;", "GetToLongStringHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")]
		string ToLongString ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='toShortString' and count(parameter)=0]"
		[Register ("toShortString", "()Ljava/lang/String;", "GetToShortStringHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")]
		string ToShortString ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='Signature']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Aspectj.Lang.ISignatureInvoker, IsoParser")]
		string ToString ();

	}
}
