/*
 * Lets a user set a new password. The handler first checks the two text boxes, then runs one
 * parameterized update through Log.Utilidades.ExecSqlDirect. That update stores the value via
 * dbo.f_EncriptarContrasenia and clears CambiarPassword. Only after the update is confirmed does
 * it set PasswordCambiado and close with OK, so a caller can read either value once the dialog
 * returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from usLogin.MostrarCambioPassword (ctor, ShowDialog,
    // PasswordCambiado) and SeUsuarios.Contrasena / CambiarPassword with dbo.f_DesencriptarContrasenia's counterpart.
    public class FrmCambiarPassword : XtraForm
    {
        Acceso Log = new Acceso();
        private readonly string usuarioID;

        /// <summary>
        /// True once the new password is stored and the forced-change flag cleared.
        /// </summary>
        public bool PasswordCambiado { get; private set; }

        /// <summary>
        /// The Acceso passed in supplies the token and Utilidades for the update. The usuario
        /// string is both shown in the label and used as the row key.
        /// </summary>
        public FrmCambiarPassword(Acceso s, string usuario)
        {
            InitializeComponent();
            Log = s;
            usuarioID = usuario;
            lUsuario.Text = "Usuario: " + usuario;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNueva.Text))
            {
                XtraMessageBox.Show(this, "Escriba la nueva contraseña.", "Cambiar contraseña");
                txtNueva.Focus();
                return;
            }
            // This is an exact string comparison, so "abc" and "abc " count as different.
            if (txtNueva.Text != txtConfirmar.Text)
            {
                XtraMessageBox.Show(this, "La confirmación no coincide con la nueva contraseña.", "Cambiar contraseña");
                txtConfirmar.Focus();
                return;
            }
            // A null user ID is sent as DBNull, because a SqlParameter whose Value is null is
            // treated as not supplied.
            DataSet r = Log.Utilidades.ExecSqlDirect(Log.token, "M",
                "update SeUsuarios set Contrasena=dbo.f_EncriptarContrasenia(@Nueva), CambiarPassword=0 where UsuarioID=@UsuarioID", "01",
                new SqlParameter[] {
                    new SqlParameter("@Nueva", txtNueva.Text),
                    new SqlParameter("@UsuarioID", (object)usuarioID ?? DBNull.Value) });
            // Success is only the exact text "Modificando" in the first row's Resultado. Any other
            // text is shown as the message, and the dialog stays open for another try.
            if (r.Tables[0].Rows[0]["Resultado"].ToString() != "Modificando")
            {
                XtraMessageBox.Show(this, r.Tables[0].Rows[0]["Resultado"].ToString(), "Cambiar contraseña");
                return;
            }
            PasswordCambiado = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// AcceptButton lets Enter run btnAceptar_Click, and CancelButton lets Escape run
        /// btnCancelar_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lUsuario = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.txtNueva = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.txtConfirmar = new TextEdit();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            this.lUsuario.Location = new System.Drawing.Point(12, 12);
            this.lUsuario.Name = "lUsuario";
            this.labelControl1.Location = new System.Drawing.Point(12, 42);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Nueva contraseña";
            this.txtNueva.Location = new System.Drawing.Point(140, 39);
            this.txtNueva.Name = "txtNueva";
            this.txtNueva.Properties.UseSystemPasswordChar = true;
            this.txtNueva.Size = new System.Drawing.Size(180, 20);
            this.txtNueva.TabIndex = 0;
            this.labelControl2.Location = new System.Drawing.Point(12, 72);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Confirmar";
            this.txtConfirmar.Location = new System.Drawing.Point(140, 69);
            this.txtConfirmar.Name = "txtConfirmar";
            this.txtConfirmar.Properties.UseSystemPasswordChar = true;
            this.txtConfirmar.Size = new System.Drawing.Size(180, 20);
            this.txtConfirmar.TabIndex = 1;
            this.btnAceptar.Location = new System.Drawing.Point(140, 105);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 26);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Location = new System.Drawing.Point(235, 105);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 26);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(340, 145);
            this.Controls.Add(this.lUsuario);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNueva);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtConfirmar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCambiarPassword";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cambiar contraseña";
            this.ResumeLayout(false);
        }

        private LabelControl lUsuario;
        private LabelControl labelControl1;
        private TextEdit txtNueva;
        private LabelControl labelControl2;
        private TextEdit txtConfirmar;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;
    }
}
