using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser;
using Java.IO;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;
using System.Runtime.CompilerServices;
using Android.Views;
using Android.Widget;


namespace Com.Coremedia.Iso
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso']/interface[@name='BoxParser']"
	[Register ("com/coremedia/iso/BoxParser", "", "Com.Coremedia.Iso.IBoxParserInvoker")]
	public interface IBoxParser : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso']/interface[@name='BoxParser']/method[@name='parseBox' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='com.coremedia.iso.boxes.Container']]"
		[Register ("parseBox", "(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;", "GetParseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_Handler:Com.Coremedia.Iso.IBoxParserInvoker, IsoParser")]
		IBox ParseBox (IDataSource p0, IContainer p1);

	}
}
