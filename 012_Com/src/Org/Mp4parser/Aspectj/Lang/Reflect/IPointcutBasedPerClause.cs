/*
 * Extends the PerClause binding with the pointcut expression that the clause is based on, read
 * through IPointcutBasedPerClauseInvoker.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/PointcutBasedPerClause", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutBasedPerClauseInvoker")]
	public interface IPointcutBasedPerClause : IPerClause
	{
		IPointcutExpression PointcutExpression {
			[Register ("getPointcutExpression", "()Lorg/mp4parser/aspectj/lang/reflect/PointcutExpression;", "GetGetPointcutExpressionHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutBasedPerClauseInvoker, IsoParser")] get;
		}
	}
}
