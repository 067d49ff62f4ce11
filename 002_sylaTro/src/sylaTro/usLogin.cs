/*
 * A login screen. It takes a user ID and password, checks them against SeUsuarios with a
 * parameterized query, and then does one of three things: forces a password change, stores the
 * session in LogL, or offers a company list. Input comes from the Entrar button, the Enter key, or
 * auto-login in the Load handler, and every path goes through EjecutarLogin. EjecutarLogin runs
 * ValidarCamposLogin and the query, then hands off to MostrarCambioPassword or to CompletarLogin
 * and REtrunLogin. _procesandoLogin and HabilitarLogin block overlapping attempts, and the control
 * closes itself by setting Visible to false and sending ESC keystrokes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace sylaTro
{
    public class usLogin : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txLogin;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn ID;
        /// <summary>
        /// Holds the session state: usuarioID, Password, CompaniaID, OficinaID and Logueado. It is
        /// filled by CompletarLogin and gridView1_RowClick, cleared by LimpiarDatosSesion, and read
        /// by the Load handler after an auto-login.
        /// </summary>
        public Acceso LogL = new Acceso();
        private Courier f = null;
        /// <summary>
        /// True only while EjecutarLogin is running, so a second call made in that time returns at
        /// once instead of starting another query.
        /// </summary>
        private bool _procesandoLogin = false;
        private System.ComponentModel.IContainer components = null;


        public usLogin(Courier fs)
        {
            f = fs;

            InitializeComponent();

            // Two TAB keystrokes are sent synchronously to the active window, and then focus is
            // set on the user box directly.
            SendKeys.SendWait("{TAB}");
            SendKeys.SendWait("{TAB}");
            txLogin.Focus();
        }

        // ================= VALIDACIONES =================
        public bool IsEmpty(string valor)
        {
            // Null, empty and whitespace-only values all count as empty, so a password made only
            // of spaces is rejected.
            return string.IsNullOrWhiteSpace(valor);
        }

        /// <summary>
        /// Removes the MistyRose highlight that ValidarCamposLogin sets, as soon as the user edits
        /// the field.
        /// </summary>
        private void Txt_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (sender is TextEdit txt)
                txt.BackColor = System.Drawing.Color.White;
        }

        // ================= BOTONES =================
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Hides and disposes this control, then ends the thread's message loop and asks the
            // application to exit.
            Hide();
            Dispose();
            Application.ExitThread();
            Application.Exit();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Login();
        }

        // ================= TECLAS =================
        private void txLogin_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtPassword.Focus();
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Login();
        }

        private void txLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Suppressing the key press keeps Enter from reaching the editor as a character once
            // focus has moved.
            e.SuppressKeyPress = true;
            txtPassword.Focus();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            e.SuppressKeyPress = true;
            Login();
        }

        // ================= LOGIN PRINCIPAL =================

        // Se conserva porque usLogin_Load llama Login(usuarioID, password)
        public void Login(string uid, string pass)
        {
            txLogin.Text = uid;

            try
            {
                // Any exception from decryption is taken to mean the value is plain text, which is
                // then used unchanged.
                txtPassword.Text = Util.DescriptarDirecto(pass);
            }
            catch
            {
                // Si no viene encriptada, se usa tal cual.
                txtPassword.Text = pass;
            }

            EjecutarLogin();
        }

        public void Login()
        {
            EjecutarLogin();
        }

        private void EjecutarLogin()
        {
            if (_procesandoLogin)
                return;

            // Validation runs before the flag is set, so a failed check leaves the controls
            // enabled and the flag untouched.
            if (!ValidarCamposLogin())
                return;

            try
            {
                _procesandoLogin = true;
                HabilitarLogin(false);

                string usuario = txLogin.Text.Trim();
                // Unlike the user ID the password is not trimmed, so leading or trailing spaces
                // are part of it: " admin " is compared as typed.
                string password = txtPassword.Text;

                // The stored password is decrypted by a SQL function and compared with the typed
                // one. TOP 1 keeps a single row, and a null CambiarPassword is read as 0.
                string query = @"
SELECT TOP 1
       UsuarioID AS Usuario,
       UsuarioNombre,
       CompaniaID,
       OficinaID,
       ISNULL(CambiarPassword, 0) AS CambiarPassword
FROM SeUsuarios WITH(NOLOCK)
WHERE UsuarioID = @UsuarioID
  AND dbo.f_DesencriptarContrasenia(Contrasena) = @Password";

                DataSet ds = LogL.Utilidades.ExecSqlDirect(LogL.token, "V", query, "01",
                    new SqlParameter[] { new SqlParameter("@UsuarioID", usuario), new SqlParameter("@Password", password) });

                // No row means wrong credentials. The password is selected so the user can retype
                // it, and the finally block still re-enables the inputs.
                if (!LogL.Utilidades.GetRowData(ds))
                {
                    XtraMessageBox.Show(FindForm(), "Usuario o contraseña incorrectos.", "Inicio de sesión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.SelectAll();
                    txtPassword.Focus();
                    return;
                }

                DataRow fila = ds.Tables[0].Rows[0];
                bool cambiarPassword = ConvertirBooleano(fila["CambiarPassword"]);

                if (cambiarPassword)
                {
                    // The session is not stored on this path; the user has to log in again after
                    // changing the password.
                    MostrarCambioPassword(usuario);
                    return;
                }

                CompletarLogin(fila, usuario, password);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(FindForm(), "Ocurrió un error al iniciar sesión:\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs after success, failure and exceptions alike, so the inputs never stay
                // disabled.
                _procesandoLogin = false;
                HabilitarLogin(true);
            }
        }

        private bool ValidarCamposLogin()
        {
            // The user field is checked first, so only one field is highlighted per attempt.
            if (IsEmpty(txLogin.Text))
            {
                txLogin.BackColor = System.Drawing.Color.MistyRose;

                // Removing the handler before adding it keeps exactly one subscription, even
                // though InitializeComponent already attached it and this can run many times.
                txLogin.EditValueChanging -= Txt_EditValueChanging;
                txLogin.EditValueChanging += Txt_EditValueChanging;

                txLogin.Focus();
                return false;
            }

            if (IsEmpty(txtPassword.Text))
            {
                txtPassword.BackColor = System.Drawing.Color.MistyRose;

                txtPassword.EditValueChanging -= Txt_EditValueChanging;
                txtPassword.EditValueChanging += Txt_EditValueChanging;

                txtPassword.Focus();
                return false;
            }

            return true;
        }

        private void MostrarCambioPassword(string usuarioID)
        {
            // Clears any earlier session values before the dialog opens.
            LimpiarDatosSesion();

            using (FrmCambiarPassword frm = new FrmCambiarPassword(LogL, usuarioID))
            {
                DialogResult resultado = frm.ShowDialog(FindForm());

                // Both the OK result and PasswordCambiado are required. In every case the form is
                // reset afterwards, and the new password must then be typed in.
                if (resultado == DialogResult.OK && frm.PasswordCambiado)
                {
                    PrepararNuevoLogin(usuarioID);
                    return;
                }

                XtraMessageBox.Show(FindForm(), "Debe cambiar la contraseña para poder ingresar al sistema.", "Cambio obligatorio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PrepararNuevoLogin(usuarioID);
            }
        }

        private void PrepararNuevoLogin(string usuarioID)
        {
            LimpiarDatosSesion();

            // The user ID is kept and the password cleared, so focus goes straight to the password
            // box.
            txLogin.Text = usuarioID;
            txtPassword.Text = "";

            Visible = true;
            BringToFront();

            HabilitarLogin(true);
            txtPassword.Focus();
        }

        private void LimpiarDatosSesion()
        {
            LogL.Logueado = false;
            LogL.usuarioID = string.Empty;
            LogL.Password = string.Empty;
            LogL.CompaniaID = string.Empty;
            LogL.OficinaID = string.Empty;
        }

        private void CompletarLogin(DataRow fila, string usuario, string password)
        {
            LogL.usuarioID = usuario;
            LogL.Password = password;
            LogL.Logueado = true;
            // DBNull columns become empty strings rather than the text of DBNull.
            LogL.CompaniaID = fila["CompaniaID"] == DBNull.Value ? string.Empty : fila["CompaniaID"].ToString();
            LogL.OficinaID = fila["OficinaID"] == DBNull.Value ? string.Empty : fila["OficinaID"].ToString();

            REtrunLogin();
        }

        private void HabilitarLogin(bool habilitar)
        {
            txLogin.Enabled = habilitar;
            txtPassword.Enabled = habilitar;
            simpleButton1.Enabled = habilitar;
        }

        /// <summary>
        /// Accepts bool text or any integer text: "True" gives true, "0" gives false, "2" gives
        /// true, and "abc" or null gives false.
        /// </summary>
        private static bool ConvertirBooleano(object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return false;

            if (bool.TryParse(valor.ToString(), out bool resultado))
                return resultado;

            if (int.TryParse(valor.ToString(), out int numero))
                return numero != 0;

            return false;
        }

        private static string EscaparSql(string valor)
        {
            // Doubles single quotes so the value can sit inside a SQL string literal: a'b becomes
            // a''b. Null becomes empty.
            return (valor ?? string.Empty).Replace("'", "''");
        }

        // ================= SELECCION COMPANÍA =================
        public void REtrunLogin()
        {
            // When the company's UsuarioCompania parameter is "1", the user picks a company from
            // the flyout. Otherwise the control hides and three ESC keystrokes are sent.
            if (LogL.Utilidades.ParametroValor(LogL.CompaniaID, "UsuarioCompania") == "1")
            {
                flyoutPanel1.ShowPopup();

                string usuarioSql = EscaparSql(LogL.usuarioID);

                string query = $@"
SELECT dbo.f_CompaniaNombre(CompaniaID) AS Compania,
       CompaniaID
FROM SeUsuariosCompanias WITH(NOLOCK)
WHERE UsuarioId = '{usuarioSql}'";

                DataSet ds1 = LogL.ws.ExecSql(LogL.token, "V", query, LogL.CompaniaID);

                // The grid is bound only when rows come back; otherwise it keeps whatever data
                // source it had before.
                if (LogL.Utilidades.GetRowData(ds1))
                {
                    gridControl1.DataSource = ds1.Tables[0];
                    gridControl1.RefreshDataSource();
                }
            }
            else
            {
                Visible = false;
                SendKeys.SendWait("{ESC}");
                SendKeys.SendWait("{ESC}");
                SendKeys.SendWait("{ESC}");
            }
        }

        private void gridView1_RowClick(object sender, RowClickEventArgs e)
        {
            int rowHandle = e.RowHandle;

            // Negative handles are not data rows, so clicks on them are ignored.
            if (rowHandle < 0)
                return;

            object valorCompania = gridView1.GetRowCellValue(rowHandle, "CompaniaID");

            if (valorCompania == null || valorCompania == DBNull.Value)
                return;

            // Replaces the CompaniaID stored at login with the chosen one, and derives OficinaID
            // again for it through GetMiami.
            LogL.CompaniaID = valorCompania.ToString();
            LogL.OficinaID = LogL.Utilidades.GetMiami("MI", LogL.CompaniaID);

            Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void usLogin_Load(object sender, EventArgs e)
        {
            string autoLogin = ConfigurationManager.AppSettings["AutoLogin"];

            // Only the exact value "1" turns auto-login on; a missing key reads as null and skips
            // it.
            if (autoLogin != "1")
                return;

            string usuarioID = ConfigurationManager.AppSettings["UsuarioID"];
            string usuarioPass = ConfigurationManager.AppSettings["UsuarioPass"];

            if (string.IsNullOrWhiteSpace(usuarioID) || string.IsNullOrWhiteSpace(usuarioPass))
                return;

            Login(usuarioID, usuarioPass);

            // Logueado stays false after wrong credentials, on the forced-change path, and when an
            // exception is thrown before CompletarLogin sets it.
            if (LogL.Logueado)
            {
                Visible = false;
                SendKeys.SendWait("{ESC}");
            }
        }
         

        /// <summary>
        /// Builds the layout and wires Click, KeyDown, EditValueChanging, RowClick and Load. The
        /// grid column FieldNames must match the Compania and CompaniaID aliases in the company
        /// query.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            styleController1 = new DevExpress.XtraEditors.StyleController(components);
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtPassword = new DevExpress.XtraEditors.TextEdit();
            txLogin = new DevExpress.XtraEditors.TextEdit();
            flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)styleController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txLogin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)flyoutPanel1).BeginInit();
            flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).BeginInit();
            flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();

            // simpleButton2
            simpleButton2.Location = new System.Drawing.Point(428, 292);
            simpleButton2.Margin = new System.Windows.Forms.Padding(4);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(186, 77);
            simpleButton2.TabIndex = 17;
            simpleButton2.Text = "Salir";
            simpleButton2.Click += simpleButton2_Click;

            styleController1.LookAndFeel.SkinName = "Darkroom";
            styleController1.LookAndFeel.UseDefaultLookAndFeel = false;
            styleController1.LookAndFeel.UseWindowsXPTheme = true;

            // simpleButton1
            simpleButton1.Location = new System.Drawing.Point(234, 292);
            simpleButton1.Margin = new System.Windows.Forms.Padding(4);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(186, 77);
            simpleButton1.TabIndex = 16;
            simpleButton1.Text = "Entrar";
            simpleButton1.Click += simpleButton1_Click;

            // labelControl2
            labelControl2.Location = new System.Drawing.Point(128, 225);
            labelControl2.Margin = new System.Windows.Forms.Padding(4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(95, 25);
            labelControl2.StyleController = styleController1;
            labelControl2.TabIndex = 15;
            labelControl2.Text = "Password:";

            // labelControl1
            labelControl1.Location = new System.Drawing.Point(128, 154);
            labelControl1.Margin = new System.Windows.Forms.Padding(4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(77, 25);
            labelControl1.StyleController = styleController1;
            labelControl1.TabIndex = 14;
            labelControl1.Text = "Usuario:";

            // txtPassword
            txtPassword.Location = new System.Drawing.Point(234, 212);
            txtPassword.Margin = new System.Windows.Forms.Padding(4);
            txtPassword.Name = "txtPassword";
            txtPassword.Properties.PasswordChar = '*';
            txtPassword.Properties.UseSystemPasswordChar = true;
            txtPassword.Size = new System.Drawing.Size(370, 40);
            txtPassword.TabIndex = 13;
            txtPassword.EditValueChanging += Txt_EditValueChanging;
            txtPassword.KeyDown += txtPassword_KeyDown;

            // txLogin
            txLogin.Location = new System.Drawing.Point(234, 133);
            txLogin.Margin = new System.Windows.Forms.Padding(4);
            txLogin.Name = "txLogin";
            txLogin.Size = new System.Drawing.Size(370, 40);
            txLogin.TabIndex = 12;
            txLogin.EditValueChanging += Txt_EditValueChanging;
            txLogin.KeyDown += txLogin_KeyDown;

            // flyoutPanel1
            flyoutPanel1.Controls.Add(flyoutPanelControl1);
            flyoutPanel1.Location = new System.Drawing.Point(26, 37);
            flyoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            flyoutPanel1.Name = "flyoutPanel1";
            flyoutPanel1.OptionsButtonPanel.ButtonPanelHeight = 58;
            flyoutPanel1.OwnerControl = this;
            flyoutPanel1.Size = new System.Drawing.Size(900, 350);
            flyoutPanel1.TabIndex = 18;

            // flyoutPanelControl1
            flyoutPanelControl1.Controls.Add(gridControl1);
            flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            flyoutPanelControl1.FlyoutPanel = flyoutPanel1;
            flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            flyoutPanelControl1.Margin = new System.Windows.Forms.Padding(6);
            flyoutPanelControl1.Name = "flyoutPanelControl1";
            flyoutPanelControl1.Size = new System.Drawing.Size(900, 350);
            flyoutPanelControl1.TabIndex = 0;

            // gridControl1
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            gridControl1.Location = new System.Drawing.Point(3, 3);
            gridControl1.MainView = gridView1;
            gridControl1.Margin = new System.Windows.Forms.Padding(6);
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(894, 344);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});

            // gridView1
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            ID,
            gridColumn1});
            gridView1.DetailHeight = 673;
            gridView1.FixedLineWidth = 4;
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowClick += gridView1_RowClick;

            // ID
            ID.Caption = "ID";
            ID.FieldName = "CompaniaID";
            ID.MinWidth = 40;
            ID.Name = "ID";
            ID.Visible = true;
            ID.VisibleIndex = 1;
            ID.Width = 150;

            // gridColumn1
            gridColumn1.Caption = "Compania";
            gridColumn1.FieldName = "Compania";
            gridColumn1.MinWidth = 40;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 150;

            // usLogin
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(flyoutPanel1);
            Controls.Add(simpleButton2);
            Controls.Add(simpleButton1);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(txtPassword);
            Controls.Add(txLogin);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "usLogin";
            Size = new System.Drawing.Size(1046, 462);
            Load += usLogin_Load;
            ((System.ComponentModel.ISupportInitialize)styleController1).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txLogin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)flyoutPanel1).EndInit();
            flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).EndInit();
            flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
