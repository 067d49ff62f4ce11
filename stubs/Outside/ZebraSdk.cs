// Stand-in for the Zebra Link-OS SDK's Zebra.Sdk.Comm (Zebra printer connections, not served). The code only
// holds a Connection returned by its own print helper; DriverPrinterConnection sends what is written as one raw
// job to the named printer through the CUPS `lp` command (`lp -d NAME -o raw`) when the connection closes.
namespace Zebra.Sdk.Comm
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public interface Connection
    {
        bool Connected { get; }
        void Open();
        void Write(byte[] data);
        void Close();
    }

    public class DriverPrinterConnection : Connection
    {
        private MemoryStream pending;

        public DriverPrinterConnection(string printerName) { PrinterName = printerName ?? throw new ArgumentNullException(nameof(printerName)); }

        public string PrinterName { get; }
        public bool Connected => pending != null;

        public void Open() { if (pending == null) pending = new MemoryStream(); }

        public void Write(byte[] data)
        {
            if (pending == null) throw new InvalidOperationException("The connection is not open.");
            pending.Write(data, 0, data.Length);
        }

        /// <summary>Spools the written bytes; throws when the spooler refuses the job.</summary>
        public void Close()
        {
            if (pending == null) return;
            byte[] job = pending.ToArray();
            pending = null;
            if (job.Length == 0) return;
            var psi = new ProcessStartInfo("lp", "-d \"" + PrinterName.Replace("\"", "") + "\" -o raw")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true, CreateNoWindow = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.BaseStream.Write(job, 0, job.Length);
                p.StandardInput.Close();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new IOException("Printing to " + PrinterName + " failed: " + err.Trim());
            }
        }
    }
}
