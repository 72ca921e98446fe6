/*
 * Holds a barcode scan's text, code type and success flag.
 */
namespace RalvaRio.Util.Models
{
    public class BarCodeScanResult
    {
        public string BarCode { get; set; }
        public string CodeType { get; set; }
        public bool Success { get; set; }
    }
}
