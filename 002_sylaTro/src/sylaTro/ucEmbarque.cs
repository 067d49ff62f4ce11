using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Lists the office's shipments (coEmbarque) matching the typed number or master. Opened from
    /// coEmbarque, the chosen shipment is loaded into that screen (GetValijas); opened on its own,
    /// the chosen shipment's bags are shown below.
    /// </summary>
    public partial class ucEmbarque : DevExpress.XtraEditors.XtraUserControl
    {
        Acceso Log = new Acceso();
        coEmbarque fs;

        public ucEmbarque(Acceso s, string filtro)
        {
            Log = s;
            InitializeComponent();
            teBuscar.Text = filtro;
            Cargar();
        }

        public ucEmbarque(Acceso s, string filtro, coEmbarque f) : this(s, filtro)
        {
            fs = f;
            simpleButton1.Text = "Seleccionar";
            gridControl2.Visible = false;
            gridControl1.Height = 406;
        }

        private void Cargar()
        {
            string sql = "select top 500 TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO"
                + " from coEmbarque with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (Numero like @Buscar or NUMERO_DOCUMENTO_MASTER like @Buscar)"
                + " order by TransaccionID desc";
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
            string id = r["TransaccionID"].ToString();
            if (fs == null)
            {
                gridControl2.DataSource = Log.Utilidades.GetValijasES(Log, id);
                gridControl2.RefreshDataSource();
                return;
            }
            Embarque c = Log.Utilidades.GetEmbarque(Log, id)[0];
            Cerrar();
            fs.GetValijas(c);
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
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Embarque / Master";
            // 
            // teBuscar
            // 
            this.teBuscar.Location = new System.Drawing.Point(130, 12);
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
            this.gridControl1.Size = new System.Drawing.Size(776, 250);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // gridControl2
            // 
            this.gridControl2.Location = new System.Drawing.Point(12, 300);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(776, 150);
            this.gridControl2.TabIndex = 4;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(576, 460);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 30);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Ver Valijas";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(688, 460);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 30);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Cerrar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // ucEmbarque
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.teBuscar);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Name = "ucEmbarque";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teBuscar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
