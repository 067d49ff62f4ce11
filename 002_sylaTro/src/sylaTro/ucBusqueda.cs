using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// The part the flyout look-ups share: a caption and search box on top, the list, and the
    /// choose (simpleButton1) and close (simpleButton2) buttons. Enter in the box lists again
    /// (Cargar); Enter or a double click on the list, or simpleButton1, hands the focused row to
    /// Seleccionar (or shows its Detalle, see AgregarDetalle); simpleButton2 closes (Cerrar). Each
    /// look-up adds its query and what it does with the chosen row.
    /// </summary>
    public class ucBusqueda : DevExpress.XtraEditors.XtraUserControl
    {
        protected Acceso Log = new Acceso();

        /// <summary>
        /// titulo is the caption, texto the search box's first text. Without texto (null) the box
        /// is hidden; without either the list takes the top row too.
        /// </summary>
        protected ucBusqueda(Acceso s, string titulo, string texto)
        {
            Log = s;
            InitializeComponent();
            this.Name = GetType().Name;
            labelControl1.Text = titulo;
            teBuscar.Text = texto;
            teBuscar.Visible = texto != null;
            if (titulo == null && texto == null)
            {
                gridControl1.Bounds = new System.Drawing.Rectangle(12, 12, 776, 438);
            }
        }

        /// <summary>Lists again for the search box's text.</summary>
        protected virtual void Cargar() { }

        /// <summary>What the look-up does with the chosen row.</summary>
        protected virtual void Seleccionar(DataRow r) { }

        /// <summary>Lists the rows of sql for the user's company and office (@CompaniaID, @OficinaID); @Buscar is the search text between %.</summary>
        protected void Listar(string sql)
        {
            Listar(Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                new SqlParameter("@Buscar", "%" + teBuscar.Text.Trim() + "%") }));
        }

        /// <summary>
        /// Lists sql under the WHERE the server makes of the caller's T-SQL expression filtro (built
        /// with char(39) quotes), then orden (" order by ...").
        /// </summary>
        protected void Listar(string sql, string filtro, string orden)
        {
            DataSet dw = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select " + filtro, "01");
            string where = dw.Tables[0].Rows[0][0].ToString();
            Listar(Log.Utilidades.ExecSqlDirect(Log.token, "V", sql + " where " + where + orden, "01"));
        }

        /// <summary>Shows the first table of ds in the list.</summary>
        protected void Listar(DataSet ds)
        {
            gridControl1.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// For a look-up opened on its own: a second list below the first one (which gets shorter)
        /// shows the chosen row's Detalle instead of handing the row to Seleccionar; boton names
        /// simpleButton1 then.
        /// </summary>
        protected void AgregarDetalle(string boton)
        {
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraGrid.Views.Grid.GridView gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl2.Location = new System.Drawing.Point(12, 300);
            this.gridControl2.MainView = gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(776, 150);
            this.gridControl2.TabIndex = 4;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            gridView2.GridControl = this.gridControl2;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            this.gridControl1.Height = 250;
            this.simpleButton1.Text = boton;
            this.Controls.Add(this.gridControl2);
        }

        /// <summary>What the second list shows for the chosen row (see AgregarDetalle).</summary>
        protected virtual object Detalle(DataRow r) { return null; }

        /// <summary>Hides the look-up and closes the flyout showing it.</summary>
        protected void Cerrar()
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void Elegir()
        {
            DataRow r = gridView1.GetFocusedDataRow();
            if (r == null)
            {
                return;
            }
            if (gridControl2 != null)
            {
                gridControl2.DataSource = Detalle(r);
                gridControl2.RefreshDataSource();
                return;
            }
            Seleccionar(r);
        }

        private void teBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Cargar();
            }
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Elegir();
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e) { Elegir(); }
        private void simpleButton1_Click(object sender, EventArgs e) { Elegir(); }
        private void simpleButton2_Click(object sender, EventArgs e) { Cerrar(); }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teBuscar = new DevExpress.XtraEditors.TextEdit();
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
            // 
            // teBuscar
            // 
            this.teBuscar.Location = new System.Drawing.Point(160, 12);
            this.teBuscar.Name = "teBuscar";
            this.teBuscar.Size = new System.Drawing.Size(300, 22);
            this.teBuscar.TabIndex = 0;
            this.teBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teBuscar_KeyDown);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 44);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 406);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButton1.Location = new System.Drawing.Point(576, 460);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 30);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Aceptar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButton2.Location = new System.Drawing.Point(688, 460);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 30);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ucBusqueda
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.teBuscar);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.TextEdit teBuscar;
        protected DevExpress.XtraGrid.GridControl gridControl1;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        protected DevExpress.XtraEditors.SimpleButton simpleButton1;
        protected DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridControl2;
    }
}
