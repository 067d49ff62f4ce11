// Stand-in for Microsoft.Reporting.WinForms' LocalReport (the Report Viewer local RDLC engine, Windows-only, not
// served). A plain renderer, not a layout engine: it reads the .rdl/.rdlc file for its data sets and their
// fields, checks that each data set has a data source, and renders "Image" as EMF, one page per row of the first
// data set, the page size taken from the device info (PageWidth/PageHeight) and the page listing "field: value".
// The text is written as filled outlines (EMR_POLYGON), which GDI+ and libgdiplus (Mono) both play back.
namespace Microsoft.Reporting.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        internal Warning(string code, string message) { Code = code; Message = message; }
        public string Code { get; }
        public string Message { get; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name] => this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class LocalReport
    {
        private List<KeyValuePair<string, List<KeyValuePair<string, string>>>> dataSets; // data set -> (field, column)

        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>Forgets the definition read so far; the next Render reads ReportPath again.</summary>
        public void Refresh() => dataSets = null;

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (createStream == null) throw new ArgumentNullException(nameof(createStream));
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Rendering extension '" + format + "' is not supported here; only Image (EMF) is.");
            XElement info = string.IsNullOrWhiteSpace(deviceInfo) ? new XElement("DeviceInfo") : XElement.Parse(deviceInfo);
            string output = (string)info.Element("OutputFormat") ?? "EMF";
            if (!string.Equals(output, "EMF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Image output format '" + output + "' is not supported here; only EMF is.");
            int width = Inches100(info, "PageWidth", 8.5), height = Inches100(info, "PageHeight", 11);

            if (dataSets == null) dataSets = ReadDefinition();
            var pages = new List<List<string>>();
            foreach (var set in dataSets)
            {
                ReportDataSource source = DataSources[set.Key]
                    ?? throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + set.Key + "'.");
                var table = source.Value as DataTable;
                if (pages.Count > 0 || table == null) continue; // pages come from the first data set
                List<KeyValuePair<string, string>> fields = set.Value.Count > 0 ? set.Value
                    : table.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, string>(c.ColumnName, c.ColumnName)).ToList();
                foreach (DataRow row in table.Rows)
                    pages.Add(fields.Select(f => f.Key + ": " + (table.Columns.Contains(f.Value) ? Convert.ToString(row[f.Value], CultureInfo.CurrentCulture) : "")).ToList());
            }
            string name = Path.GetFileNameWithoutExtension(ReportPath);
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] emf = PageEmf(width, height, pages[i]);
                createStream(name + "_" + (i + 1), "EMF", null, "image/emf", true).Write(emf, 0, emf.Length);
            }
            warnings = new Warning[0];
        }

        private List<KeyValuePair<string, List<KeyValuePair<string, string>>>> ReadDefinition()
        {
            if (string.IsNullOrEmpty(ReportPath)) throw new InvalidOperationException("The report definition for report '' has not been specified.");
            if (!File.Exists(ReportPath)) throw new FileNotFoundException("The report definition could not be found.", ReportPath);
            XDocument doc = XDocument.Load(ReportPath);
            return doc.Descendants().Where(e => e.Name.LocalName == "DataSet" && e.Attribute("Name") != null)
                .Select(ds => new KeyValuePair<string, List<KeyValuePair<string, string>>>((string)ds.Attribute("Name"),
                    ds.Descendants().Where(f => f.Name.LocalName == "Field" && f.Attribute("Name") != null)
                        .Select(f => new KeyValuePair<string, string>((string)f.Attribute("Name"),
                            f.Elements().FirstOrDefault(d => d.Name.LocalName == "DataField")?.Value ?? (string)f.Attribute("Name")))
                        .ToList()))
                .ToList();
        }

        /// <summary>A length of the device info ("4in", "10cm", "100mm") in hundredths of an inch.</summary>
        private static int Inches100(XElement info, string element, double fallbackInches)
        {
            string v = ((string)info.Element(element) ?? "").Trim().ToLowerInvariant();
            double factor = v.EndsWith("in") ? 1 : v.EndsWith("cm") ? 1 / 2.54 : v.EndsWith("mm") ? 1 / 25.4 : v.EndsWith("pt") ? 1 / 72.0 : 0;
            double inches = factor > 0 && double.TryParse(v.Substring(0, v.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out double n) && n > 0 ? n * factor : fallbackInches;
            return (int)Math.Round(inches * 100);
        }

        /// <summary>One EMF page at 100 dpi: the lines as black filled glyph outlines.</summary>
        private static byte[] PageEmf(int w, int h, List<string> lines)
        {
            var chain = new List<Point>();
            using (var path = new GraphicsPath(FillMode.Alternate))
            {
                float em = Math.Max(4f, Math.Min(16f, (h - 10f) / Math.Max(1, lines.Count) / 1.25f));
                for (int i = 0; i < lines.Count; i++)
                    path.AddString(lines[i], FontFamily.GenericSansSerif, (int)FontStyle.Regular, em, new PointF(5, 5 + i * em * 1.25f), StringFormat.GenericDefault);
                path.Flatten(null, 0.2f);
                // All contours in one polygon: each joined to the next at its first point and the joins walked
                // back at the end, so under alternate filling the joins enclose nothing and holes stay open.
                var starts = new List<Point>();
                using (var iterator = new GraphicsPathIterator(path))
                using (var figure = new GraphicsPath())
                    while (iterator.NextSubpath(figure, out bool _) > 0)
                    {
                        Point[] pts = figure.PathPoints.Select(Point.Round).ToArray();
                        if (pts.Length < 3) continue;
                        chain.AddRange(pts);
                        chain.Add(pts[0]);
                        starts.Add(pts[0]);
                    }
                for (int i = starts.Count - 2; i >= 0; i--) chain.Add(starts[i]);
            }
            var body = new MemoryStream();
            var b = new BinaryWriter(body);
            int records = 2;
            b.Write(37); b.Write(12); b.Write(unchecked((int)0x80000004)); // EMR_SELECTOBJECT stock BLACK_BRUSH
            b.Write(37); b.Write(12); b.Write(unchecked((int)0x80000008)); // EMR_SELECTOBJECT stock NULL_PEN
            if (chain.Count >= 3)
            {
                b.Write(3); b.Write(28 + 8 * chain.Count); // EMR_POLYGON
                b.Write(0); b.Write(0); b.Write(w - 1); b.Write(h - 1);
                b.Write(chain.Count);
                foreach (Point p in chain) { b.Write(p.X); b.Write(p.Y); }
                records++;
            }
            b.Write(14); b.Write(20); b.Write(0); b.Write(16); b.Write(20); // EMR_EOF
            records++;
            b.Flush();

            var ms = new MemoryStream();
            var o = new BinaryWriter(ms);
            o.Write(1); o.Write(88);                                   // EMR_HEADER
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);    // bounds, device units
            o.Write(0); o.Write(0); o.Write(w * 254 / 10); o.Write(h * 254 / 10); // frame, 0.01 mm
            o.Write(0x464D4520); o.Write(0x10000);                     // " EMF", version
            o.Write(88 + (int)body.Length); o.Write(records + 1);
            o.Write((short)1); o.Write((short)0);                      // handles, reserved
            o.Write(0); o.Write(0); o.Write(0);                         // description, palette
            o.Write(1000); o.Write(1000); o.Write(254); o.Write(254);   // reference device: 100 dpi
            o.Write(body.ToArray());
            o.Flush();
            return ms.ToArray();
        }
    }
}
