/*
 * A lookup form where a code typed or scanned into the text box, followed by Enter, runs one
 * parameterised query over waybills joined to their packages. The rows are mapped to Rastreos,
 * stored in the shared Acceso's lRastreo and bound to a read-only grid. A status label shows
 * either the row count or a not-found message. The static Abierto is set when any instance is
 * built and cleared when one closes, so it is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from the DTO Rastreos (Rastreo.cs) and
    // Acceso.lRastreo: a tracking / package / waybill lookup over coGuias and coGuiasPaquetes.
    public partial class Rastreo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The constructor replaces this placeholder with the caller's Acceso, so the lRastreo
        /// lists written here are seen by the caller as well.
        /// </summary>
        Acceso Log = new Acceso();

        public static bool Abierto { get; set; }

        public Rastreo(Acceso s)
        {
            InitializeComponent();
            Log = s;
            Abierto = true;
            // The list is reset and the grid bound before the first search, so the form opens with
            // an empty grid.
            Log.lRastreo = new List<Rastreos>();
            gridControl1.DataSource = Log.lRastreo;
        }

        /// <summary>
        /// One row per package whose tracking, package number or waybill number is the code, with
        /// the Rastreos fields that the waybill and package tables hold.
        /// </summary>
        private void Buscar(string codigo)
        {
            // An empty code, after the caller's Trim, leaves the grid and message unchanged.
            if (codigo == "")
            {
                return;
            }
            // The join yields one row per package, so a waybill number returns a row for each of
            // its packages. Paquetes repeats the waybill's total package count on every row.
            // Adjuntos counts attachments keyed by either the waybill number or the tracking.
            // Retener is returned as the text '1' or '0'.
            string sql = "select G.Fecha, G.Guia as Numero, G.RecibeCodigo as ClienteID, G.RecibeNombre as ClienteNombre, P.Peso, P.FOB,"
                + " (select count(*) from coGuiasPaquetes X with(nolock) where X.CompaniaID=G.CompaniaID and X.OficinaID=G.OficinaID and X.GuiaID=G.TransaccionID) as Paquetes,"
                + " dbo.f_coembarqueNumero(P.CompaniaID, P.OficinaESID, P.EmbarqueSID) as Master, P.EstatusID as Estatus,"
                + " (select count(*) from Adjuntos A with(nolock) where A.CompaniaID=G.CompaniaID and (A.ClienteID=G.Guia or A.ClienteID=P.Tracking)) as Adjuntos,"
                + " G.OficinaID, G.IdRuta, G.ProductoID, case when G.Retener=1 then '1' else '0' end as Retener, G.IdRazon, G.Comentario, G.EnviaCodigo, G.EnviaNombre, P.Ubicacion"
                + " from coGuias G with(nolock) inner join coGuiasPaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID=G.TransaccionID"
                + " where G.CompaniaID=@CompaniaID and (P.Tracking=@Codigo or P.Paquete=@Codigo or G.Guia=@Codigo)";
            // A null CompaniaID is sent as DBNull, because a parameter whose Value is plain null
            // is treated as not supplied.
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@Codigo", codigo) });
            // Rows are mapped to Rastreos only when GetRowData is true; otherwise an empty list
            // clears the grid and makes the count 0.
            Log.lRastreo = Log.Utilidades.GetRowData(ds) ? Util.DatatableToClass<Rastreos>(ds.Tables[0]) : new List<Rastreos>();
            gridControl1.DataSource = Log.lRastreo;
            // For example, three rows show "3 paquete(s)", and no rows show "No encontrado: "
            // followed by the code.
            lMensaje.Text = Log.lRastreo.Count == 0 ? "No encontrado: " + codigo : Log.lRastreo.Count + " paquete(s)";
            // Selecting the text lets the next scan overwrite the previous code.
            tbTracking.SelectAll();
        }

        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Trim removes spaces a scanner may add, so "" means nothing was entered.
                Buscar(tbTracking.Text.Trim());
            }
        }

        private void Rastreo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This clears the flag for every instance, even if another Rastreo form is still open.
            Abierto = false;
        }

        /// <summary>
        /// Designer layout: the grid is anchored on all sides so it grows with the form, and its
        /// view is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.lMensaje = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tracking / Paquete / Guía";
            this.tbTracking.Location = new System.Drawing.Point(160, 12);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(280, 20);
            this.tbTracking.TabIndex = 0;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            this.lMensaje.Location = new System.Drawing.Point(450, 15);
            this.lMensaje.Name = "lMensaje";
            this.lMensaje.Text = "";
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 45);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(860, 400);
            this.gridControl1.TabIndex = 1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.ClientSize = new System.Drawing.Size(884, 457);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbTracking);
            this.Controls.Add(this.lMensaje);
            this.Controls.Add(this.gridControl1);
            this.Name = "Rastreo";
            this.Text = "RASTREO";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Rastreo_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LabelControl lMensaje;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
