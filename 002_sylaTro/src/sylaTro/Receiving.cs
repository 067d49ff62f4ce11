/*
 * A receiving screen where the user picks a delivery channel, one of the company's category "05"
 * suppliers, and then scans trackings. Enter stores each new tracking in coRecepcionesTracking and
 * ignores trackings that already exist. Receipts added in this session collect in the shared
 * Acceso's ldreceivings, which feeds the grid and the count label. "Nueva Vía" opens Suplidores in
 * a flyout; it calls SetSuplidor back so the new channel is reloaded and selected. The static
 * Abierto tracks whether the screen is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from coRecepcionesTracking (read by Util
    // TrackingExiste/TrackingTransportista, "Debes Recibir el Tracking en la Pantalla de Reciving"), the
    // Receivings DTO / Acceso.ldreceivings, Suplidores type "05" + SetSuplidor, and Form1's use of al_Token.
    public partial class Receiving : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The constructor replaces this placeholder with the caller's Acceso, so ldreceivings is
        /// shared with the caller.
        /// </summary>
        Acceso Log = new Acceso();

        public static bool Abierto { get; set; }

        public Receiving(Acceso s)
        {
            // The controls must exist before the list is bound to the grid and before CargarVias
            // fills the lookup.
            InitializeComponent();
            Log = s;
            Abierto = true;
            Log.ldreceivings = new List<Receivings>();
            gridControl1.DataSource = Log.ldreceivings;
            CargarVias();
        }

        /// <summary>
        /// A row of table al_Token, read by Form1 to match scanned text to a country.
        /// </summary>
        public class al_Token
        {
            public string tk { get; set; }
            public string Pais { get; set; }
        }

        /// <summary>
        /// The delivery channels are the suppliers of type "05" (Suplidores stores them with the typed
        /// name as their ID); the chosen ID is saved as the receipt's TransportistaID.
        /// </summary>
        private void CargarVias()
        {
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V",
                "select SuplidorID, SuplidorNombre from Suplidores with(nolock) where CompaniaID=@CompaniaID and CategoriaID='05' order by SuplidorNombre", "01",
                new SqlParameter[] { new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value) });
            // If the query returns no table, the lookup keeps whatever data source it already had.
            if (ds.Tables.Count > 0)
            {
                cbViaEntrega.Properties.DataSource = ds.Tables[0];
                cbViaEntrega.Properties.DisplayMember = "SuplidorNombre";
                cbViaEntrega.Properties.ValueMember = "SuplidorID";
            }
        }

        /// <summary>
        /// Called by Suplidores after it created a type "05" supplier for this screen: selects it.
        /// </summary>
        public void SetSuplidor(string suplidorID, string suplidorNombre)
        {
            // The list is reloaded first so the new ID is in the data source; otherwise setting
            // EditValue would have no row to display.
            CargarVias();
            cbViaEntrega.EditValue = suplidorID;
            tbTracking.Focus();
        }

        private void btnSuplidor_Click(object sender, EventArgs e)
        {
            // Suplidores receives this form and the category "05", so it can call SetSuplidor once
            // it has created the channel.
            Suplidores uc = new Suplidores(Log, this, "05");
            FlyoutDialog.Show(this, uc);
        }

        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Recibir(tbTracking.Text.Trim());
            }
        }

        /// <summary>
        /// Stores the tracking in coRecepcionesTracking (number from sequence "CRT", status Recibido),
        /// as the receiving screens do, unless it is already received.
        /// </summary>
        private void Recibir(string tracking)
        {
            // Empty input is ignored with no message, and the box keeps focus.
            if (tracking == "")
            {
                return;
            }
            // The return comes before the text box is cleared, so the scanned tracking is kept
            // while the user picks a channel.
            if (cbViaEntrega.EditValue == null)
            {
                lMensaje.Text = "Seleccione la Vía de Entrega";
                cbViaEntrega.Focus();
                return;
            }
            // EditValue holds the SuplidorID, because it is the lookup's ValueMember; this is what
            // gets saved as TransportistaID.
            string via = cbViaEntrega.EditValue.ToString();
            // For a duplicate, only the message changes: no number is taken, nothing is inserted
            // and the grid is unchanged.
            if (Log.Utilidades.TrackingExiste(tracking, Log))
            {
                lMensaje.Text = "Tracking ya recibido: " + tracking;
            }
            else
            {
                // The number is taken before the insert and becomes the row's TransaccionID.
                var consecutivo = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "CRT", true);
                string sql = "insert into coRecepcionesTracking (CompaniaID,OficinaID,TransaccionID,Tracking,TransportistaID,AgregadoPor,AgregadoEn,Estatus)"
                    + " values (@CompaniaID,@OficinaID,@TransaccionID,@Tracking,@TransportistaID,@AgregadoPor,@AgregadoEn,'Recibido')";
                DataSet r = Log.Utilidades.ExecSqlDirect(Log.token, "A", sql, "01", new SqlParameter[] {
                    new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                    new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                    new SqlParameter("@TransaccionID", (object)consecutivo ?? DBNull.Value),
                    new SqlParameter("@Tracking", tracking),
                    new SqlParameter("@TransportistaID", via),
                    new SqlParameter("@AgregadoPor", (object)Log.usuarioID ?? DBNull.Value),
                    new SqlParameter("@AgregadoEn", DateTime.Now) });
                // This expects the insert call to return a first table with at least one row and a
                // Resultado column; the screen shows it as, for example, "Agregado: " followed by
                // the tracking.
                string resultado = r.Tables[0].Rows[0]["Resultado"].ToString();
                lMensaje.Text = resultado + ": " + tracking;
                // Only an "Agregado" result adds the row. RefreshDataSource is needed because a
                // List<T> raises no change events, so the grid would not show the new item
                // otherwise.
                if (resultado == "Agregado")
                {
                    Log.ldreceivings.Add(new Receivings { IdViaDeEntrega = via, Tracking = tracking });
                    gridControl1.RefreshDataSource();
                    // The count covers only trackings added during this session, not everything
                    // stored in the table.
                    lRecibidos.Text = Log.ldreceivings.Count.ToString();
                }
            }
            // The box is cleared after both a new receipt and a duplicate, so the next scan starts
            // empty.
            tbTracking.Text = "";
            tbTracking.Focus();
        }

        private void Receiving_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The static flag is shared, so closing any instance marks the screen as closed.
            Abierto = false;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbViaEntrega = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSuplidor = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.lRecibidos = new DevExpress.XtraEditors.LabelControl();
            this.lMensaje = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Vía de Entrega";
            this.cbViaEntrega.Location = new System.Drawing.Point(110, 12);
            this.cbViaEntrega.Name = "cbViaEntrega";
            this.cbViaEntrega.Size = new System.Drawing.Size(260, 20);
            this.cbViaEntrega.TabIndex = 0;
            this.btnSuplidor.Location = new System.Drawing.Point(380, 10);
            this.btnSuplidor.Name = "btnSuplidor";
            this.btnSuplidor.Size = new System.Drawing.Size(90, 24);
            this.btnSuplidor.TabIndex = 1;
            this.btnSuplidor.Text = "Nueva Vía";
            this.btnSuplidor.Click += new System.EventHandler(this.btnSuplidor_Click);
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Tracking";
            this.tbTracking.Location = new System.Drawing.Point(110, 44);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(260, 20);
            this.tbTracking.TabIndex = 2;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            this.lRecibidos.Location = new System.Drawing.Point(380, 47);
            this.lRecibidos.Name = "lRecibidos";
            this.lRecibidos.Text = "0";
            this.lMensaje.Location = new System.Drawing.Point(12, 75);
            this.lMensaje.Name = "lMensaje";
            this.lMensaje.Text = "";
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 100);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(560, 300);
            this.gridControl1.TabIndex = 3;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.ClientSize = new System.Drawing.Size(584, 412);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbViaEntrega);
            this.Controls.Add(this.btnSuplidor);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbTracking);
            this.Controls.Add(this.lRecibidos);
            this.Controls.Add(this.lMensaje);
            this.Controls.Add(this.gridControl1);
            this.Name = "Receiving";
            this.Text = "RECIBIR TRACKING";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Receiving_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cbViaEntrega;
        private DevExpress.XtraEditors.SimpleButton btnSuplidor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LabelControl lRecibidos;
        private DevExpress.XtraEditors.LabelControl lMensaje;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
