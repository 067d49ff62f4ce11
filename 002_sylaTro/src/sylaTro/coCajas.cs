/*
 * Lets the user pick a box from the current company and office's wrCajas rows, then shows that
 * box's summary and its packages. The constructor loads the picker, and each new selection feeds
 * its TransaccionID to three Utilidades lookups. The static Abierto flag is set on construction
 * and cleared on close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from the Util box lookups nothing else calls
    // (GetCajas, GetCajaClienteID, GetCajass over wrCajas / WrCajasDetalles): pick a box, see it and its packages.
    public partial class coCajas : DevExpress.XtraEditors.XtraForm
    {
        Acceso Log = new Acceso();

        /// <summary>
        /// Static, so it is shared by every instance of the form.
        /// </summary>
        public static bool Abierto { get; set; }

        public coCajas(Acceso s)
        {
            InitializeComponent();
            Log = s;
            Abierto = true;
            // A null CompaniaID or OficinaID is sent as DBNull, and the = comparison then matches
            // no rows.
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V",
                "select TransaccionID, Numero, ClienteID from wrCajas with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID order by Numero", "01",
                new SqlParameter[] {
                    new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                    new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value) });
            // The picker is bound only when a table comes back; otherwise it stays empty.
            if (ds.Tables.Count > 0)
            {
                cbCaja.Properties.DataSource = ds.Tables[0];
                cbCaja.Properties.DisplayMember = "Numero";
                // Because TransaccionID is the value member, EditValue carries the key that the
                // change handler passes on.
                cbCaja.Properties.ValueMember = "TransaccionID";
            }
        }

        private void cbCaja_EditValueChanged(object sender, EventArgs e)
        {
            // When the value is cleared, the previous labels and grid are left as they were.
            if (cbCaja.EditValue == null)
            {
                return;
            }
            string transaccionID = cbCaja.EditValue.ToString();
            ContenedoresD caja = Log.Utilidades.GetCajas(Log, transaccionID);
            lCaja.Text = "Caja: " + caja.Numero + "   Cliente: " + Log.Utilidades.GetCajaClienteID(Log, transaccionID)
                + "   Peso: " + caja.Peso + "   Master: " + caja.Master;
            var detalles = Log.Utilidades.GetCajass(Log, transaccionID);
            gridControl1.DataSource = detalles;
            // The count is the number of rows GetCajass returned, so 3 rows show "3 paquete(s)".
            lPaquetes.Text = detalles.Count + " paquete(s)";
        }

        private void coCajas_FormClosed(object sender, FormClosedEventArgs e)
        {
            Abierto = false;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbCaja = new DevExpress.XtraEditors.LookUpEdit();
            this.lPaquetes = new DevExpress.XtraEditors.LabelControl();
            this.lCaja = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Caja";
            this.cbCaja.Location = new System.Drawing.Point(80, 12);
            this.cbCaja.Name = "cbCaja";
            this.cbCaja.Size = new System.Drawing.Size(240, 20);
            this.cbCaja.TabIndex = 0;
            this.cbCaja.EditValueChanged += new System.EventHandler(this.cbCaja_EditValueChanged);
            this.lPaquetes.Location = new System.Drawing.Point(330, 15);
            this.lPaquetes.Name = "lPaquetes";
            this.lPaquetes.Text = "";
            this.lCaja.Location = new System.Drawing.Point(12, 45);
            this.lCaja.Name = "lCaja";
            this.lCaja.Text = "";
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 70);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(660, 330);
            this.gridControl1.TabIndex = 1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.ClientSize = new System.Drawing.Size(684, 412);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbCaja);
            this.Controls.Add(this.lPaquetes);
            this.Controls.Add(this.lCaja);
            this.Controls.Add(this.gridControl1);
            this.Name = "coCajas";
            this.Text = "CAJAS / BOXES";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.coCajas_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cbCaja;
        private DevExpress.XtraEditors.LabelControl lPaquetes;
        private DevExpress.XtraEditors.LabelControl lCaja;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
