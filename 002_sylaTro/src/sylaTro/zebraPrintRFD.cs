using System.Text;
using Zebra.Sdk.Comm;

namespace sylaTro
{
    /// <summary>
    /// Sends ZPL (RFID labels included) to the Zebra printer installed under the given name.
    /// </summary>
    public class zebraPrintRFD
    {
        public Connection UsbDiscovererExample(string printerName)
        {
            return new DriverPrinterConnection(printerName);
        }

        /// <summary>
        /// On an open connection the label joins the caller's job; otherwise it is sent at once as
        /// a job of its own.
        /// </summary>
        public void sendcontent(Connection printer, string zpl)
        {
            bool abierta = printer.Connected;
            if (!abierta) printer.Open();
            printer.Write(Encoding.UTF8.GetBytes(zpl ?? ""));
            if (!abierta) printer.Close();
        }
    }
}
