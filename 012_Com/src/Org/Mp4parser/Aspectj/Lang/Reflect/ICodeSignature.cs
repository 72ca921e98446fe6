using System;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	/// <summary>
	/// The signature of a code member (method, constructor, initializer): its parameters and exceptions.
	/// </summary>
	[Register ("org/mp4parser/aspectj/lang/reflect/CodeSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ICodeSignatureInvoker")]
	public interface ICodeSignature : IMemberSignature
	{
	}
}
