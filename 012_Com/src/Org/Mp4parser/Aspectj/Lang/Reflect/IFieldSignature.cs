/*
 * Binds the Java FieldSignature interface. To the member and signature contracts it inherits, it
 * adds the reflected java.lang.reflect.Field and the field's java.lang.Class, and both getters go
 * through IFieldSignatureInvoker.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/FieldSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IFieldSignatureInvoker")]
	public interface IFieldSignature : IMemberSignature, global::Org.Aspectj.Lang.ISignature
	{
		Java.Lang.Reflect.Field Field {
			[Register ("getField", "()Ljava/lang/reflect/Field;", "GetGetFieldHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IFieldSignatureInvoker, IsoParser")] get;
		}

		Java.Lang.Class FieldType {
			[Register ("getFieldType", "()Ljava/lang/Class;", "GetGetFieldTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IFieldSignatureInvoker, IsoParser")] get;
		}
	}
}
