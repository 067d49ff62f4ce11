/*
 * A user control that lists the company's active products in a read-only grid. Focusing a row
 * copies its catalogue price into the price editor, which the user may still change. Agregar
 * builds a coGuiasProductos from the focused row and the editors, hides the control, sends ESC,
 * and then hands the item to the host form. Cancelar does the same hide and ESC without passing
 * anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Extra services (charges) of the waybill or shipment being entered: the company's active
    /// Productos are listed; the chosen one, with quantity, price and comment, is added to the
    /// host's services list through ADDServicios and saved with the document.
    /// </summary>
    public class Servicios : XtraUserControl
    {
        Acceso Log = new Acceso();
        /// <summary>
        /// Only a Form1 or coEmbarque host receives the item; for any other form type, Agregar
        /// builds it and passes it nowhere.
        /// </summary>
        Form fs;

        public Servicios(Acceso s, Form f)
        {
            Log = s;
            fs = f;
            InitializeComponent();
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select ProductoID, ProductoNombre, Precio from Productos with(nolock) where CompaniaID=@CompaniaID and Estatus='Activo' order by ProductoNombre", "01",
                new SqlParameter[] { new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value) });
            // The query is expected to return at least one table; a missing table makes Tables[0]
            // throw while the control is being built.
            gridControl1.DataSource = ds.Tables[0];
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow r = gridView1.GetFocusedDataRow();
            // A null catalogue price shows as 0 rather than failing the decimal conversion.
            if (r != null) sePrecio.EditValue = Convert.ToDecimal(r["Precio"] == DBNull.Value ? 0 : r["Precio"]);
        }

        private void sbAgregar_Click(object sender, EventArgs e)
        {
            DataRow r = gridView1.GetFocusedDataRow();
            // With no focused row (for example, an empty product list), Agregar does nothing and
            // the control stays open.
            if (r == null) return;
            coGuiasProductos cg = new coGuiasProductos();
            cg.CompaniaID = Log.CompaniaID;
            cg.OficinaID = Log.OficinaID;
            cg.productoID = r["ProductoID"].ToString();
            cg.nombre = r["ProductoNombre"].ToString();
            // Quantity and price are stored as text in the current culture's format, so 2.5 may
            // become "2.5" or "2,5".
            cg.Cantidad = seCantidad.Value.ToString();
            cg.Precio = sePrecio.Value.ToString();
            cg.Comentario = teComentario.Text;
            cg.AgregadoPor = Log.usuarioID;
            // Only the date is kept, in the current culture's short format; the time of day is
            // dropped.
            cg.Agregadoen = DateTime.Now.ToShortDateString();
            this.Hide();
            this.Visible = false;
            // SendWait sends ESC to the active window and waits until it is processed, so whatever
            // that key closes has closed before the host's ADDServicios runs.
            SendKeys.SendWait("{ESC}");
            // The host is matched by its runtime type, and each branch calls that form's own
            // ADDServicios.
            switch (fs)
            {
                case Form1 f: f.ADDServicios(cg); break;
                case coEmbarque f: f.ADDServicios(cg); break;
            }
        }

        private void sbCancelar_Click(object sender, EventArgs e)
        {
            // The same hide and ESC sequence as Agregar, but the host receives no item.
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SpinEdit seCantidad;
        private SpinEdit sePrecio;
        private TextEdit teComentario;
        private SimpleButton sbAgregar;
        private SimpleButton sbCancelar;

        /// <summary>
        /// Designer layout: the quantity editor starts at 1, while the price editor stays empty
        /// until a row is focused.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.seCantidad = new SpinEdit();
            this.sePrecio = new SpinEdit();
            this.teComentario = new TextEdit();
            this.sbAgregar = new SimpleButton();
            this.sbCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(576, 280);
            this.gridControl1.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(12, 307);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Cantidad";
            // 
            // seCantidad
            // 
            this.seCantidad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.seCantidad.EditValue = 1m;
            this.seCantidad.Location = new System.Drawing.Point(78, 304);
            this.seCantidad.Name = "seCantidad";
            this.seCantidad.Size = new System.Drawing.Size(100, 22);
            this.seCantidad.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(196, 307);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Precio";
            // 
            // sePrecio
            // 
            this.sePrecio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sePrecio.Location = new System.Drawing.Point(252, 304);
            this.sePrecio.Name = "sePrecio";
            this.sePrecio.Size = new System.Drawing.Size(100, 22);
            this.sePrecio.TabIndex = 4;
            // 
            // teComentario
            // 
            this.teComentario.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.teComentario.Location = new System.Drawing.Point(12, 338);
            this.teComentario.Name = "teComentario";
            this.teComentario.Properties.NullText = "Comentario";
            this.teComentario.Size = new System.Drawing.Size(576, 22);
            this.teComentario.TabIndex = 5;
            // 
            // sbAgregar
            // 
            this.sbAgregar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbAgregar.Location = new System.Drawing.Point(12, 374);
            this.sbAgregar.Name = "sbAgregar";
            this.sbAgregar.Size = new System.Drawing.Size(160, 44);
            this.sbAgregar.TabIndex = 6;
            this.sbAgregar.Text = "Agregar";
            this.sbAgregar.Click += new System.EventHandler(this.sbAgregar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCancelar.Location = new System.Drawing.Point(184, 374);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(160, 44);
            this.sbCancelar.TabIndex = 7;
            this.sbCancelar.Text = "Cancelar";
            this.sbCancelar.Click += new System.EventHandler(this.sbCancelar_Click);
            // 
            // Servicios
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.seCantidad);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.sePrecio);
            this.Controls.Add(this.teComentario);
            this.Controls.Add(this.sbAgregar);
            this.Controls.Add(this.sbCancelar);
            this.Name = "Servicios";
            this.Size = new System.Drawing.Size(600, 430);
            this.ResumeLayout(false);
        }
    }
}
