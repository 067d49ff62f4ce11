/*
 * Shows a fixed-size dialog that can only be dismissed through its OK button. When focus enters
 * any other control, a warning appears and focus returns to OK. A close by any route other than OK
 * is cancelled with a message, and Escape is swallowed. Two flags gate the focus warning: one is
 * set once the form is first shown, the other while a warning box is open.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sylaTro
{
    public class PopupObligatorio : XtraForm
    {
        private SimpleButton btnOk;
        private LabelControl lblMensaje;
        private LabelControl txtEjemplo;
        /// <summary>
        /// Set while the focus warning is displayed, so Enter events fired by showing the box or
        /// refocusing cannot start a second warning.
        /// </summary>
        private bool _mostrandoAlerta = false;
        /// <summary>
        /// Stays false until OnShown, so the initial ActiveControl assignment does not trigger the
        /// warning.
        /// </summary>
        private bool _formListo = false;

        public PopupObligatorio()
        {
            InitializeComponents();
            // Must run after InitializeComponents, because it walks this.Controls and compares
            // against btnOk, both filled in there.
            HookFocusEvents();
        }

        private void InitializeComponents()
        {
            this.Text = "Atención";
            this.Size = new Size(400, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Cleared so the Enter and Escape keys are handled only by ProcessCmdKey.
            this.AcceptButton = null;
            this.CancelButton = null;

            lblMensaje = new LabelControl
            {
                Text = "Debe hacer clic en OK para continuar.",
                Location = new Point(30, 30),
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None 
            };

            txtEjemplo = new LabelControl
            {

                Size = new Size(320, 28),
                Location = new Point(30, 65)
            };

            btnOk = new SimpleButton
            {
                Text = "OK",
                Size = new Size(100, 32),
                Location = new Point(145, 140)
            };
            btnOk.Click += BtnOk_Click;

            this.Controls.Add(lblMensaje);
            this.Controls.Add(txtEjemplo);
            this.Controls.Add(btnOk);
            this.ActiveControl = txtEjemplo;
        }

        private void HookFocusEvents()
        {
            foreach (Control c in this.Controls)
            {
                // Only top-level controls get the handler, and btnOk is left out so that focusing
                // it never warns.
                if (c != btnOk)
                    c.Enter += Control_Enter_NoPermitido;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _formListo = true;
        }

        private void Control_Enter_NoPermitido(object sender, EventArgs e)
        {
            if (!_formListo || _mostrandoAlerta) return;

            _mostrandoAlerta = true;
            try
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    this,
                    "Solo puede hacer clic en el botón OK.",
                    "Acción no permitida",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                btnOk.Focus();
            }
            finally
            {
                // Resets in finally so that if Show throws, later warnings are not blocked for
                // good.
                _mostrandoAlerta = false;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form, and because it is OK, OnFormClosing lets the
            // close proceed.
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any other close, such as the title-bar button or a Close call, is cancelled here.
            if (this.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    this,
                    "Debe hacer clic en OK para cerrar esta ventana.",
                    "Cierre no permitido",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            base.OnFormClosing(e);
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so it never reaches the form's default
            // processing.
            if (keyData == Keys.Escape)
                return true;

            if (keyData == Keys.Return || keyData == Keys.Return)
            {
                // Enter acts as OK only when OK has focus; otherwise the key is consumed with no
                // effect.
                if (this.ActiveControl == btnOk)
                    BtnOk_Click(btnOk, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
