namespace sylaTro
{
    partial class Instrucciones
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Instrucciones));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.mNota = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lGuia = new DevExpress.XtraEditors.LabelControl();
            this.lTracking = new DevExpress.XtraEditors.LabelControl();
            this.lCliente = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lTItulo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.labelControl1);
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.OptionsButtonPanel.ButtonPanelHeight = 60;
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            buttonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions2.Image")));
            this.flyoutPanel1.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("Realizar", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false),
            new DevExpress.Utils.PeekFormButton("Cancelar", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false)});
            this.flyoutPanel1.OptionsButtonPanel.ShowButtonPanel = true;
            this.flyoutPanel1.OwnerControl = this.panelControl1;
            this.flyoutPanel1.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.flyoutPanel1.Size = new System.Drawing.Size(1373, 63);
            this.flyoutPanel1.TabIndex = 0;
            this.flyoutPanel1.ButtonClick += new DevExpress.Utils.FlyoutPanelButtonClickEventHandler(this.flyoutPanel1_ButtonClick);
            this.flyoutPanel1.Load += new System.EventHandler(this.flyoutPanel1_Load);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(30, 12);
            this.labelControl1.LookAndFeel.SkinName = "Metropolis Dark";
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(320, 42);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "INSTRUCCIONES";
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 60);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(1376, 1125);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Controls.Add(this.mNota);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.lGuia);
            this.panelControl1.Controls.Add(this.lTracking);
            this.panelControl1.Controls.Add(this.lCliente);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.lTItulo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1376, 1188);
            this.panelControl1.TabIndex = 1;
            // 
            // mNota
            // 
            this.mNota.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mNota.Location = new System.Drawing.Point(52, 230);
            this.mNota.Name = "mNota";
            this.mNota.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mNota.Properties.Appearance.Options.UseFont = true;
            this.mNota.Size = new System.Drawing.Size(1264, 660);
            this.mNota.TabIndex = 14;
            // 
            // panelControl2
            // 
            this.panelControl2.Location = new System.Drawing.Point(68, 232);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1234, 172);
            this.panelControl2.TabIndex = 20;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.ImageOptions.Image")));
            this.simpleButton2.Location = new System.Drawing.Point(832, 896);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(224, 100);
            this.simpleButton2.TabIndex = 19;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(214, 896);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(224, 100);
            this.simpleButton1.TabIndex = 18;
            this.simpleButton1.Text = "Realizar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lGuia
            // 
            this.lGuia.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lGuia.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lGuia.Appearance.Options.UseFont = true;
            this.lGuia.Location = new System.Drawing.Point(697, 168);
            this.lGuia.LookAndFeel.SkinName = "Metropolis Dark";
            this.lGuia.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lGuia.LookAndFeel.UseWindowsXPTheme = true;
            this.lGuia.Name = "lGuia";
            this.lGuia.Size = new System.Drawing.Size(0, 42);
            this.lGuia.TabIndex = 17;
            this.lGuia.Visible = false;
            // 
            // lTracking
            // 
            this.lTracking.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lTracking.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTracking.Appearance.Options.UseFont = true;
            this.lTracking.Location = new System.Drawing.Point(697, 134);
            this.lTracking.LookAndFeel.SkinName = "Metropolis Dark";
            this.lTracking.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lTracking.LookAndFeel.UseWindowsXPTheme = true;
            this.lTracking.Name = "lTracking";
            this.lTracking.Size = new System.Drawing.Size(0, 42);
            this.lTracking.TabIndex = 16;
            this.lTracking.Visible = false;
            // 
            // lCliente
            // 
            this.lCliente.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lCliente.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCliente.Appearance.Options.UseFont = true;
            this.lCliente.Location = new System.Drawing.Point(697, 96);
            this.lCliente.LookAndFeel.SkinName = "Metropolis Dark";
            this.lCliente.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lCliente.LookAndFeel.UseWindowsXPTheme = true;
            this.lCliente.Name = "lCliente";
            this.lCliente.Size = new System.Drawing.Size(0, 42);
            this.lCliente.TabIndex = 15;
            this.lCliente.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(273, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 31);
            this.label1.TabIndex = 14;
            this.label1.Text = "Nota:";
            // 
            // lTItulo
            // 
            this.lTItulo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lTItulo.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTItulo.Appearance.Options.UseFont = true;
            this.lTItulo.Location = new System.Drawing.Point(581, 48);
            this.lTItulo.LookAndFeel.SkinName = "Metropolis Dark";
            this.lTItulo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lTItulo.LookAndFeel.UseWindowsXPTheme = true;
            this.lTItulo.Name = "lTItulo";
            this.lTItulo.Size = new System.Drawing.Size(233, 42);
            this.lTItulo.TabIndex = 12;
            this.lTItulo.Text = "labelControl1";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButton3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton3.ImageOptions.SvgImage")));
            this.simpleButton3.Location = new System.Drawing.Point(52, 1070);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(1264, 100);
            this.simpleButton3.TabIndex = 21;
            this.simpleButton3.Text = "Ver Adjuntos";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // Instrucciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.flyoutPanel1);
            this.Name = "Instrucciones";
            this.Size = new System.Drawing.Size(1376, 1188);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            this.flyoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lGuia;
        private DevExpress.XtraEditors.LabelControl lTracking;
        private DevExpress.XtraEditors.LabelControl lCliente;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl lTItulo;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.MemoEdit mNota;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
    }
}
