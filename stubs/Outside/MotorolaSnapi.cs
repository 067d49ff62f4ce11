// Stand-in for Motorola.Snapi (a .NET wrapper of the Motorola/Zebra CoreScanner SNAPI driver, Windows-only, not
// served). A plain device stand-in: the manager finds no SNAPI scanners, so callers that loop over the devices do
// nothing. Only the members the code calls.
namespace Motorola.Snapi
{
    using System.Collections.Generic;

    public sealed class BarcodeScannerManager
    {
        private BarcodeScannerManager() { }

        public static BarcodeScannerManager Instance { get; } = new BarcodeScannerManager();

        /// <summary>The attached SNAPI scanners: none without the Windows CoreScanner driver.</summary>
        public IEnumerable<IMotorolaBarcodeScanner> GetDevices() => new IMotorolaBarcodeScanner[0];
    }

    public interface IMotorolaBarcodeScanner
    {
        ScannerInfo Info { get; }
        IScannerActions Actions { get; }
        void SetHostMode(string hostMode, bool silent, bool permanent);
    }

    public class ScannerInfo
    {
        public string UsbHostMode { get; set; }
    }

    public interface IScannerActions
    {
        void SetAttribute(int attributeNumber, char attributeType, object value);
    }
}
