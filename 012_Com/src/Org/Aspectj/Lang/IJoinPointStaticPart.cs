using System;
using Android.Runtime;

namespace Org.Aspectj.Lang {
	/// <summary>
	/// The $ is the Java binary name of the nested type StaticPart, and writing
	/// JoinPoint.StaticPart in Register would fail the class lookup. ToString below is an interface
	/// member bound to Java toString, separate from the one inherited from System.Object.
	/// </summary>
	[Register ("org/aspectj/lang/JoinPoint$StaticPart", "", "Org.Aspectj.Lang.IJoinPointStaticPartInvoker")]
	public interface IJoinPointStaticPart : IJavaObject {
		/// <summary>
		/// Id is a Java int (()I).
		/// </summary>
		int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "GetGetIdHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")] get;
		}

		string Kind {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='getKind' and count(parameter)=0]"
			[Register ("getKind", "()Ljava/lang/String;", "GetGetKindHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Signature returns the interface, so the caller gets whatever Java implementation backs
		/// it.
		/// </summary>
		global::Org.Aspectj.Lang.ISignature Signature {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='getSignature' and count(parameter)=0]"
			[Register ("getSignature", "()Lorg/aspectj/lang/Signature;", "GetGetSignatureHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")] get;
		}

		/// <summary>
		/// SourceLocation comes from the shaded org.mp4parser Reflect namespace, so it is written
		/// in full.
		/// </summary>
		global::Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocation SourceLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='getSourceLocation' and count(parameter)=0]"
			[Register ("getSourceLocation", "()Lorg/aspectj/lang/reflect/SourceLocation;", "GetGetSourceLocationHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='toLongString' and count(parameter)=0]"
		[Register ("toLongString", "()Ljava/lang/String;", "GetToLongStringHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")]
		string ToLongString ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='toShortString' and count(parameter)=0]"
		[Register ("toShortString", "()Ljava/lang/String;", "GetToShortStringHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")]
		string ToShortString ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang']/interface[@name='JoinPoint.StaticPart']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Aspectj.Lang.IJoinPointStaticPartInvoker, IsoParser")]
		string ToString ();

	}
}
