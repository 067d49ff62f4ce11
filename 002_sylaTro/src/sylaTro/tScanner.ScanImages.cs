using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace sylaTro
{
    partial class tScanner
    {
        /// <summary>
        /// Scans the documents in the feeder to files in a new folder under fb_rootD (or the temp
        /// folder) and returns their paths, oldest first; an empty list when nothing was scanned or no
        /// scanner is there.
        /// </summary>
        public static List<string> GetImages(Acceso Log, int Handle, AxFiScnLib.AxFiScn axFiScn1)
        {
            string raiz = ConfigurationManager.AppSettings["fb_rootD"];
            if (string.IsNullOrEmpty(raiz) || !Directory.Exists(raiz))
                raiz = Path.GetTempPath();
            string carpeta = Path.Combine(raiz, "scan" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);

            ModuleScan.blnFjtwn = true;
            ModuleScan.blnOpenScanner = true;
            try
            {
                OpenScanner(axFiScn1, Handle);
            }
            catch (System.Windows.Forms.AxHost.InvalidActiveXStateException)
            {
                // The scanner's control is not installed: no scanner, as when OpenScanner fails.
                ModuleScan.blnOpenScanner = false;
            }
            if (ModuleScan.blnOpenScanner)
            {
                // The driver numbers the pages by replacing the # signs.
                StartScan(axFiScn1, Handle, Path.Combine(carpeta, "img####"));
                CloseScanner(axFiScn1, Handle);
            }
            ModuleScan.blnOpenScanner = false;

            List<string> rutas = new List<string>(Directory.GetFiles(carpeta));
            rutas.Sort(StringComparer.Ordinal);
            return rutas;
        }
    }
}
