namespace sylaTro
{
    partial class Suplidores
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Suplidores));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teDireccion = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.cbTipo = new DevExpress.XtraEditors.LookUpEdit();
            this.teRnc = new DevExpress.XtraEditors.TextEdit();
            this.teTElefono = new DevExpress.XtraEditors.TextEdit();
            this.teSuplidor = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDireccion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRnc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTElefono.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSuplidor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.teDireccion);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.cbTipo);
            this.panelControl1.Controls.Add(this.teRnc);
            this.panelControl1.Controls.Add(this.teTElefono);
            this.panelControl1.Controls.Add(this.teSuplidor);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(587, 451);
            this.panelControl1.TabIndex = 0;
            // 
            // teDireccion
            // 
            this.teDireccion.EditValue = "Direccion";
            this.teDireccion.Location = new System.Drawing.Point(171, 240);
            this.teDireccion.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.teDireccion.Name = "teDireccion";
            this.teDireccion.Properties.NullText = "Identificacion";
            this.teDireccion.Size = new System.Drawing.Size(268, 22);
            this.teDireccion.TabIndex = 6;
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton2.ImageOptions.SvgImage")));
            this.simpleButton2.Location = new System.Drawing.Point(171, 356);
            this.simpleButton2.LookAndFeel.SkinName = "Foggy";
            this.simpleButton2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton2.LookAndFeel.UseWindowsXPTheme = true;
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(268, 64);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "Cancelar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.Location = new System.Drawing.Point(171, 282);
            this.simpleButton1.LookAndFeel.SkinName = "Foggy";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.LookAndFeel.UseWindowsXPTheme = true;
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(268, 64);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Guardar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(171, 47);
            this.cbTipo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipo.Properties.NullText = "Seleciona el TIpo";
            this.cbTipo.Size = new System.Drawing.Size(268, 22);
            this.cbTipo.TabIndex = 3;
            // 
            // teRnc
            // 
            this.teRnc.Location = new System.Drawing.Point(171, 189);
            this.teRnc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.teRnc.Name = "teRnc";
            this.teRnc.Properties.NullText = "Identificacion";
            this.teRnc.Size = new System.Drawing.Size(268, 22);
            this.teRnc.TabIndex = 2;
            // 
            // teTElefono
            // 
            this.teTElefono.Location = new System.Drawing.Point(171, 142);
            this.teTElefono.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.teTElefono.Name = "teTElefono";
            this.teTElefono.Properties.NullText = "Telefono";
            this.teTElefono.Size = new System.Drawing.Size(268, 22);
            this.teTElefono.TabIndex = 1;
            // 
            // teSuplidor
            // 
            this.teSuplidor.Location = new System.Drawing.Point(171, 95);
            this.teSuplidor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.teSuplidor.Name = "teSuplidor";
            this.teSuplidor.Properties.NullText = "Nombre Suplidor";
            this.teSuplidor.Size = new System.Drawing.Size(268, 22);
            this.teSuplidor.TabIndex = 0;
            // 
            // Suplidores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Suplidores";
            this.Size = new System.Drawing.Size(587, 451);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teDireccion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRnc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTElefono.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSuplidor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit teSuplidor;
        private DevExpress.XtraEditors.LookUpEdit cbTipo;
        private DevExpress.XtraEditors.TextEdit teRnc;
        private DevExpress.XtraEditors.TextEdit teTElefono;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit teDireccion;
    }
}
