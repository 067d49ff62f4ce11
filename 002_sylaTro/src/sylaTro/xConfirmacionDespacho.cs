/*
 * Loads the current office's containers that already carry a master transaction (TransaccionESID
 * neither null, '0' nor empty) and whose status is not Despachado. It adds an in-memory Confirmado
 * column set to false on every row and binds the table to the grid. Each Enter in the scan box
 * ticks the first row whose Numero or Sello1 equals the trimmed text, then refreshes the
 * ticked/total counter. The confirm button sends one update per ticked row, setting EstatusID to
 * Despachado by TransaccionID, reports the count and closes. Cancelar closes without writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Dispatch confirmation, opened from coEmpaque: lists the office's bags already placed in a
    /// master and not yet dispatched; each bag leaving is scanned (seal or number) to tick it, and
    /// "Confirmar Despacho" marks the ticked bags Despachado.
    /// </summary>
    public partial class xConfirmacionDespacho : DevExpress.XtraEditors.XtraUserControl
    {
        Acceso Log = new Acceso();
        coEmpaque fs;
        /// <summary>
        /// Loaded once in the constructor and never reloaded; Confirmado is the only column changed
        /// in memory.
        /// </summary>
        DataTable dt;

        public xConfirmacionDespacho(Acceso s, coEmpaque f)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            string sql = "select TransaccionID, Numero, Sello1, dbo.f_coembarqueNumero(CompaniaID,OficinaESID,TransaccionESID) as Master,"
                + " dbo.f_ContenedorPaqueteCant(CompaniaID,Numero) as Cantidad, dbo.f_ContenedorPaquetePeso(CompaniaID,Numero) as Peso"
                + " from coContenedores with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID and isnull(TransaccionESID,'0') not in ('0','')"
                + " and isnull(EstatusID,'')<>'Despachado' order by TransaccionESID, Numero";
            // A null company or office id is sent as DBNull, so the equality filter matches no row
            // and the grid opens empty.
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value) });
            dt = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            // The new column starts as DBNull on every row, so the loop sets false; without it the
            // (bool) casts in the key handler and the confirm button would throw.
            dt.Columns.Add("Confirmado", typeof(bool));
            foreach (DataRow r in dt.Rows)
            {
                r["Confirmado"] = false;
            }
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            teValija.Focus();
        }

        private void teValija_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            string v = teValija.Text.Trim();
            // Only the typed text is trimmed. The first match in TransaccionESID, Numero order
            // wins, so a seal equal to another bag's number ticks the earlier row. Scanning a
            // ticked bag again just ticks it again, with no message.
            DataRow r = dt.Rows.Cast<DataRow>().FirstOrDefault(x => x["Numero"].ToString() == v || x["Sello1"].ToString() == v);
            if (r == null)
            {
                Log.Utilidades.MostrarAlerta("ERROR", "VALIJA NO ENCONTRADA O YA DESPACHADA: " + v);
            }
            else
            {
                r["Confirmado"] = true;
                gridControl1.RefreshDataSource();
            }
            // Refreshed after every Enter, found or not; for example, 3 ticked of 10 rows shows "3
            // / 10".
            lConfirmadas.Text = dt.Rows.Cast<DataRow>().Count(x => (bool)x["Confirmado"]) + " / " + dt.Rows.Count;
            teValija.Text = string.Empty;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int n = 0;
            foreach (DataRow r in dt.Rows.Cast<DataRow>().Where(x => (bool)x["Confirmado"]))
            {
                // With nothing ticked, no update runs, the message reads "0 VALIJAS DESPACHADAS"
                // and the control still closes.
                Log.Utilidades.ExecSqlDirect(Log.token, "M", "update coContenedores set EstatusID='Despachado' where CompaniaID=@CompaniaID and TransaccionID=@TransaccionID", "01", new SqlParameter[] {
                    new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                    new SqlParameter("@TransaccionID", r["TransaccionID"]) });
                n++;
            }
            Log.Utilidades.MostrarAlerta("MENSAJE", n + " VALIJAS DESPACHADAS");
            Cerrar();
        }

        private void Cerrar()
        {
            this.Hide();
            this.Visible = false;
            // SendWait posts Escape to the active window and waits until it is processed, so
            // whatever handles Escape there runs before Cerrar returns.
            SendKeys.SendWait("{ESC}");
        }

        private void simpleButton2_Click(object sender, EventArgs e) { Cerrar(); }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teValija = new DevExpress.XtraEditors.TextEdit();
            this.lConfirmadas = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Valija / Sello";
            // 
            // teValija
            // 
            this.teValija.Location = new System.Drawing.Point(100, 12);
            this.teValija.Name = "teValija";
            this.teValija.Size = new System.Drawing.Size(300, 22);
            this.teValija.TabIndex = 0;
            this.teValija.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teValija_KeyDown);
            // 
            // lConfirmadas
            // 
            this.lConfirmadas.Location = new System.Drawing.Point(420, 15);
            this.lConfirmadas.Name = "lConfirmadas";
            this.lConfirmadas.Text = "0";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 44);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 360);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(528, 414);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(150, 30);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Confirmar Despacho";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(688, 414);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 30);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // xConfirmacionDespacho
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.teValija);
            this.Controls.Add(this.lConfirmadas);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "xConfirmacionDespacho";
            this.Size = new System.Drawing.Size(800, 456);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teValija;
        private DevExpress.XtraEditors.LabelControl lConfirmadas;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
