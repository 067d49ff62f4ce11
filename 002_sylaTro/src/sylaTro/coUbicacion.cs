/*
 * Places scanned packages in a location and shows how many packages that location holds. The
 * constructor keeps the Acceso session, marks the form open and gets a location number from
 * Log.Utilidades. Each Enter in the tracking box writes that number into coGuiasPaquetes.Ubicacion
 * for the matching package, then recounts. The button fetches a fresh location, and closing the
 * form clears the shared open flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from the Util members nothing else calls,
    // GetNumeroUbicacion (f_NumeroUbicacion) and CanPaqUbicado (f_CantPaqUbicacion), over coGuiasPaquetes.Ubicacion:
    // scanned packages are placed in the location number and the location's package count is shown.
    public partial class coUbicacion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced by the constructor's session, which supplies token, company, office and
        /// Utilidades.
        /// </summary>
        Acceso Log = new Acceso();

        /// <summary>
        /// Static, so every instance shares it: set true on construction, false on close.
        /// </summary>
        public static bool Abierto { get; set; }

        public coUbicacion(Acceso s)
        {
            InitializeComponent();
            Log = s;
            Abierto = true;
            NuevaUbicacion();
        }

        private void NuevaUbicacion()
        {
            lUbicacion.Text = Log.Utilidades.GetNumeroUbicacion(Log);
            lCantidad.Text = Log.Utilidades.CanPaqUbicado(Log, lUbicacion.Text);
            lMensaje.Text = "";
            tbTracking.Focus();
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            NuevaUbicacion();
        }

        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            // Trim makes whitespace-only input count as blank, so nothing is sent.
            if (e.KeyCode != Keys.Enter || tbTracking.Text.Trim() == "")
            {
                return;
            }
            string codigo = tbTracking.Text.Trim();
            // A null company or office ID is sent as DBNull.Value, because ADO.NET does not send a
            // parameter whose value is null.
            DataSet r = Log.Utilidades.ExecSqlDirect(Log.token, "M",
                "update coGuiasPaquetes set Ubicacion=@Ubicacion where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (Paquete=@Codigo or Tracking=@Codigo)", "01",
                new SqlParameter[] {
                    new SqlParameter("@Ubicacion", lUbicacion.Text),
                    new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                    new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                    new SqlParameter("@Codigo", codigo) });
            lMensaje.Text = r.Tables[0].Rows[0]["Resultado"].ToString() + ": " + codigo;
            // The count is read again so that it includes the package just placed.
            lCantidad.Text = Log.Utilidades.CanPaqUbicado(Log, lUbicacion.Text);
            tbTracking.Text = "";
            tbTracking.Focus();
        }

        private void coUbicacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            Abierto = false;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lUbicacion = new DevExpress.XtraEditors.LabelControl();
            this.btnNueva = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lCantidad = new DevExpress.XtraEditors.LabelControl();
            this.lMensaje = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Ubicación";
            this.lUbicacion.Location = new System.Drawing.Point(110, 15);
            this.lUbicacion.Name = "lUbicacion";
            this.lUbicacion.Text = "";
            this.btnNueva.Location = new System.Drawing.Point(250, 10);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(120, 24);
            this.btnNueva.TabIndex = 1;
            this.btnNueva.Text = "Nueva Ubicación";
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Paquete / Tracking";
            this.tbTracking.Location = new System.Drawing.Point(130, 44);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(240, 20);
            this.tbTracking.TabIndex = 0;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            this.labelControl3.Location = new System.Drawing.Point(12, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Paquetes ubicados";
            this.lCantidad.Location = new System.Drawing.Point(130, 79);
            this.lCantidad.Name = "lCantidad";
            this.lCantidad.Text = "0";
            this.lMensaje.Location = new System.Drawing.Point(12, 109);
            this.lMensaje.Name = "lMensaje";
            this.lMensaje.Text = "";
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lUbicacion);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbTracking);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lCantidad);
            this.Controls.Add(this.lMensaje);
            this.Name = "coUbicacion";
            this.Text = "PAQ UBICACIÓN";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.coUbicacion_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lUbicacion;
        private DevExpress.XtraEditors.SimpleButton btnNueva;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lCantidad;
        private DevExpress.XtraEditors.LabelControl lMensaje;
    }
}
