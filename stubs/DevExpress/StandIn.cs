// Stand-in for DevExpress support code (not served here): a collection that tells its owner about changes, and a panel that shows a document the system viewer opens (no PDF/Word/Excel renderer on Mono).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.StandIn
{
    /// <summary>List whose owner hears of every change (Attach for each new item, Changed once per edit).</summary>
    public class DxCollection<T> : Collection<T>
    {
        internal Action Changed;
        internal Action<T> Attach;
        bool batch;
        public void AddRange(IEnumerable<T> items)
        {
            batch = true;
            try { foreach (var i in items) Add(i); } finally { batch = false; }
            Changed?.Invoke();
        }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Attach?.Invoke(item); if (!batch) Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Attach?.Invoke(item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>Shows the name of a loaded document and opens or prints it through the system's own programs.</summary>
    public class DocumentView : Control
    {
        readonly Label info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public DocumentView()
        {
            var open = new Button { Text = "Abrir / Open", Dock = DockStyle.Bottom, Height = 36 };
            open.Click += (s, e) => { try { if (FilePath != null) Open(FilePath); } catch (Exception ex) { MessageBox.Show(ex.Message); } };
            Controls.Add(info); Controls.Add(open);
        }
        public string FilePath { get; private set; }
        public void LoadDocument(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("Document not found", path);
            FilePath = path; info.Text = Path.GetFileName(path);
        }
        public void LoadDocument(Stream s)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Extension);
            using (var f = File.Create(path)) { if (s.CanSeek) s.Position = 0; s.CopyTo(f); }
            LoadDocument(path);
        }
        protected virtual string Extension => ".pdf";
        public void CloseDocument() { FilePath = null; info.Text = ""; }

        static bool Unix => Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
        internal static void Open(string path) => Process.Start(Unix ? new ProcessStartInfo("xdg-open", Quote(path)) { UseShellExecute = false } : new ProcessStartInfo(path) { UseShellExecute = true });
        /// <summary>Hands a file to the printer: CUPS' lp on Linux, the shell's printto verb on Windows. An empty name means the default printer.</summary>
        internal static void Print(string path, string printer)
        {
            var psi = Unix ? new ProcessStartInfo("lp", (string.IsNullOrEmpty(printer) ? "" : "-d " + Quote(printer) + " ") + Quote(path)) { UseShellExecute = false }
                           : new ProcessStartInfo(path) { UseShellExecute = true, Verb = string.IsNullOrEmpty(printer) ? "print" : "printto", Arguments = Quote(printer ?? "") };
            using (var p = Process.Start(psi)) p?.WaitForExit(60000);
        }
        static string Quote(string s) => "\"" + s.Replace("\"", "\\\"") + "\"";
    }
}
