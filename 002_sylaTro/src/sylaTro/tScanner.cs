/*
 * Static helpers that drive a scanner ActiveX control: list its sources, open it, start a scan to
 * a file and close it. Each call passes the caller's window handle through to the control.
 * OpenScanner records failure codes in ModuleScan's flags, while StartScan's result is not passed
 * on to the caller.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;





namespace sylaTro
{
    partial class tScanner
    {
        public static List<string> GetDispositivoSDK(AxFiScnLib.AxFiScn axFiScn1, int Handle)
        {
            List<string> DispositivoSDK = new List<string>();
            
            // When the control is not accessible, the list comes back empty. Otherwise source
            // names are read by index from 0 to count − 1.
            if (axFiScn1.IsAccessible)
            {
                int _count = axFiScn1.GetSourceCount();
                
                for (int _i = 0; _i <= _count - 1; _i++)
                {
                    string xSource = axFiScn1.GetSourceName(_i);
                    DispositivoSDK.Add(xSource);
                }

            }

            return DispositivoSDK;
        }
        private static void StartScan(AxFiScnLib.AxFiScn axFiScn1, int Handle, string path)
        {


            // The output settings are assigned before StartScan so that the scan started by the
            // next call uses them.
            axFiScn1.ScanTo = 0;

           

            axFiScn1.FileName = path;


            int b = axFiScn1.StartScan(Handle);

            // Both -1 and 1 simply return, so callers cannot tell these results from success.
            if (b == -1)
            {
                return;
            }
            else if (b == 1)
            {
                return;
            }


        }
        private void AxFiScn1_ScanToRaw(object sender, AxFiScnLib._DFiScnEvents_ScanToRawEvent e)
        {

        }
        public static void OpenScanner(AxFiScnLib.AxFiScn axFiScn1, int Handle)
        {
            axFiScn1.ScanTo = 0;
            int b = axFiScn1.OpenScanner(Handle);

            // A result of -1 clears both flags, 2 clears only blnFjtwn, and any other value leaves
            // both flags unchanged.
            if (b == -1)
            {
                ModuleScan.blnFjtwn = false;
                ModuleScan.blnOpenScanner = false;
               

            }
            else if (b == 2)
            {
                ModuleScan.blnFjtwn = false;
            }


        }

        internal static void CloseScanner(AxFiScnLib.AxFiScn axFiScn1, int Handle)
        {
            // Close is attempted only while the control reports itself accessible.
            if (axFiScn1.IsAccessible)
            {
               axFiScn1.CloseScanner(Handle);
            }
      
        }
    }
}
