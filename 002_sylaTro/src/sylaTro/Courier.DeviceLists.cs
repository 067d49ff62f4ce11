using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Camera;

namespace sylaTro
{
    public partial class Courier
    {
        /// <summary>
        /// Runs after login: fills this PC's device lists (label and document printers, webcams,
        /// scanners, scales) and selects again the choice each combo handler stored in the registry;
        /// selecting it runs the handler, which hands the choice on to Log.
        /// </summary>
        private void Cargar()
        {
            List<string> impresoras = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            Llenar(cbPrintName, impresoras, subkey);
            Llenar(cbPrintNameFact, impresoras, subkey1);
            Llenar(cbCam, CameraControl.GetDevices().Select(x => x.Name), subkey2);
            Llenar(cbScan, tScanner.GetDispositivoSDK(axFiScn1, Handle.ToInt32()), "melsaRoScan");
            // The scale is read through the port in the PortBZ setting; no choice is stored for it.
            Llenar(cbBalanzas, SerialPort.GetPortNames(), null);
        }

        private static void Llenar(ComboBoxEdit cb, IEnumerable<string> elementos, string valor)
        {
            cb.Properties.Items.Clear();
            cb.Properties.Items.AddRange(elementos);
            string guardado = valor == null ? null : Microsoft.Win32.Registry.GetValue(keyName, valor, null) as string;
            if (guardado != null && cb.Properties.Items.Contains(guardado))
            {
                cb.SelectedItem = guardado;
            }
        }
    }
}
