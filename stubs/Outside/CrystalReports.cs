// Stand-in for SAP Crystal Reports for .NET (CrystalDecisions.CrystalReports.Engine + CrystalDecisions.Shared,
// commercial, Windows-only, not served). A plain report engine: it cannot read the .rpt layout, so a loaded
// report is its file name, its first table's logon and the parameter values set; PrintToPrinter prints those
// lines as a plain text page through System.Drawing.Printing, Export writes them to the disk file as a
// one-column PDF, RTF (Word) or tab-separated text (Excel). The logon password is never printed.
namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Only two sizes here, unlike the Crystal PaperSize enum, which lists many more paper sizes.
    /// </summary>
    public enum PaperSize { DefaultPaperSize = 0, PaperLetter = 1 }

    public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }

    public enum ExportDestinationType { NoDestination = 0, DiskFile = 1 }

    /// <summary>
    /// Keeps the Crystal numbers for these four formats but lacks the others, such as RichText and
    /// HTML40, so those formats cannot be chosen in this stub.
    /// </summary>
    public enum ExportFormatType { NoFormat = 0, WordForWindows = 3, Excel = 4, PortableDocFormat = 5 }

    public class ConnectionInfo
    {
        public string ServerName { get; set; } = "";
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";
        public string DatabaseName { get; set; } = "";
    }

    public class TableLogOnInfo
    {
        public string TableName { get; set; } = "";
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Printing = System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using CrystalDecisions.Shared;

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
        public bool NoPrinter { get; set; }
        public PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class Table
    {
        private TableLogOnInfo logOnInfo;

        internal Table(string name) { Name = name; logOnInfo = new TableLogOnInfo { TableName = name }; }

        public string Name { get; }

        /// <summary>A copy of the table's logon; changes take effect through ApplyLogOnInfo.</summary>
        public TableLogOnInfo LogOnInfo => Copy(logOnInfo);

        public void ApplyLogOnInfo(TableLogOnInfo logonInfo) { logOnInfo = Copy(logonInfo ?? throw new ArgumentNullException(nameof(logonInfo))); }

        private static TableLogOnInfo Copy(TableLogOnInfo i) => new TableLogOnInfo
        {
            TableName = i.TableName,
            ConnectionInfo = new ConnectionInfo { ServerName = i.ConnectionInfo.ServerName, UserID = i.ConnectionInfo.UserID, Password = i.ConnectionInfo.Password, DatabaseName = i.ConnectionInfo.DatabaseName }
        };
    }

    public class Tables
    {
        private readonly List<Table> items = new List<Table>();
        internal void Add(Table t) => items.Add(t);
        internal void Clear() => items.Clear();
        public int Count => items.Count;
        public Table this[int index] => items[index];
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class ReportDocument : IDisposable
    {
        private readonly SortedDictionary<int, object> parameters = new SortedDictionary<int, object>();
        private string fileName;

        public Database Database { get; } = new Database();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();

        /// <summary>Opens a report file; the layout is not read, the report gets one table named after the file.</summary>
        public void Load(string filename)
        {
            // A missing file gives FileNotFoundException in this stub, unlike Crystal, which
            // throws its LoadSaveReportException for an invalid report file path.
            if (!File.Exists(filename)) throw new FileNotFoundException("Invalid report file path.", filename);
            fileName = filename;
            parameters.Clear();
            Database.Tables.Clear();
            Database.Tables.Add(new Table(Path.GetFileNameWithoutExtension(filename)));
        }

        public void SetParameterValue(int index, object val)
        {
            EnsureLoaded();
            // Any index of zero or above is accepted here, because the report's parameter list is
            // never read, unlike Crystal, which rejects an index past the report's parameter
            // fields.
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            parameters[index] = val;
        }

        public void PrintToPrinter(Printing.PrinterSettings printerSettings, Printing.PageSettings pageSettings, bool collated)
        {
            List<string> lines = Lines();
            using (var doc = new Printing.PrintDocument())
            {
                doc.DocumentName = Path.GetFileName(fileName);
                doc.PrinterSettings = printerSettings ?? new Printing.PrinterSettings();
                doc.PrinterSettings.Collate = collated;
                if (pageSettings != null) doc.DefaultPageSettings = pageSettings;
                if (PrintOptions.PaperOrientation != PaperOrientation.DefaultPaperOrientation)
                    doc.DefaultPageSettings.Landscape = PrintOptions.PaperOrientation == PaperOrientation.Landscape;
                if (!doc.PrinterSettings.IsValid)
                    throw new Printing.InvalidPrinterException(doc.PrinterSettings);
                int next = 0;
                doc.PrintPage += (s, e) =>
                {
                    using (var font = new Font(FontFamily.GenericMonospace, 10f))
                    {
                        float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                        while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }

        /// <summary>Writes the report to ExportOptions.DestinationOptions' disk file in the chosen format.</summary>
        public void Export()
        {
            List<string> lines = Lines();
            if (ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile || !(ExportOptions.DestinationOptions is DiskFileDestinationOptions disk) || string.IsNullOrEmpty(disk.DiskFileName))
                throw new InvalidOperationException("Export needs a disk file destination.");
            byte[] bytes;
            switch (ExportOptions.ExportFormatType)
            {
                case ExportFormatType.PortableDocFormat:
                    bytes = PlainPdf(lines, PrintOptions.PaperOrientation == PaperOrientation.Landscape);
                    break;
                case ExportFormatType.WordForWindows:
                    bytes = Encoding.ASCII.GetBytes(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs20 " + string.Concat(lines.Select(l => RtfEscape(l) + @"\par ")) + "}");
                    break;
                case ExportFormatType.Excel:
                    bytes = Encoding.UTF8.GetBytes(string.Join("\r\n", lines.Select(l => l.Replace(": ", "\t"))) + "\r\n");
                    break;
                default:
                    throw new NotSupportedException("Export format " + ExportOptions.ExportFormatType + " is not supported.");
            }
            File.WriteAllBytes(disk.DiskFileName, bytes);
        }

        public void Close()
        {
            fileName = null;
            parameters.Clear();
            Database.Tables.Clear();
        }

        public void Dispose() => Close();

        private void EnsureLoaded()
        {
            if (fileName == null) throw new InvalidOperationException("Load report failed: no report is loaded.");
        }

        private List<string> Lines()
        {
            EnsureLoaded();
            var lines = new List<string> { "Report: " + Path.GetFileName(fileName) };
            for (int i = 0; i < Database.Tables.Count; i++)
            {
                ConnectionInfo c = Database.Tables[i].LogOnInfo.ConnectionInfo;
                lines.Add("Table " + Database.Tables[i].Name + ": " + c.ServerName + "/" + c.DatabaseName + " as " + c.UserID);
            }
            lines.AddRange(parameters.Select(p => "Parameter " + p.Key + ": " + Convert.ToString(p.Value)));
            return lines;
        }

        private static string RtfEscape(string s)
        {
            var b = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\\' || ch == '{' || ch == '}') b.Append('\\').Append(ch);
                else if (ch > 127) b.Append(@"\u").Append((short)ch).Append('?');
                else b.Append(ch);
            }
            return b.ToString();
        }

        /// <summary>A minimal PDF 1.4 file: Letter pages of Courier text, 60 lines a page, Latin-1 text.</summary>
        internal static byte[] PlainPdf(IList<string> lines, bool landscape)
        {
            int w = landscape ? 792 : 612, h = landscape ? 612 : 792, perPage = (h - 72) / 12;
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(p => (4 + 2 * p) + " 0 R")) + "] /Count " + pages + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            for (int p = 0; p < pages; p++)
            {
                var text = new StringBuilder("BT /F1 10 Tf 12 TL 36 " + (h - 46) + " Td\n");
                foreach (string l in lines.Skip(p * perPage).Take(perPage))
                    text.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                text.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
            }
            var ms = new MemoryStream();
            var offsets = new List<long>();
            void Write(string s) { byte[] b = Latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
    }
}
