/*
 * Exposes the Java SampleEntry interface to .NET as a type that is both a box and a box container.
 * It adds one read-write integer, the data reference index, and calls through it go over JNI to
 * the Java object.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Coremedia.Iso.Boxes.Sampleentry;
using Com.Googlecode.Mp4parser;
using Java.Interop;


namespace Com.Coremedia.Iso.Boxes.Sampleentry
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']"
	[Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", "", "Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker")]
	public interface ISampleEntry : global::Com.Coremedia.Iso.Boxes.IBox, global::Com.Coremedia.Iso.Boxes.IContainer, global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='setDataReferenceIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/interface[@name='SampleEntry']/method[@name='getDataReferenceIndex' and count(parameter)=0]"
		int DataReferenceIndex {
			// The getter binds to Java getDataReferenceIndex with JNI signature ()I: no arguments,
			// a Java int back.
			[Register ("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler:Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker, IsoParser")]get;
			// The setter binds to setDataReferenceIndex with signature (I)V: one int in, nothing
			// returned.
			[Register ("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler:Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker, IsoParser")]set;
		}
	}
}
