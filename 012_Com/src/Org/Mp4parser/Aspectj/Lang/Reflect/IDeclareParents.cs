/*
 * Lets .NET code read a Java DeclareParents reflection object through Android.Runtime bindings.
 * Each member's Register attribute names the Java method and its JNI signature, and calls are
 * routed through the IDeclareParentsInvoker type in the IsoParser assembly. IsExtends and
 * IsImplements are separate boolean getters, each bound to its own Java method.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/DeclareParents", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker")]
	public interface IDeclareParents : IJavaObject, IDisposable
	{
		IAjType DeclaringType {
			[Register ("getDeclaringType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker, IsoParser")] get;
		}

		bool IsExtends {
			[Register ("isExtends", "()Z", "GetIsExtendsHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker, IsoParser")] get;
		}

		bool IsImplements {
			[Register ("isImplements", "()Z", "GetIsImplementsHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker, IsoParser")] get;
		}

		ITypePattern TargetTypesPattern {
			[Register ("getTargetTypesPattern", "()Lorg/mp4parser/aspectj/lang/reflect/TypePattern;", "GetGetTargetTypesPatternHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker, IsoParser")] get;
		}

		/// <summary>
		/// The signature ()[Ljava/lang/reflect/Type; means a Java call with no arguments that
		/// returns an array of java.lang.reflect.Type, which appears here as IType[].
		/// </summary>
		[Register ("getParentTypes", "()[Ljava/lang/reflect/Type;", "GetGetParentTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareParentsInvoker, IsoParser")]
		Java.Lang.Reflect.IType[] GetParentTypes ();
	}
}
