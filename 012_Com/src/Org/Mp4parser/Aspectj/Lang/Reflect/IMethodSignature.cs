/*
 * Binds the Java MethodSignature interface, adding the reflected java.lang.reflect.Method and its
 * return class to the code, member and signature contracts it inherits.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/MethodSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker")]
	public interface IMethodSignature : ICodeSignature, IMemberSignature, global::Org.Aspectj.Lang.ISignature
	{

		Java.Lang.Reflect.Method Method {
			[Register ("getMethod", "()Ljava/lang/reflect/Method;", "GetGetMethodHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker, IsoParser")] get;
		}

		/// <summary>
		/// ReturnType is a java.lang.Class here, unlike the AjType return types in the inter-type
		/// method declaration binding.
		/// </summary>
		Java.Lang.Class ReturnType {
			[Register ("getReturnType", "()Ljava/lang/Class;", "GetGetReturnTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker, IsoParser")] get;
		}

	}
}
