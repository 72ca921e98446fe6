using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {
	/// <summary>
	/// Instances are Java annotation objects wrapped by the named invoker, and the element values
	/// come from wherever the annotation is applied on the Java side.
	/// </summary>
	[Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/Descriptor", "", "Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker")]
	public interface IDescriptor : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/interface[@name='Descriptor']/method[@name='objectTypeIndication' and count(parameter)=0]"
		[Register ("objectTypeIndication", "()I", "GetObjectTypeIndicationHandler:Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker, IsoParser")]
		int ObjectTypeIndication ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/interface[@name='Descriptor']/method[@name='tags' and count(parameter)=0]"
		[Register ("tags", "()[I", "GetTagsHandler:Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker, IsoParser")]
		int[] Tags ();

	}
}
