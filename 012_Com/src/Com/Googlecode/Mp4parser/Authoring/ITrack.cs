/*
 * Declares the managed form of the Java Track interface. Each member carries the Java method name
 * and signature it maps to. The Register attribute names ITrackInvoker as the type used to wrap
 * Java objects that implement Track. Because the interface extends ICloseable, a track is released
 * with Close.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	/// <summary>
	/// A track of a movie: its samples with their durations, its sample description and its metadata.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/interface[@name='Track']"
	[Register ("com/googlecode/mp4parser/authoring/Track", "", "Com.Googlecode.Mp4parser.Authoring.ITrackInvoker")]
	public partial interface ITrack : global::Java.IO.ICloseable, IJavaObject, IDisposable, IJavaPeerable {

		long Duration {
			[Register ("getDuration", "()J", "")] get;
		}

		string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")] get;
		}

		global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")] get;
		}

		IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")] get;
		}

		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")] get;
		}

		/// <summary>
		/// Maps to getSampleDurations, which returns a long array.
		/// </summary>
		[Register ("getSampleDurations", "()[J", "")]
		long[] GetSampleDurations ();

		/// <summary>
		/// Maps to getSyncSamples, which also returns a long array.
		/// </summary>
		[Register ("getSyncSamples", "()[J", "")]
		long[] GetSyncSamples ();
	}
}
