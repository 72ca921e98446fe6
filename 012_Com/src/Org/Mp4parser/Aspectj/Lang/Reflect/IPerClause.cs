/*
 * Binds the Java PerClause interface, whose only member returns a PerClauseKind value through the
 * IPerClauseInvoker handler.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/PerClause", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IPerClauseInvoker")]
	public interface IPerClause : IJavaObject, IDisposable
	{
		PerClauseKind Kind {
			[Register ("getKind", "()Lorg/mp4parser/aspectj/lang/reflect/PerClauseKind;", "GetGetKindHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPerClauseInvoker, IsoParser")] get;
		}
	}
}
