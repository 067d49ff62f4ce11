using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace sylaTro
{
    /// <summary>
    /// Provides printing helpers for files on a named printer.
    /// </summary>
    public class PrintTool
    {

        /// <summary>
        /// Loads the PDF into a DevExpress PdfViewer, sets the printer name and hides the status
        /// dialog. It then prints, closes the document and disposes the viewer. Any failure
        /// propagates to the caller.
        /// </summary>
        public static void PrintFileToDefaultPrinter(string FilePath, string PrinterName)
        {
            try
            {
                PdfViewer pdfViewer = new PdfViewer();
                pdfViewer.LoadDocument(FilePath);
                PdfPrinterSettings PS = new PdfPrinterSettings();
                PS.Settings.PrinterName = PrinterName;
                pdfViewer.ShowPrintStatusDialog = false;
                pdfViewer.SendToBack();
                pdfViewer.Print(PS);
                pdfViewer.CloseDocument();
                pdfViewer.Dispose();
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Routes by file extension: PDFs go through PrintFileToDefaultPrinter, and everything else
        /// is loaded as an image and printed directly.
        /// </summary>
        public void printPDF(string PrinterName, string Filepath, string Filename)
        {

            // The comparison is case-insensitive because of ToUpper: ".pdf" takes the PDF route. A
            // ".png" path, or a path with no extension, takes the image route.
            if (System.IO.Path.GetExtension(Filepath).ToString().ToUpper().Contains("PDF") == false)
            {
                using (PrintDocument pd = new PrintDocument())
                {
                    // HasMorePages is never set, so exactly one page prints. The image is drawn at
                    // its natural size with its top-left corner at (50, 50).
                    pd.PrintPage += (_, e) =>
                    {
                        // Loading the image inside the handler ties it to the page being drawn.
                        // The using block releases the file once drawing is done.
                        using (Image i = Image.FromFile(Filepath))
                            e.Graphics.DrawImage(i, new Point(50, 50));
                    };
                    pd.PrinterSettings.PrinterName = PrinterName;
                    pd.Print();
                }

            }
            else
            {
                PrintFileToDefaultPrinter(Filepath, PrinterName);
            }
        }

    }

   
}
