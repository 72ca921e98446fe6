using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;


namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='FullBox']"
	[Register ("com/coremedia/iso/boxes/FullBox", "", "Com.Coremedia.Iso.Boxes.IFullBoxInvoker")]
	public interface IFullBox : global::Com.Coremedia.Iso.Boxes.IBox, global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='FullBox']/method[@name='setFlags' and count(parameter)=1 and parameter[1][@type='int']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='FullBox']/method[@name='getFlags' and count(parameter)=0]"
		int Flags {
			[Register ("getFlags", "()I", "GetGetFlagsHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, IsoParser")]get;
			[Register ("setFlags", "(I)V", "GetSetFlags_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, IsoParser")]set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='FullBox']/method[@name='setVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='FullBox']/method[@name='getVersion' and count(parameter)=0]"
		int Version {
			// As with Flags, the handler strings name connectors on IFullBoxInvoker in IsoParser,
			// so that type name must not change.
			[Register ("getVersion", "()I", "GetGetVersionHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, IsoParser")]get;
			[Register ("setVersion", "(I)V", "GetSetVersion_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, IsoParser")]set;
		}
	}
}
