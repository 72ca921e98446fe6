/*
 * Binds the Java InitializerSignature interface, which combines the code, member and plain
 * signature contracts and adds one getter whose JNI signature returns a
 * java.lang.reflect.Constructor.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/InitializerSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IInitializerSignatureInvoker")]
	public interface IInitializerSignature : ICodeSignature, IMemberSignature, global::Org.Aspectj.Lang.ISignature
	{
		Java.Lang.Reflect.Constructor Initializer {
			[Register ("getInitializer", "()Ljava/lang/reflect/Constructor;", "GetGetInitializerHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInitializerSignatureInvoker, IsoParser")] get;
		}
	}
}
