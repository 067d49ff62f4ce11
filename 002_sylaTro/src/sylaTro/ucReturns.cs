using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Lists the office's returns (wrReturns) whose waybill, client code or client name matches
    /// the typed text. The chosen return goes to the returns screen as its guiasc (GetDataWR),
    /// which then loads it.
    /// </summary>
    public partial class ucReturns : DevExpress.XtraEditors.XtraUserControl
    {
        Acceso Log = new Acceso();
        returns fs;

        public ucReturns(Acceso s, string filtro, returns f)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            teBuscar.Text = filtro;
            Cargar();
        }

        private void Cargar()
        {
            string sql = "select top 500 R.TransaccionID as idguia, R.Guia as guia, R.CompaniaID as idcompania, R.ClienteID as idcliente, C.ClienteNombre as RecibeNombre,"
                + " R.EnviaCodigo as suplidorid, R.EnviaNombre as suplidorNombre, R.ProductoID as idservicio, R.CategoriaID as Categoria, R.FOB as SeguroValorDeclardo,"
                + " R.TransportistaID as Transportista, R.Comentario as comentario, case when R.PrePago=1 then 'True' else 'False' end as PrePago, R.Fecha, R.EstatusID"
                + " from wrReturns R with(nolock) left join clientes C with(nolock) on C.CompaniaID=R.CompaniaID and C.ClienteID=R.ClienteID"
                + " where R.CompaniaID=@CompaniaID and R.OficinaID=@OficinaID and (R.Guia like @Buscar or R.ClienteID like @Buscar or C.ClienteNombre like @Buscar)"
                + " order by R.TransaccionID desc";
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                new SqlParameter("@Buscar", "%" + teBuscar.Text.Trim() + "%") });
            gridControl1.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gridControl1.RefreshDataSource();
        }

        private void Seleccionar()
        {
            DataRow r = gridView1.GetFocusedDataRow();
            if (r == null)
            {
                return;
            }
            DataTable t = r.Table.Clone();
            t.ImportRow(r);
            guias g = Util.DatatableToClass<guias>(t)[0];
            Cerrar();
            fs.GetDataWR(g);
        }

        private void Cerrar()
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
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
                Seleccionar();
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e) { Seleccionar(); }
        private void simpleButton1_Click(object sender, EventArgs e) { Seleccionar(); }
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
            this.labelControl1.Text = "Guia / Cliente";
            // 
            // teBuscar
            // 
            this.teBuscar.Location = new System.Drawing.Point(100, 12);
            this.teBuscar.Name = "teBuscar";
            this.teBuscar.Size = new System.Drawing.Size(300, 22);
            this.teBuscar.TabIndex = 0;
            this.teBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teBuscar_KeyDown);
            // 
            // gridControl1
            // 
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
            this.simpleButton1.Location = new System.Drawing.Point(576, 460);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 30);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Seleccionar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(688, 460);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 30);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ucReturns
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.teBuscar);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "ucReturns";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teBuscar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
