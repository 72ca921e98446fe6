/*
 * Extends the inter-type declaration binding for methods. It exposes the name, the return type in
 * two forms, and exception, parameter and type-parameter arrays. Every member is a no-argument
 * Java call routed through IInterTypeMethodDeclarationInvoker, and the array-returning ones appear
 * as methods rather than properties.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/InterTypeMethodDeclaration", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker")]
	public interface IInterTypeMethodDeclaration : IInterTypeDeclaration
	{
		/// <summary>
		/// GenericReturnType is a java.lang.reflect.Type that can carry generic information,
		/// whereas ReturnType below returns an AjType.
		/// </summary>
		Java.Lang.Reflect.IType GenericReturnType {
			[Register ("getGenericReturnType", "()Ljava/lang/reflect/Type;", "GetGetGenericReturnTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")] get;
		}

		string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")] get;
		}

		IAjType ReturnType {
			[Register ("getReturnType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetReturnTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")] get;
		}

		[Register ("getExceptionTypes", "()[Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetExceptionTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")]
		IAjType[] GetExceptionTypes ();

		/// <summary>
		/// This and GetParameterTypes describe the same parameters: one as java.lang.reflect.Type
		/// values and the other as AjType wrappers.
		/// </summary>
		[Register ("getGenericParameterTypes", "()[Ljava/lang/reflect/Type;", "GetGetGenericParameterTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")]
		Java.Lang.Reflect.IType[] GetGenericParameterTypes ();

		[Register ("getParameterTypes", "()[Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetParameterTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")]
		IAjType[] GetParameterTypes ();

		/// <summary>
		/// The ()[Ljava/lang/reflect/TypeVariable; signature returns the method's own type
		/// variables as an ITypeVariable array.
		/// </summary>
		[Register ("getTypeParameters", "()[Ljava/lang/reflect/TypeVariable;", "GetGetTypeParametersHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeMethodDeclarationInvoker, IsoParser")]
		Java.Lang.Reflect.ITypeVariable[] GetTypeParameters ();
	}
}
