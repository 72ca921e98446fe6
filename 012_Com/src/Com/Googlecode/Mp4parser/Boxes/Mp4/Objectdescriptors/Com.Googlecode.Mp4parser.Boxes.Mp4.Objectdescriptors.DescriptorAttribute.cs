/*
 * Managed form of the Java Descriptor annotation, holding an object type indication value and a
 * list of integer tags as plain read/write properties.
 */
using System;
using Android.Runtime;
namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
	[global::Android.Runtime.Annotation ("com.googlecode.mp4parser.boxes.mp4.objectdescriptors.Descriptor")]
	public partial class DescriptorAttribute : Attribute
	{
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int objectTypeIndication;
		[global::Android.Runtime.Register ("objectTypeIndication")]
		public int ObjectTypeIndication {
			get {
				return objectTypeIndication;
			}
			set {
				objectTypeIndication =  value;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int[] tags;
		[global::Android.Runtime.Register ("tags")]
		public int[] Tags {
			get {
				return tags;
			}
			set {
				tags =  value;
			}
		}
	}
}
