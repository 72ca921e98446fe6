using System;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	/// <summary>
	/// The AspectJ view of a Java type: its members, pointcuts, advice and declarations.
	/// </summary>
	[Register ("org/mp4parser/aspectj/lang/reflect/AjType", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IAjTypeInvoker")]
	public interface IAjType : IJavaObject, IDisposable
	{
	}
}
