using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Waybill search shown in a flyout: lists the office's coguias whose number, tracking or
    /// client matches the text, and hands the chosen one to Form1 through GetDataWR, which sets
    /// the guiasc the caller reads after the flyout closes.
    /// </summary>
    public class ucguias : XtraUserControl
    {
        Acceso Log = new Acceso();
        Form1 fs;

        public ucguias(Acceso s, string texto, Form1 f)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            teBuscar.Text = texto;
            Buscar();
        }

        private void Buscar()
        {
            string sql = "select top 200 TransaccionID, Guia, Fecha, recibeCodigo as Cliente, RecibeNombre, EnviaNombre, Tracking, EstatusID from coguias with(nolock)"
                + " where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (@Texto='' or Guia like '%' + @Texto + '%' or Tracking like '%' + @Texto + '%' or recibeCodigo like '%' + @Texto + '%' or RecibeNombre like '%' + @Texto + '%')"
                + " order by TransaccionID desc";
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                new SqlParameter("@Texto", teBuscar.Text.Trim()) });
            gridControl1.DataSource = ds.Tables[0];
        }

        private void teBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Buscar();
        }

        private void sbAceptar_Click(object sender, EventArgs e)
        {
            DataRow r = gridView1.GetFocusedDataRow();
            if (r == null) return;
            // GetGuiaDato takes the WHERE as an expression; the values sit inside two quoted
            // literals, so their quotes are doubled twice.
            guias g = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID=' + char(39) + '" + Log.CompaniaID.Replace("'", "''''") + "' + char(39) + ' and G.OficinaID=' + char(39) + '"
                + Log.OficinaID.Replace("'", "''''") + "' + char(39) + ' and G.TransaccionID=' + char(39) + '" + r["TransaccionID"] + "' + char(39)");
            fs.GetDataWR(g);
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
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

        private TextEdit teBuscar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton sbAceptar;
        private SimpleButton sbCancelar;

        private void InitializeComponent()
        {
            this.teBuscar = new TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sbAceptar = new SimpleButton();
            this.sbCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // teBuscar
            // 
            this.teBuscar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.teBuscar.Location = new System.Drawing.Point(12, 12);
            this.teBuscar.Name = "teBuscar";
            this.teBuscar.Properties.NullText = "Guia, Tracking o Cliente";
            this.teBuscar.Size = new System.Drawing.Size(776, 22);
            this.teBuscar.TabIndex = 0;
            this.teBuscar.KeyDown += new KeyEventHandler(this.teBuscar_KeyDown);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 44);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 388);
            this.gridControl1.TabIndex = 1;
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
            this.sbAceptar.Location = new System.Drawing.Point(12, 444);
            this.sbAceptar.Name = "sbAceptar";
            this.sbAceptar.Size = new System.Drawing.Size(160, 44);
            this.sbAceptar.TabIndex = 2;
            this.sbAceptar.Text = "Aceptar";
            this.sbAceptar.Click += new System.EventHandler(this.sbAceptar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCancelar.Location = new System.Drawing.Point(184, 444);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(160, 44);
            this.sbCancelar.TabIndex = 3;
            this.sbCancelar.Text = "Cancelar";
            this.sbCancelar.Click += new System.EventHandler(this.sbCancelar_Click);
            // 
            // ucguias
            // 
            this.Controls.Add(this.teBuscar);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.sbAceptar);
            this.Controls.Add(this.sbCancelar);
            this.Name = "ucguias";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }
    }
}
