using System;
using Android.Runtime;
using Com.Coremedia.Iso;
using Com.Googlecode.Mp4parser;
using Java.IO;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Views;
using Android.Widget;


namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']"
	[Register ("com/coremedia/iso/boxes/Box", "", "Com.Coremedia.Iso.Boxes.IBoxInvoker")]
	public interface IBox : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]
		void GetBox (IWritableByteChannel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='parse' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='long'] and parameter[4][@type='com.coremedia.iso.BoxParser']]"
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]
		void Parse (IDataSource p0, ByteBuffer p1, long p2, IBoxParser p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='getOffset' and count(parameter)=0]"
		long Offset {[Register ("getOffset", "()J", "GetGetOffsetHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]get;}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='setParent' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Container']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='getParent' and count(parameter)=0]"
		IContainer Parent {
			// The Java getter and setter are bound separately. Each accessor carries its own Java
			// name and JNI descriptor, and the handler string names a connector on IBoxInvoker in
			// the IsoParser assembly. Renaming that invoker type or the assembly breaks the
			// binding for managed implementations.
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "GetGetParentHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]get;
			// The descriptor must match the Java setParent exactly, including the Container
			// parameter and the void return. A mismatch shows up only at runtime, when the method
			// id is looked up, and not at compile time.
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='getSize' and count(parameter)=0]"
		long Size {[Register ("getSize", "()J", "GetGetSizeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]get;}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']/method[@name='getType' and count(parameter)=0]"
		string Type {[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, IsoParser")]get;}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']"
	[Register ("com/coremedia/iso/boxes/Container", "", "Com.Coremedia.Iso.Boxes.IContainerInvoker")]
	public interface IContainer : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='getBoxes' and count(parameter)=1 and parameter[1][@type='java.lang.Class<T>']]"
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		global::System.Collections.IList GetBoxes (Class p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='getBoxes' and count(parameter)=2 and parameter[1][@type='java.lang.Class<T>'] and parameter[2][@type='boolean']]"
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		global::System.Collections.IList GetBoxes (Class p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='getByteBuffer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "GetGetByteBuffer_JJHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]
		ByteBuffer GetByteBuffer (long p0, long p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='writeContainer' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]
		void WriteContainer (IWritableByteChannel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='getBoxes' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Container']/method[@name='setBoxes' and count(parameter)=1 and parameter[1][@type='@android.annotation.SuppressLint(&quot;UseValueOf&quot;) java.util.List<com.coremedia.iso.boxes.Box>']]"
		global::System.Collections.Generic.IList<IBox> Boxes {
			// Java overloads getBoxes three ways. Only the parameterless form becomes this
			// property, while the Class and Class-plus-boolean forms stay methods above. All three
			// share one Java name and are told apart only by descriptor, so ()Ljava/util/List;
			// must stay distinct from the others.
			[Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]get;
			// The descriptor takes a raw java.util.List. The Box element type and the SuppressLint
			// annotation in the metadata path are not part of a JNI descriptor, so the element
			// type appears only in the managed IList<IBox> type.
			[Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler:Com.Coremedia.Iso.Boxes.IContainerInvoker, IsoParser")]set;
		}
	}
}
