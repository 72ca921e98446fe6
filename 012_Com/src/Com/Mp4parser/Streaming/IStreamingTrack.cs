/*
 * Binds a Java streaming-track contract. Read-only properties give handler and language strings, a
 * long timescale, header and sample description boxes, a blocking queue of samples, and whether
 * more samples remain. Three methods add, get and remove track extensions, and get and remove take
 * a Java Class object rather than a managed Type. GetTrackExtension's Java type parameter, T
 * extends TrackExtension, is recorded by JavaTypeParameters but erased to Java.Lang.Object in C#,
 * so its result must be cast.
 */
using System;
using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	/// <summary>
	/// Java objects implementing StreamingTrack are wrapped by the invoker named here, and every
	/// getter below reaches Java through its own connector handler.
	/// </summary>
	[Register ("com/mp4parser/streaming/StreamingTrack", "", "Com.Mp4parser.Streaming.IStreamingTrackInvoker")]
	public interface IStreamingTrack : IJavaObject {
		/// <summary>
		/// Java getHandler returns java.lang.String, which the binding converts to a managed
		/// string.
		/// </summary>
		string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// hasMoreSamples has JNI signature ()Z, a Java boolean, and is surfaced as a get-only
		/// property rather than a method.
		/// </summary>
		bool HasMoreSamples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='hasMoreSamples' and count(parameter)=0]"
			[Register ("hasMoreSamples", "()Z", "GetHasMoreSamplesHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Like Handler, this maps a no-argument Java getter returning java.lang.String to a
		/// read-only string property.
		/// </summary>
		string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// The returned box is a Java object from com.coremedia.iso.boxes, handed back as its
		/// managed peer.
		/// </summary>
		global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// This is the non-generic Java BlockingQueue binding, so its elements arrive as Java
		/// objects and a caller must cast each one to the type it expects.
		/// </summary>
		global::Java.Util.Concurrent.IBlockingQueue Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/concurrent/BlockingQueue;", "GetGetSamplesHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// getTimescale returns J, a 64-bit long, matching the C# long.
		/// </summary>
		long Timescale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getTimescale' and count(parameter)=0]"
			[Register ("getTimescale", "()J", "GetGetTimescaleHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Like SampleDescriptionBox, this returns a Java box object from com.coremedia.iso.boxes
		/// through a no-argument getter.
		/// </summary>
		global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getTrackHeaderBox' and count(parameter)=0]"
			[Register ("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='addTrackExtension' and count(parameter)=1 and parameter[1][@type='com.mp4parser.streaming.TrackExtension']]"
		[Register ("addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V", "GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")]
		void AddTrackExtension (global::Com.Mp4parser.Streaming.ITrackExtension p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='getTrackExtension' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;", "GetGetTrackExtension_Ljava_lang_Class_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.mp4parser.streaming.TrackExtension"})]
		global::Java.Lang.Object GetTrackExtension (global::Java.Lang.Class p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/interface[@name='StreamingTrack']/method[@name='removeTrackExtension' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("removeTrackExtension", "(Ljava/lang/Class;)V", "GetRemoveTrackExtension_Ljava_lang_Class_Handler:Com.Mp4parser.Streaming.IStreamingTrackInvoker, IsoParser")]
		void RemoveTrackExtension (global::Java.Lang.Class p0);

	}
}
