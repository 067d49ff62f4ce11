/*
 * Builds a report whose only band is a 600-high detail band of ten text labels and a barcode, each
 * bound by expression to a field of the current data row. One band prints per row, and
 * KeepTogether stops a band from splitting across pages.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace sylaTro
{
    /// <summary>
    /// Package label (one 4 x 6 in label per Paquete of GetJsonEtiquetas). The screens print the
    /// layout saved as fb_rootDX\Report\xtEtiquetasWR.repx; Form1 opens this class in the report
    /// designer to edit it.
    /// </summary>
    public class xtEtiquetasWR : XtraReport
    {
        public xtEtiquetasWR()
        {
            InitializeComponent();
        }

        private DetailBand Detail;
        private XRLabel xrCompania;
        private XRLabel xrOficina;
        private XRLabel xrCliente;
        private XRLabel xrSuplidor;
        private XRLabel xrGuia;
        private XRLabel xrPaqueteNo;
        private XRLabel xrDescripcion;
        private XRLabel xrPeso;
        private XRLabel xrTracking;
        private XRLabel xrFecha;
        private XRBarCode xrBarCode1;

        /// <summary>
        /// A label bound to one expression over the Paquete fields.
        /// </summary>
        private static XRLabel Campo(string name, float x, float y, float w, float h, float size, string expression)
        {
            XRLabel l = new XRLabel();
            l.Name = name;
            l.BoundsF = new RectangleF(x, y, w, h);
            // Sizes of 14 and over are bold: the company, customer, guide, package count and
            // weight lines; the 9-point lines stay regular.
            l.Font = new Font("Arial", size, size >= 14 ? FontStyle.Bold : FontStyle.Regular);
            l.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return l;
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.xrCompania = Campo("xrCompania", 0F, 0F, 380F, 26F, 14F, "[CompaniaNombre]");
            this.xrOficina = Campo("xrOficina", 0F, 28F, 380F, 20F, 9F, "[OficinaNombre] + '  ' + [Telefono]");
            this.xrCliente = Campo("xrCliente", 0F, 60F, 380F, 56F, 18F, "[RecibeCodigo] + ' ' + [RecibeNombre]");
            this.xrSuplidor = Campo("xrSuplidor", 0F, 120F, 380F, 20F, 9F, "'Suplidor: ' + [EnviaNombre]");
            this.xrGuia = Campo("xrGuia", 0F, 146F, 250F, 30F, 16F, "'Guia: ' + [Guia]");
            this.xrPaqueteNo = Campo("xrPaqueteNo", 250F, 146F, 130F, 30F, 16F, "[PAqueteNo] + ' / ' + [CantPaquete]");
            this.xrDescripcion = Campo("xrDescripcion", 0F, 180F, 380F, 40F, 9F, "[DescripcionDeMercancia] + ' ' + [Descripcion]");
            this.xrPeso = Campo("xrPeso", 0F, 224F, 190F, 24F, 14F, "'Peso: ' + [Peso]");
            this.xrFecha = Campo("xrFecha", 190F, 224F, 190F, 24F, 9F, "[Fecha]");
            this.xrTracking = Campo("xrTracking", 0F, 252F, 380F, 20F, 9F, "'Tracking: ' + [Tracking]");
            this.xrBarCode1 = new XRBarCode();
            // 
            // xrBarCode1
            // 
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.BoundsF = new RectangleF(0F, 280F, 380F, 110F);
            this.xrBarCode1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[PaquetePaquete]"));
            // 
            // Detail
            // 
            this.Detail.Name = "Detail";
            this.Detail.HeightF = 600F;
            this.Detail.KeepTogether = true;
            this.Detail.Controls.AddRange(new XRControl[] { this.xrCompania, this.xrOficina, this.xrCliente, this.xrSuplidor, this.xrGuia, this.xrPaqueteNo,
                this.xrDescripcion, this.xrPeso, this.xrFecha, this.xrTracking, this.xrBarCode1 });
            // 
            // xtEtiquetasWR
            // 
            this.Bands.AddRange(new Band[] { this.Detail });
            this.DisplayName = "xtEtiquetasWR";
            this.Font = new Font("Arial", 9F);
            this.Margins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
        }
    }
}
