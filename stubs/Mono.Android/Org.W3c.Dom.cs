// Stand-in for Mono.Android's Org.W3c.Dom: the XML document peer type. No JVM exists here.
using Android.Runtime;

namespace Org.W3c.Dom
{
	[Register("org/w3c/dom/Document", "", "Org.W3c.Dom.IDocumentInvoker")]
	public partial interface IDocument : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}
