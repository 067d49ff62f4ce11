/*
 * Adds or edits a row in the clientes table. The constructor binds the route and service lookups,
 * pre-fills the typed name, and in modo "M" loads the stored row for codigo over it. The fields
 * modos and codigos carry that choice to sbGuardar_Click. On save it runs the update or the
 * insert, builds a Clientes object from the same editor values, closes the control and hands the
 * object to Form1.ChangeDatas.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Creates a client from the name typed in Form1, or with modo "M" edits the client whose code
    /// is given. The saved client goes back to Form1 through ChangeDatas.
    /// </summary>
    public class ucAddCliente : XtraUserControl
    {
        Acceso Log = new Acceso();
        Form1 fs;
        /// <summary>
        /// modos and codigos keep the constructor's mode and code for the save step. Only "M" means
        /// update; any other value, including an empty one, inserts a new client.
        /// </summary>
        string modos = "";
        string codigos = "";

        public ucAddCliente(Acceso s, Form1 f, string nombre, string modo, string codigo)
        {
            Log = s;
            fs = f;
            modos = modo;
            codigos = codigo;
            InitializeComponent();
            DataSet ds = Log.Utilidades.GetRutas(Log);
            // The route lookup shows RutaNombre and keeps IdRuta as its EditValue, which is what
            // goes into @IdRuta on save.
            cbRutas.Properties.DataSource = ds.Tables[0];
            cbRutas.Properties.DisplayMember = "RutaNombre";
            cbRutas.Properties.ValueMember = "IdRuta";
            ds = Log.Utilidades.GetFletes(Log);
            cbServicios.Properties.DataSource = ds.Tables[0];
            cbServicios.Properties.DisplayMember = "ServicioNombre";
            cbServicios.Properties.ValueMember = "idServicio";
            // The typed name is set first so that a new client starts with it; in modo "M" the
            // stored ClienteNombre replaces it.
            teNombre.Text = nombre;
            if (modo == "M")
            {
                ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select ClienteNombre, RNC, Telefono, Celular, Email, Direccion, IdRuta, ProductoID from clientes with(nolock) where CompaniaID=@CompaniaID and ClienteID=@ClienteID", "01",
                    new SqlParameter[] { new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value), new SqlParameter("@ClienteID", (object)codigo ?? DBNull.Value) });
                // The editors are filled only when GetRowData accepts the result; otherwise the
                // form keeps just the passed name.
                if (Log.Utilidades.GetRowData(ds))
                {
                    DataRow r = ds.Tables[0].Rows[0];
                    teNombre.Text = r["ClienteNombre"].ToString();
                    teRNC.Text = r["RNC"].ToString();
                    teTelefono.Text = r["Telefono"].ToString();
                    teCelular.Text = r["Celular"].ToString();
                    teEmail.Text = r["Email"].ToString();
                    teDireccion.Text = r["Direccion"].ToString();
                    cbRutas.EditValue = r["IdRuta"].ToString();
                    cbServicios.EditValue = r["ProductoID"].ToString();
                }
            }
        }

        /// <summary>
        /// In modo "M" the id is codigos unchanged, so the update's WHERE targets the same row the
        /// constructor loaded.
        /// </summary>
        private void sbGuardar_Click(object sender, EventArgs e)
        {
            // A new client takes the next number of the "CL" sequence.
            string ClienteID = modos == "M" ? codigos : Log.Utilidades.ProximoNumero(Log.token, Log.CompaniaID, Log.OficinaID, "CL", true);
            // Only the insert uses @OficinaID and the fixed values 'false', '0' and 'Activo'. The
            // update leaves OficinaID, Etiqueta, Dependiente and Estatus as they are.
            string sql = modos == "M"
                ? "update clientes set ClienteNombre=@ClienteNombre, RNC=@RNC, Telefono=@Telefono, Celular=@Celular, Email=@Email, Direccion=@Direccion, IdRuta=@IdRuta, ProductoID=@ProductoID where CompaniaID=@CompaniaID and ClienteID=@ClienteID"
                : "insert into clientes (CompaniaID, ClienteID, ClienteNombre, RNC, Telefono, Celular, Email, Direccion, IdRuta, ProductoID, OficinaID, Etiqueta, Dependiente, Estatus)"
                + " values (@CompaniaID, @ClienteID, @ClienteNombre, @RNC, @Telefono, @Celular, @Email, @Direccion, @IdRuta, @ProductoID, @OficinaID, 'false', '0', 'Activo')";
            // An empty route or service lookup passes DBNull, so that column is stored as NULL.
            Log.Utilidades.ExecSqlDirect(Log.token, modos == "M" ? "M" : "A", sql, "01", new SqlParameter[] {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                new SqlParameter("@ClienteID", (object)ClienteID ?? DBNull.Value),
                new SqlParameter("@ClienteNombre", teNombre.Text),
                new SqlParameter("@RNC", teRNC.Text),
                new SqlParameter("@Telefono", teTelefono.Text),
                new SqlParameter("@Celular", teCelular.Text),
                new SqlParameter("@Email", teEmail.Text),
                new SqlParameter("@Direccion", teDireccion.Text),
                new SqlParameter("@IdRuta", cbRutas.EditValue ?? DBNull.Value),
                new SqlParameter("@ProductoID", cbServicios.EditValue ?? DBNull.Value) });
            MessageBox.Show("Datos Guardados");
            Clientes c = new Clientes();
            c.Idcliente = ClienteID;
            // Upper-casing applies only to the object sent to Form1; the database gets
            // teNombre.Text exactly as typed.
            c.ClienteNombre = teNombre.Text.ToUpper();
            c.Identificacion = teRNC.Text;
            c.Telefono = teTelefono.Text;
            c.Email = teEmail.Text;
            c.Direccion = teDireccion.Text;
            // Convert.ToString turns a null EditValue into an empty string, so an unset lookup
            // reaches Form1 as "" rather than null.
            c.idruta = Convert.ToString(cbRutas.EditValue);
            c.idServicio = Convert.ToString(cbServicios.EditValue);
            // "0" matches the Dependiente value the insert writes.
            c.Dependiente = "0";
            // The control is hidden and ESC is sent before ChangeDatas runs, so Form1 gets the
            // client after this control is gone.
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
            fs.ChangeDatas(c);
        }

        /// <summary>
        /// Closes the same way as save, but writes nothing and never calls ChangeDatas.
        /// </summary>
        private void sbCancelar_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private TextEdit teNombre;
        private TextEdit teRNC;
        private TextEdit teTelefono;
        private TextEdit teCelular;
        private TextEdit teEmail;
        private TextEdit teDireccion;
        private LookUpEdit cbRutas;
        private LookUpEdit cbServicios;
        private SimpleButton sbGuardar;
        private SimpleButton sbCancelar;

        /// <summary>
        /// There are eight label and editor pairs, 34 px apart, starting at y = 20. After the loop
        /// y = 20 + 8 × 34 = 292, so the buttons sit at 300 and the control is 362 high. The
        /// editors take TabIndex 0 to 7 and the buttons take 8 and 9.
        /// </summary>
        private void InitializeComponent()
        {
            this.teNombre = new TextEdit();
            this.teRNC = new TextEdit();
            this.teTelefono = new TextEdit();
            this.teCelular = new TextEdit();
            this.teEmail = new TextEdit();
            this.teDireccion = new TextEdit();
            this.cbRutas = new LookUpEdit();
            this.cbServicios = new LookUpEdit();
            this.sbGuardar = new SimpleButton();
            this.sbCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // the editors one under the other, each with its label on the left
            // 
            this.teNombre.Name = "teNombre";
            this.teRNC.Name = "teRNC";
            this.teTelefono.Name = "teTelefono";
            this.teCelular.Name = "teCelular";
            this.teEmail.Name = "teEmail";
            this.teDireccion.Name = "teDireccion";
            this.cbRutas.Name = "cbRutas";
            this.cbServicios.Name = "cbServicios";
            string[] nombres = { "Nombre", "Identificacion / RNC", "Telefono", "Celular", "Email", "Direccion", "Ruta", "Servicio" };
            BaseEdit[] editores = { teNombre, teRNC, teTelefono, teCelular, teEmail, teDireccion, cbRutas, cbServicios };
            int y = 20, tab = 0;
            for (int i = 0; i < editores.Length; i++)
            {
                this.Controls.Add(new LabelControl { Text = nombres[i], Location = new System.Drawing.Point(20, y + 3), Size = new System.Drawing.Size(130, 16) });
                editores[i].Location = new System.Drawing.Point(160, y);
                editores[i].Size = new System.Drawing.Size(300, 22);
                editores[i].TabIndex = tab++;
                this.Controls.Add(editores[i]);
                y += 34;
            }
            // 
            // sbGuardar
            // 
            this.sbGuardar.Location = new System.Drawing.Point(160, y + 8);
            this.sbGuardar.Name = "sbGuardar";
            this.sbGuardar.Size = new System.Drawing.Size(150, 44);
            this.sbGuardar.TabIndex = tab++;
            this.sbGuardar.Text = "Guardar";
            this.sbGuardar.Click += new System.EventHandler(this.sbGuardar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.Location = new System.Drawing.Point(330, y + 8);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(130, 44);
            this.sbCancelar.TabIndex = tab++;
            this.sbCancelar.Text = "Cancelar";
            this.sbCancelar.Click += new System.EventHandler(this.sbCancelar_Click);
            // 
            // ucAddCliente
            // 
            this.Controls.Add(this.sbGuardar);
            this.Controls.Add(this.sbCancelar);
            this.Name = "ucAddCliente";
            this.Size = new System.Drawing.Size(490, y + 70);
            this.ResumeLayout(false);
        }
    }
}
