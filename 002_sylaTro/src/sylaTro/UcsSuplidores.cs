using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Supplier search shown in a flyout. The caller passes a T-SQL expression that yields the
    /// WHERE text (built with char(39) quotes); the matching Suplidores are listed and the chosen
    /// one goes back through the host's ChageDatasSuplidores.
    /// </summary>
    public class UcsSuplidores : XtraUserControl
    {
        Acceso Log = new Acceso();
        Form fs;

        public UcsSuplidores(Acceso s, string filtro, Form f)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            // The server turns the expression into text first; that text is the WHERE.
            DataSet dw = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select " + filtro, "01");
            string where = dw.Tables[0].Rows[0][0].ToString();
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select SuplidorID, SuplidorNombre, RNC, Telefono, Direccion, CategoriaID from Suplidores with(nolock) where " + where + " order by SuplidorNombre", "01");
            gridControl1.DataSource = ds.Tables[0];
        }

        private void sbAceptar_Click(object sender, EventArgs e)
        {
            DataRow r = gridView1.GetFocusedDataRow();
            if (r == null) return;
            Clientes c = new Clientes();
            c.Idcliente = r["SuplidorID"].ToString();
            c.ClienteNombre = r["SuplidorNombre"].ToString().ToUpper();
            c.Identificacion = r["RNC"].ToString();
            c.Telefono = r["Telefono"].ToString();
            c.Direccion = r["Direccion"].ToString();
            c.Categoria = r["CategoriaID"].ToString();
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
            switch (fs)
            {
                case Form1 f: f.ChageDatasSuplidores(c); break;
                case dxDigitacion f: f.ChageDatasSuplidores(c); break;
                case dxWarehouse f: f.ChageDatasSuplidores(c); break;
                case coEmbarque f: f.ChageDatasSuplidores(c); break;
            }
        }

        private void sbCancelar_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) sbAceptar_Click(sender, e);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton sbAceptar;
        private SimpleButton sbCancelar;

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sbAceptar = new SimpleButton();
            this.sbCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(676, 370);
            this.gridControl1.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.sbAceptar_Click);
            this.gridView1.KeyDown += new KeyEventHandler(this.gridView1_KeyDown);
            // 
            // sbAceptar
            // 
            this.sbAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbAceptar.Location = new System.Drawing.Point(12, 394);
            this.sbAceptar.Name = "sbAceptar";
            this.sbAceptar.Size = new System.Drawing.Size(160, 44);
            this.sbAceptar.TabIndex = 1;
            this.sbAceptar.Text = "Aceptar";
            this.sbAceptar.Click += new System.EventHandler(this.sbAceptar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCancelar.Location = new System.Drawing.Point(184, 394);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(160, 44);
            this.sbCancelar.TabIndex = 2;
            this.sbCancelar.Text = "Cancelar";
            this.sbCancelar.Click += new System.EventHandler(this.sbCancelar_Click);
            // 
            // UcsSuplidores
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.sbAceptar);
            this.Controls.Add(this.sbCancelar);
            this.Name = "UcsSuplidores";
            this.Size = new System.Drawing.Size(700, 450);
            this.ResumeLayout(false);
        }
    }
}
