/*
 * Extends the inter-type declaration binding for fields, adding the field's name, its AjType, and
 * its generic java.lang.reflect.Type. Each getter is bound to a Java method through
 * IInterTypeFieldDeclarationInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/InterTypeFieldDeclaration", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeFieldDeclarationInvoker")]
	public interface IInterTypeFieldDeclaration : IInterTypeDeclaration
	{
		Java.Lang.Reflect.IType GenericType {
			[Register ("getGenericType", "()Ljava/lang/reflect/Type;", "GetGetGenericTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeFieldDeclarationInvoker, IsoParser")] get;
		}

		string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeFieldDeclarationInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Type returns an AjType wrapper, while GenericType returns the java.lang.reflect.Type
		/// form of the same field's type.
		/// </summary>
		IAjType Type {
			[Register ("getType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeFieldDeclarationInvoker, IsoParser")] get;
		}
	}
}
