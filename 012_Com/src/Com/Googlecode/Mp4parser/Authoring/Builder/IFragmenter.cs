/*
 * Binds a Java fragmenter contract for managed code. Its one method, SampleNumbers, takes a track
 * and returns a long array, per the JNI signature (Lcom/googlecode/mp4parser/authoring/Track;)[J.
 */
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
	/// <summary>
	/// The first argument maps this interface to its Java type name. The third names the invoker
	/// class that wraps Java objects implementing Fragmenter.
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/builder/Fragmenter", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenterInvoker")]
	public interface IFragmenter : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/interface[@name='Fragmenter']/method[@name='sampleNumbers' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler:Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenterInvoker, IsoParser")]
		long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack p0);

	}
}
