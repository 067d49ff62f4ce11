using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Look-up of a voided ("nulo") number: shows the voided waybills whose number, package or
    /// tracking is the one the user typed in Form1.
    /// </summary>
    public class xNulo : XtraUserControl
    {
        Acceso Log = new Acceso();

        public xNulo(Acceso s, string info, Form1 f)
        {
            Log = s;
            InitializeComponent();
            lNumero.Text = "Numero : " + info;
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select G.Guia, P.Paquete, P.Tracking, G.recibeCodigo as Cliente, G.RecibeNombre, G.Fecha, G.EstatusID from coguias G with(nolock)"
                + " inner join coguiaspaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID=G.TransaccionID"
                + " where G.CompaniaID=@CompaniaID and (G.Guia=@Numero or P.Paquete=@Numero or P.Tracking=@Numero) and G.EstatusID='Anulado' order by G.Fecha desc", "01",
                new SqlParameter[] { new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value), new SqlParameter("@Numero", (object)info ?? DBNull.Value) });
            gridControl1.DataSource = ds.Tables[0];
        }

        private void sbCerrar_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private LabelControl lNumero;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton sbCerrar;

        private void InitializeComponent()
        {
            this.lNumero = new LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sbCerrar = new SimpleButton();
            this.SuspendLayout();
            // 
            // lNumero
            // 
            this.lNumero.Location = new System.Drawing.Point(12, 14);
            this.lNumero.Name = "lNumero";
            this.lNumero.Size = new System.Drawing.Size(676, 20);
            this.lNumero.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 44);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(676, 238);
            this.gridControl1.TabIndex = 1;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // sbCerrar
            // 
            this.sbCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCerrar.Location = new System.Drawing.Point(12, 294);
            this.sbCerrar.Name = "sbCerrar";
            this.sbCerrar.Size = new System.Drawing.Size(160, 44);
            this.sbCerrar.TabIndex = 2;
            this.sbCerrar.Text = "Cerrar";
            this.sbCerrar.Click += new System.EventHandler(this.sbCerrar_Click);
            // 
            // xNulo
            // 
            this.Controls.Add(this.lNumero);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.sbCerrar);
            this.Name = "xNulo";
            this.Size = new System.Drawing.Size(700, 350);
            this.ResumeLayout(false);
        }
    }
}
