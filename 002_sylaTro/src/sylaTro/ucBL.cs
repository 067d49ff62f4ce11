/*
 * Edits the bill-of-lading properties of a coEmbarqueBillLadings object through text boxes
 * generated from the Campos table. Each property is read and written by reflection, using its
 * name. The constructor copies every listed property into its box. Guardar writes all boxes back
 * into the same object, closes the control and then calls coEmbarque.CargarBL with it. Cancelar
 * only closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Bill-of-lading data of the shipment open in coEmbarque. The fields are edited here and
    /// handed back with CargarBL when saved; coEmbarque stores them with the shipment.
    /// </summary>
    public partial class ucBL : DevExpress.XtraEditors.XtraUserControl
    {
        Acceso Log = new Acceso();
        coEmbarque fs;
        coEmbarqueBillLadings bl;
        /// <summary>
        /// Maps each property name to its text box. InitializeComponent fills it, so it is empty
        /// until that call.
        /// </summary>
        readonly Dictionary<string, DevExpress.XtraEditors.TextEdit> campos = new Dictionary<string, DevExpress.XtraEditors.TextEdit>();

        /// <summary>Property of coEmbarqueBillLadings and its caption, in screen order.</summary>
        static readonly string[,] Campos = {
            { "BookingNO", "Booking No." }, { "BillNO", "Bill No." }, { "ExporterReference", "Exporter Reference" },
            { "Origen", "Origen" }, { "RoutingInstruccion", "Routing Instruction" }, { "PreCarriageby", "Pre-Carriage by" },
            { "PlaceReceipbyCarriage", "Place of Receipt" }, { "vessel", "Vessel" }, { "FLIGHTDATE", "Flight Date" },
            { "commodities", "Commodities" }, { "DescripcionD", "Descripcion" }, { "NotaDescripcion", "Nota" },
            { "Tarifa", "Tarifa" }, { "MonedaID", "Moneda" }, { "Handling", "Handling" },
            { "ValuationCharge", "Valuation Charge" }, { "Tax", "Tax" }, { "OtherCharges", "Other Charges" },
            { "OtherChargesDueAgent", "Other Charges Due Agent" }, { "OtherChargesDueCarrier", "Other Charges Due Carrier" } };

        /// <summary>
        /// InitializeComponent must run before the loop, because that call is what fills campos.
        /// </summary>
        public ucBL(Acceso s, coEmbarque f, coEmbarqueBillLadings b)
        {
            Log = s;
            fs = f;
            bl = b;
            InitializeComponent();
            foreach (var c in campos)
            {
                // Every name in Campos must match a public string property of
                // coEmbarqueBillLadings. Otherwise GetProperty or the string cast fails.
                c.Value.Text = (string)typeof(coEmbarqueBillLadings).GetProperty(c.Key).GetValue(bl, null);
            }
        }

        private void Cerrar()
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            foreach (var c in campos)
            {
                // Every box is written back, even unchanged ones, so the object always holds the
                // current text of all twenty fields.
                typeof(coEmbarqueBillLadings).GetProperty(c.Key).SetValue(bl, c.Value.Text, null);
            }
            Cerrar();
            fs.CargarBL(bl);
        }

        private void simpleButton2_Click(object sender, EventArgs e) { Cerrar(); }

        private void InitializeComponent()
        {
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // one label and text box per field, in two columns of ten
            // 
            for (int i = 0; i < Campos.GetLength(0); i++)
            {
                int x = 12 + (i / 10) * 400, y = 15 + (i % 10) * 32;
                var l = new DevExpress.XtraEditors.LabelControl { Name = "l" + Campos[i, 0], Text = Campos[i, 1], Location = new System.Drawing.Point(x, y + 3) };
                var t = new DevExpress.XtraEditors.TextEdit { Name = "te" + Campos[i, 0], Location = new System.Drawing.Point(x + 160, y), Size = new System.Drawing.Size(220, 22), TabIndex = i };
                this.Controls.Add(l);
                this.Controls.Add(t);
                campos.Add(Campos[i, 0], t);
            }
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(580, 340);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 30);
            this.simpleButton1.TabIndex = 20;
            this.simpleButton1.Text = "Guardar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(692, 340);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 30);
            this.simpleButton2.TabIndex = 21;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ucBL
            // 
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "ucBL";
            this.Size = new System.Drawing.Size(804, 382);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
