/*
 * Builds a DevExpress report laid out as a Letter-size reception form. The report header holds a
 * Code 128 barcode of the tracking value, the date and time, company contact details with an
 * optional logo, a title strip and the reception fields. A page header carries four column
 * headings, the detail band prints one bordered row per RecepcionDetalle, and a footer holds two
 * signature lines. The constructor sets the page, copies the logo, pads the rows and sets them as
 * DataSource, then CrearReporte adds the bands and fills them through the static helpers, which
 * all place controls at fixed coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace RecepcionMiami
{
    /// <summary>
    /// One row of the detail table; only Cantidad, Descripcion, TipoEmpaqueNombre and WR are
    /// printed, while TipoEmpaque is copied along but not shown by this report.
    /// </summary>
    public class RecepcionDetalle
    {
        public string TipoEmpaque { get; set; }
        public string TipoEmpaqueNombre { get; set; }
        /// <summary>
        /// Defaults to 1; a row with Cantidad zero or below prints an empty QTY cell because of the
        /// expression in CrearFilaDetalle.
        /// </summary>
        public int Cantidad { get; set; } = 1;
        public string Descripcion { get; set; } = string.Empty;
        public string WR { get; set; } = string.Empty;
    }

    public class ResultadoRecepcion
    {
        public string Tracking { get; set; } = string.Empty;
        public long RecepcionID { get; set; }
        public DateTime Fecha { get; set; }
    }

    public class RptRecepcionMiami : XtraReport
    {
        /// <summary>
        /// Printable width: Letter is 850 hundredths of an inch wide, and minus the 40 + 40 side
        /// margins that leaves 770. The title strip uses this width, and the table columns (70 +
        /// 340 + 210 + 150) add up to the same value.
        /// </summary>
        private const float AnchoReporte = 770f;
        /// <summary>
        /// The report's own copy of the caller's logo, made in the constructor and released in
        /// Dispose; it stays null when no logo is given.
        /// </summary>
        private readonly Image _logoCompania;

        /// <summary>
        /// Every company and contact argument has a default, so a caller only has to supply the
        /// reception data and the rows.
        /// </summary>
        public RptRecepcionMiami(
            string tracking,
            DateTime fecha,
            string suplidor,
            string transportista,
            string consignatario,
            string telefono,
            string productoNombre,
            IList<RecepcionDetalle> detalles,
            Image companiaLogo = null,
            string paginaWeb = "http://paqueteria.example/",
            string correo = "recepcion@paqueteria.example",
            string nombreCompania = "CARGA EXPRESS",
            string direccionCompania = "100 Example Ave, Miami FL, 00000",
            string telefonoCompania = "555-010-0000")
        {
            PaperKind = PaperKind.Letter;
            Landscape = false;
            Margins = new Margins(40, 40, 25, 25);
            Font = new Font("Arial", 9f);
            // Names the document after the tracking value, so "ABC123" gives "Recepcion_ABC123".
            DisplayName = $"Recepcion_{tracking}";

            // Copying into a new Bitmap keeps the report independent of the caller's Image, which
            // the caller may dispose after construction.
            if (companiaLogo != null)
                _logoCompania = new Bitmap(companiaLogo);

            // Pads to at least 14 rows so the table always prints that many grid lines; longer
            // lists are kept whole.
            IList<RecepcionDetalle> filas = PrepararFilas(detalles, 14);
            DataSource = filas;

            // Builds the bands after DataSource is set; the detail band then repeats once for each
            // padded row.
            CrearReporte(
                tracking,
                fecha,
                suplidor,
                transportista,
                consignatario,
                telefono,
                productoNombre,
                paginaWeb,
                correo,
                nombreCompania,
                direccionCompania,
                telefonoCompania);
        }

        private void CrearReporte(
            string tracking,
            DateTime fecha,
            string suplidor,
            string transportista,
            string consignatario,
            string telefono,
            string productoNombre,
            string paginaWeb,
            string correo,
            string nombreCompania,
            string direccionCompania,
            string telefonoCompania)
        {
            // The 295 header height has to hold the lowest header field, Servicio at y 261 with
            // height 20, so it ends at 281.
            ReportHeaderBand headerReporte = new ReportHeaderBand { HeightF = 295f };
            PageHeaderBand headerTabla = new PageHeaderBand { HeightF = 36f };
            DetailBand detalle = new DetailBand { HeightF = 32f, KeepTogether = true };
            ReportFooterBand footer = new ReportFooterBand { HeightF = 100f, KeepTogether = true };

            Bands.AddRange(new Band[] { headerReporte, headerTabla, detalle, footer });

            CrearCodigoBarras(headerReporte, tracking);
            CrearEncabezadoSuperior(
                headerReporte,
                fecha,
                paginaWeb,
                correo,
                nombreCompania,
                direccionCompania,
                telefonoCompania);
            CrearFranjaTitulo(headerReporte);
            CrearDatosRecepcion(
                headerReporte,
                tracking,
                suplidor,
                transportista,
                consignatario,
                telefono,
                productoNombre);

            CrearEncabezadoTabla(headerTabla);
            CrearFilaDetalle(detalle);
            CrearFirmas(footer);
        }

        private void CrearEncabezadoSuperior(
            ReportHeaderBand band,
            DateTime fecha,
            string paginaWeb,
            string correo,
            string nombreCompania,
            string direccionCompania,
            string telefonoCompania)
        {
            AgregarTexto(band, "DATE:", 10, 5, 55, 18, 8, FontStyle.Bold, TextAlignment.MiddleLeft);
            // Both lines format the same DateTime; "hh:mm:ss tt" is 12-hour with the culture's
            // AM/PM designator, so 14:05:09 prints as 02:05:09 PM in an English culture.
            AgregarTexto(band, fecha.ToString("dd/MM/yyyy"), 65, 5, 145, 18, 8, FontStyle.Regular, TextAlignment.MiddleLeft);
            AgregarLinea(band, 60, 23, 160);

            AgregarTexto(band, "TIME:", 10, 27, 55, 18, 8, FontStyle.Bold, TextAlignment.MiddleLeft);
            AgregarTexto(band, fecha.ToString("hh:mm:ss tt"), 65, 27, 145, 18, 8, FontStyle.Regular, TextAlignment.MiddleLeft);
            AgregarLinea(band, 60, 45, 160);

            // Null contact strings become empty, so the label is still created and the layout
            // stays unchanged.
            AgregarTexto(band, paginaWeb ?? string.Empty, 10, 50, 230, 18, 8, FontStyle.Underline, TextAlignment.MiddleLeft);
            AgregarTexto(band, correo ?? string.Empty, 10, 70, 260, 18, 8, FontStyle.Underline, TextAlignment.MiddleLeft);

            if (_logoCompania != null)
            {
                // Each picture box gets its own Bitmap copy of _logoCompania, and ZoomImage scales
                // the logo to fit the 180 × 42 box without distortion.
                XRPictureBox logo = new XRPictureBox
                {
                    Image = new Bitmap(_logoCompania),
                    BoundsF = new RectangleF(535, 48, 180, 42),
                    Sizing = ImageSizeMode.ZoomImage,
                    ImageAlignment = ImageAlignment.MiddleCenter
                };
                band.Controls.Add(logo);
            }

            // Name, address and phone are centred in boxes around x 625, the horizontal centre of
            // the logo box (535 + 90), so they sit centred under the logo.
            AgregarTexto(band, nombreCompania ?? string.Empty, 500, 91, 250, 19, 10, FontStyle.Bold, TextAlignment.MiddleCenter);
            AgregarTexto(band, direccionCompania ?? string.Empty, 475, 109, 295, 15, 7, FontStyle.Regular, TextAlignment.MiddleCenter);
            AgregarTexto(band, telefonoCompania ?? string.Empty, 500, 124, 250, 15, 7, FontStyle.Regular, TextAlignment.MiddleCenter);
        }

        private static void CrearFranjaTitulo(ReportHeaderBand band)
        {
            // A filled bar across the full width at y 145, dividing the company block from the
            // reception fields.
            XRLabel franja = new XRLabel
            {
                Text = "RECEPCION MIAMI",
                BoundsF = new RectangleF(0, 145, AnchoReporte, 30),
                BackColor = Color.FromArgb(218, 131, 90),
                ForeColor = Color.Black,
                Font = new Font("Times New Roman", 13f, FontStyle.Bold),
                TextAlignment = TextAlignment.MiddleCenter,
                Borders = BorderSide.None,
                Padding = new PaddingInfo(3, 3, 0, 0)
            };
            band.Controls.Add(franja);
        }

        private static void CrearDatosRecepcion(
            ReportHeaderBand band,
            string tracking,
            string suplidor,
            string transportista,
            string consignatario,
            string telefono,
            string productoNombre)
        {
            // Each call puts a 175-wide bold caption at x 10 and the value in the remaining 210
            // (385 − 175), underlined one unit below the 22-high text.
            AgregarCampoConLinea(band, "SUPLIDOR / TRANSPORTISTA:", suplidor, 10, 185, 385);
            AgregarCampoConLinea(band, "PRINT FULL NAME:", transportista, 10, 213, 385);
            AgregarCampoConLinea(band, "CONSIGNATARIO:", consignatario, 10, 241, 385);

            // The right-hand column starts at x 405, just past the 395 where the left fields end,
            // so the two columns don't overlap.
            AgregarTexto(band, "Tel:", 405, 213, 45, 22, 10, FontStyle.Bold, TextAlignment.MiddleLeft);
            AgregarTexto(band, telefono ?? string.Empty, 450, 213, 295, 22, 10, FontStyle.Regular, TextAlignment.MiddleLeft);
            AgregarLinea(band, 445, 236, 300);

            AgregarTexto(band, "Tracking:", 405, 237, 75, 20, 8, FontStyle.Bold, TextAlignment.MiddleLeft);
            AgregarTexto(band, tracking ?? string.Empty, 480, 237, 270, 20, 8, FontStyle.Regular, TextAlignment.MiddleLeft);

            AgregarTexto(band, "Servicio:", 405, 261, 75, 20, 8, FontStyle.Bold, TextAlignment.MiddleLeft);
            AgregarTexto(band, productoNombre ?? string.Empty, 480, 261, 270, 20, 8, FontStyle.Bold, TextAlignment.MiddleLeft);
        }

        private static void CrearCodigoBarras(ReportHeaderBand band, string tracking)
        {
            // AutoModule lets the control scale the bar width to fit the 300-wide box, and
            // ShowText prints the tracking value under the bars. A null tracking value gives an
            // empty barcode instead of an exception here.
            XRBarCode codigoBarras = new XRBarCode
            {
                Text = tracking ?? string.Empty,
                BoundsF = new RectangleF(450, 0, 300, 42),
                AutoModule = true,
                ShowText = true,
                TextAlignment = TextAlignment.BottomCenter,
                Padding = new PaddingInfo(5, 5, 2, 2),
                Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator
                {
                    CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto
                }
            };
            band.Controls.Add(codigoBarras);
        }

        private static void CrearEncabezadoTabla(PageHeaderBand band)
        {
            // Column x positions and widths must match those in CrearFilaDetalle cell for cell, or
            // the headings and row borders won't line up.
            AgregarCeldaEncabezado(band, "QTY", 0, 0, 70, 36);
            AgregarCeldaEncabezado(band, "DETALLE Y/O DESCRIPCION", 70, 0, 340, 36);
            AgregarCeldaEncabezado(band, "TIPO DE EMPAQUE", 410, 0, 210, 36);
            AgregarCeldaEncabezado(band, "WR", 620, 0, 150, 36);
        }

        private static void CrearFilaDetalle(DetailBand band)
        {
            // Blanks the quantity of the padding rows, which carry Cantidad 0; other columns show
            // their bound fields as they are.
            AgregarCeldaDetalle(band, "Iif([Cantidad] <= 0, '', [Cantidad])", 0, 70, TextAlignment.MiddleCenter);
            AgregarCeldaDetalle(band, "[Descripcion]", 70, 340, TextAlignment.MiddleLeft);
            AgregarCeldaDetalle(band, "[TipoEmpaqueNombre]", 410, 210, TextAlignment.MiddleCenter);
            AgregarCeldaDetalle(band, "[WR]", 620, 150, TextAlignment.MiddleCenter);
        }

        private static void CrearFirmas(ReportFooterBand band)
        {
            // Two matching lines and captions, 235 wide, placed left at x 45 and right at x 490
            // for the two signatures.
            XRLine lineaEntregado = new XRLine
            {
                BoundsF = new RectangleF(45, 42, 235, 2),
                LineWidth = 1
            };
            XRLabel entregado = new XRLabel
            {
                Text = "ENTREGADO",
                BoundsF = new RectangleF(45, 48, 235, 25),
                Font = new Font("Times New Roman", 12f, FontStyle.Bold),
                TextAlignment = TextAlignment.MiddleCenter
            };

            XRLine lineaReceived = new XRLine
            {
                BoundsF = new RectangleF(490, 42, 235, 2),
                LineWidth = 1
            };
            XRLabel received = new XRLabel
            {
                Text = "RECEIVED",
                BoundsF = new RectangleF(490, 48, 235, 25),
                Font = new Font("Times New Roman", 12f, FontStyle.Bold),
                TextAlignment = TextAlignment.MiddleCenter
            };

            band.Controls.AddRange(new XRControl[] { lineaEntregado, entregado, lineaReceived, received });
        }

        private static IList<RecepcionDetalle> PrepararFilas(IList<RecepcionDetalle> detalles, int cantidadMinima)
        {
            // Copies every entry into a new RecepcionDetalle, so padding never changes the
            // caller's list. A null list becomes an empty one and then turns into blank rows only.
            List<RecepcionDetalle> filas = detalles?
                .Select(x => new RecepcionDetalle
                {
                    Cantidad = x.Cantidad,
                    Descripcion = string.IsNullOrWhiteSpace(x.TipoEmpaqueNombre) ? x.Descripcion : x.Descripcion,
                    WR = x.WR,
                    TipoEmpaque = x.TipoEmpaque,
                    TipoEmpaqueNombre = x.TipoEmpaqueNombre
                })
                .ToList()
                ?? new List<RecepcionDetalle>();

            // With 3 entries and a minimum of 14, eleven blank rows are added. With 20 entries, or
            // a minimum of zero or less, nothing is added.
            while (filas.Count < cantidadMinima)
            {
                filas.Add(new RecepcionDetalle
                {
                    Cantidad = 0,
                    Descripcion = string.Empty,
                    WR = string.Empty,
                    TipoEmpaque = string.Empty,
                    TipoEmpaqueNombre = string.Empty
                });
            }

            return filas;
        }

        /// <summary>
        /// Draws a bold caption with the value after it and a line under the value. The caption is
        /// always 175 wide, so ancho must be above 175 to leave room for the value.
        /// </summary>
        private static void AgregarCampoConLinea(
            Band band,
            string titulo,
            string valor,
            float x,
            float y,
            float ancho)
        {
            AgregarTexto(band, titulo, x, y, 175, 22, 9, FontStyle.Bold, TextAlignment.MiddleLeft);
            AgregarTexto(band, valor ?? string.Empty, x + 175, y, ancho - 175, 22, 9, FontStyle.Regular, TextAlignment.MiddleLeft);
            AgregarLinea(band, x + 175, y + 23, ancho - 175);
        }

        private static void AgregarTexto(
            Band band,
            string texto,
            float x,
            float y,
            float ancho,
            float alto,
            float tamanoFuente,
            FontStyle estilo = FontStyle.Regular,
            TextAlignment alineacion = TextAlignment.MiddleLeft)
        {
            // CanGrow is off so long text can't stretch the band and shift the fixed layout below
            // it; the label keeps its given size.
            XRLabel label = new XRLabel
            {
                Text = texto ?? string.Empty,
                BoundsF = new RectangleF(x, y, ancho, alto),
                Font = new Font("Arial", tamanoFuente, estilo),
                TextAlignment = alineacion,
                CanGrow = false,
                Padding = new PaddingInfo(2, 2, 0, 0)
            };
            band.Controls.Add(label);
        }

        private static void AgregarLinea(Band band, float x, float y, float ancho)
        {
            // A 2-high line control, used as the underline of a filled-in field.
            XRLine linea = new XRLine
            {
                BoundsF = new RectangleF(x, y, ancho, 2),
                LineWidth = 1
            };
            band.Controls.Add(linea);
        }

        private static void AgregarCeldaEncabezado(Band band, string texto, float x, float y, float ancho, float alto)
        {
            // Headings get borders on all sides; their bottom edge serves as the top of the first
            // detail row.
            XRLabel label = new XRLabel
            {
                Text = texto,
                BoundsF = new RectangleF(x, y, ancho, alto),
                Borders = BorderSide.All,
                BorderWidth = 1f,
                Font = new Font("Times New Roman", 11f, FontStyle.Bold),
                TextAlignment = TextAlignment.MiddleCenter,
                CanGrow = false,
                Padding = new PaddingInfo(3, 3, 0, 0)
            };
            band.Controls.Add(label);
        }

        private static void AgregarCeldaDetalle(
            Band band,
            string expresion,
            float x,
            float ancho,
            TextAlignment alineacion)
        {
            // Only left, right and bottom borders are drawn; the row above, or the heading,
            // supplies the top edge, so stacked rows form one continuous grid.
            XRLabel label = new XRLabel
            {
                BoundsF = new RectangleF(x, 0, ancho, 32),
                Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                BorderWidth = 1f,
                Font = new Font("Times New Roman", 10f),
                TextAlignment = alineacion,
                CanGrow = false,
                Padding = new PaddingInfo(5, 4, 0, 0)
            };
            // The expression is evaluated before each row prints, against that row's fields in the
            // data source.
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expresion));
            band.Controls.Add(label);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases only the logo copy this report created; the base class then disposes the
            // report itself.
            if (disposing)
            {
                _logoCompania?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
