// Stand-in for DevExpress DevExpress.Pdf, DevExpress.XtraPdfViewer (not served here): image-to-PDF through PDFsharp; the viewer names the document and opens/prints it with the system's programs (no PDF renderer on Mono).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Drawing;

namespace DevExpress.Pdf
{
    public struct PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top) { Left = left; Bottom = bottom; Right = right; Top = top; }
        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
        public double Top { get; }
        public double Width => Right - Left;
        public double Height => Top - Bottom;
    }

    public static class PdfPaperSize
    {
        public static readonly PdfRectangle Letter = new PdfRectangle(0, 0, 612, 792);
    }

    public class PdfPage
    {
        internal PdfPage(PdfSharp.Pdf.PdfPage page) { Page = page; }
        internal PdfSharp.Pdf.PdfPage Page { get; }
    }

    /// <summary>Records images (encoded at once, so the caller may dispose its bitmap) and draws them onto a page later.</summary>
    public class PdfGraphics : IDisposable
    {
        readonly List<(byte[] data, RectangleF r)> images = new List<(byte[], RectangleF)>();
        public void DrawImage(Image image, RectangleF bounds)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, image.RawFormat.Equals(ImageFormat.Jpeg) ? ImageFormat.Jpeg : ImageFormat.Png);
                images.Add((ms.ToArray(), bounds));
            }
        }
        /// <summary>Coordinates are in pixels at dpiX/dpiY; PDF pages are in points (1/72 inch).</summary>
        public void AddToPageForeground(PdfPage page, float dpiX, float dpiY)
        {
            double sx = 72.0 / dpiX, sy = 72.0 / dpiY;
            using (var gfx = XGraphics.FromPdfPage(page.Page))
                foreach (var (data, r) in images)
                    using (var ms = new MemoryStream(data))
                    using (var xi = XImage.FromStream(ms))
                        gfx.DrawImage(xi, r.X * sx, r.Y * sy, r.Width * sx, r.Height * sy);
        }
        public void Dispose() => images.Clear();
    }

    /// <summary>Builds a PDF with PDFsharp; a document created on a path is written there when the processor is disposed.</summary>
    public class PdfDocumentProcessor : IDisposable
    {
        PdfSharp.Pdf.PdfDocument doc;
        string path;
        public void CreateEmptyDocument() { doc?.Dispose(); doc = new PdfSharp.Pdf.PdfDocument(); path = null; }
        public void CreateEmptyDocument(string path) { CreateEmptyDocument(); this.path = path; }
        public PdfGraphics CreateGraphics() => new PdfGraphics();
        public PdfPage AddNewPage(PdfRectangle size)
        {
            var p = doc.AddPage();
            p.Width = XUnit.FromPoint(size.Width);
            p.Height = XUnit.FromPoint(size.Height);
            return new PdfPage(p);
        }
        /// <summary>The graphics' units are taken as points, so a page as large as the drawing is covered exactly.</summary>
        public void RenderNewPage(PdfRectangle size, PdfGraphics graphics) => graphics.AddToPageForeground(AddNewPage(size), 72, 72);
        public void SaveDocument(Stream stream) => doc.Save(stream, false);
        public void Dispose()
        {
            if (doc != null && path != null && doc.PageCount > 0) doc.Save(path);
            doc?.Dispose(); doc = null;
        }
    }

    public class PdfPrinterSettings
    {
        public PrinterSettings Settings { get; } = new PrinterSettings();
    }
}

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : StandIn.DocumentView
    {
        public bool ShowPrintStatusDialog { get; set; } = true;
        public void Print(Pdf.PdfPrinterSettings settings)
        {
            if (FilePath == null) throw new InvalidOperationException("No document is loaded.");
            Print(FilePath, settings?.Settings.PrinterName);
        }
    }
}
