/*
 * Binds the Java InterTypeDeclaration interface. It is the common base that the constructor, field
 * and method inter-type declaration bindings here extend, and it exposes the declaring type, the
 * target type and the modifiers.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/InterTypeDeclaration", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeDeclarationInvoker")]
	public interface IInterTypeDeclaration : IJavaObject, IDisposable
	{
		IAjType DeclaringType {
			[Register ("getDeclaringType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeDeclarationInvoker, IsoParser")] get;
		}

		int Modifiers {
			[Register ("getModifiers", "()I", "GetGetModifiersHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeDeclarationInvoker, IsoParser")] get;
		}

		IAjType TargetType {
			[Register ("getTargetType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetTargetTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeDeclarationInvoker, IsoParser")] get;
		}
	}
}
