/*
 * Lists the pending pieces passed in as a DataSet and lets the user decide how coEmpaque
 * continues. The caption shows the seal and the shipment. Both buttons close the control and then
 * call SetMultiplePaq: "1" comes from Guardar Valija and "0" from Localizar Paquetes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Shown by coEmpaque before a bag is closed when pieces of multi-package waybills are still
    /// unpacked (sp_GetPaquetesMultiPendientes). The user either saves the bag anyway or goes to
    /// find the missing pieces; the choice goes back through SetMultiplePaq ("1" saves).
    /// </summary>
    public partial class ucPaquetesMultiplePendiente : DevExpress.XtraEditors.XtraUserControl
    {
        Acceso Log = new Acceso();
        coEmpaque fs;

        public ucPaquetesMultiplePendiente(Acceso s, DataSet ds, coEmpaque f, string Sello, string Embarque)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            labelControl1.Text = "PAQUETES DE GUIAS MULTIPLES PENDIENTES - Sello: " + Sello + "   Embarque: " + Embarque;
            // Only the first table of ds is shown, in a read-only grid. RefreshDataSource makes
            // the grid show those rows at once.
            gridControl1.DataSource = ds.Tables[0];
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// The control is hidden and ESC is sent before SetMultiplePaq, so coEmpaque handles the
        /// choice after this control is gone.
        /// </summary>
        private void Cerrar(string OPT)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
            fs.SetMultiplePaq(OPT);
        }

        private void simpleButton1_Click(object sender, EventArgs e) { Cerrar("1"); }
        private void simpleButton2_Click(object sender, EventArgs e) { Cerrar("0"); }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "PAQUETES DE GUIAS MULTIPLES PENDIENTES";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 40);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 360);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(508, 410);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(140, 30);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Guardar Valija";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(658, 410);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(130, 30);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "Localizar Paquetes";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ucPaquetesMultiplePendiente
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "ucPaquetesMultiplePendiente";
            this.Size = new System.Drawing.Size(800, 452);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
