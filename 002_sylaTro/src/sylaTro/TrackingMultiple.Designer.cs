namespace sylaTro
{
    partial class TrackingMultiple
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.meTracking = new DevExpress.XtraEditors.MemoEdit();
            this.seCanM = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.meTracking.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(345, 5);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(167, 93);
            this.button1.TabIndex = 11;
            this.button1.Text = "Procesar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // meTracking
            // 
            this.meTracking.EditValue = "Tracking";
            this.meTracking.Location = new System.Drawing.Point(3, 4);
            this.meTracking.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.meTracking.Name = "meTracking";
            this.meTracking.Properties.NullText = "Comentario";
            this.meTracking.Size = new System.Drawing.Size(337, 357);
            this.meTracking.TabIndex = 10;
            this.meTracking.Enter += new System.EventHandler(this.meTracking_Enter);
            this.meTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.meTracking_KeyDown);
            // 
            // seCanM
            // 
            this.seCanM.AutoSize = true;
            this.seCanM.Location = new System.Drawing.Point(346, 100);
            this.seCanM.Name = "seCanM";
            this.seCanM.Size = new System.Drawing.Size(42, 17);
            this.seCanM.TabIndex = 12;
            this.seCanM.Text = "label1";
            // 
            // TrackingMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.seCanM);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.meTracking);
            this.Name = "TrackingMultiple";
            this.Size = new System.Drawing.Size(532, 365);
            ((System.ComponentModel.ISupportInitialize)(this.meTracking.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.MemoEdit meTracking;
        private System.Windows.Forms.Label seCanM;
    }
}
