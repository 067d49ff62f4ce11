/*
 * Shows the given text read-only in a memo with a single close button; nothing is returned to the
 * caller.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    /// <summary>
    /// Shows the open-claims text of a waybill (from Sp_HDGetReclamaciones) in a flyout.
    /// </summary>
    public class ucReclamacionText : XtraUserControl
    {
        public ucReclamacionText(string text)
        {
            InitializeComponent();
            memoEdit1.Text = text;
        }

        /// <summary>
        /// Closing only hides the control and sends ESC, the same exit the other flyouts here use.
        /// </summary>
        private void sbCerrar_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private MemoEdit memoEdit1;
        private SimpleButton sbCerrar;

        private void InitializeComponent()
        {
            this.memoEdit1 = new MemoEdit();
            this.sbCerrar = new SimpleButton();
            this.SuspendLayout();
            // 
            // memoEdit1
            // 
            this.memoEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.memoEdit1.Location = new System.Drawing.Point(12, 12);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(476, 220);
            this.memoEdit1.TabIndex = 0;
            // 
            // sbCerrar
            // 
            this.sbCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCerrar.Location = new System.Drawing.Point(12, 244);
            this.sbCerrar.Name = "sbCerrar";
            this.sbCerrar.Size = new System.Drawing.Size(160, 44);
            this.sbCerrar.TabIndex = 1;
            this.sbCerrar.Text = "Cerrar";
            this.sbCerrar.Click += new System.EventHandler(this.sbCerrar_Click);
            // 
            // ucReclamacionText
            // 
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.sbCerrar);
            this.Name = "ucReclamacionText";
            this.Size = new System.Drawing.Size(500, 300);
            this.ResumeLayout(false);
        }
    }
}
