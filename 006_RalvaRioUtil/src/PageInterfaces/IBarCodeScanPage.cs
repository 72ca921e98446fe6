/*
 * Page contract that exposes the scanner's container as an untyped, settable object.
 */
using Xamarin.Forms;

namespace RalvaRio.Util.PageInterfaces
{
    public interface IBarCodeScanPage
    {
        object ScannerContainer { get; set; }
    }
}
