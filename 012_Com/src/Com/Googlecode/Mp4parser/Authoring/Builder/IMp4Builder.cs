/*
 * Binds a Java builder contract whose one method, Build, takes a Movie and returns an IContainer.
 * The JNI signature types that result as com/coremedia/iso/boxes/Container.
 */
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
	/// <summary>
	/// The invoker named here wraps any Java object that implements Mp4Builder, so each managed
	/// Build call crosses into Java through JNI.
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/builder/Mp4Builder", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IMp4BuilderInvoker")]
	public interface IMp4Builder : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/interface[@name='Mp4Builder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Builder.IMp4BuilderInvoker, IsoParser")]
		global::Com.Coremedia.Iso.Boxes.IContainer Build (global::Com.Googlecode.Mp4parser.Authoring.Movie p0);

	}
}
