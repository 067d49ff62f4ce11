/*
 * Lists the packages of one waybill in a multi-select grid and prints labels for the rows the user
 * picks. The constructor joins coguias (alias G) to coguiaspaquetes on company, office and waybill
 * id, filtered by the caller's sqlGuia condition. Imprimir fetches label data for each selected
 * package through GetJsonEtiquetas, using guia.idguia. It binds the combined list to the report
 * file and prints it to Log.cbPrintName.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace sylaTro
{
    /// <summary>
    /// The packages of a waybill, shown in a flyout so the user can pick which labels to reprint.
    /// The caller passes the WHERE of the waybill (alias G); the chosen packages are printed with
    /// the label report xtEtiquetasWR.repx on the label printer, as the PrintDevExpress route does.
    /// </summary>
    public class ucPaquetes : XtraUserControl
    {
        Acceso Log = new Acceso();
        Form1 fs;
        guias guia = new guias();

        public ucPaquetes(Acceso s, string sqlGuia, Form1 f, guias g)
        {
            Log = s;
            fs = f;
            guia = g;
            InitializeComponent();
            lGuia.Text = "Guia : " + g.guia;
            // sqlGuia is placed verbatim after WHERE, so it must be a complete condition on alias
            // G or P. Rows come back ordered by package number.
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select P.Paquete, P.Tracking, P.Descripcion, P.Peso from coguias G with(nolock)"
                + " inner join coguiaspaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID=G.TransaccionID where " + sqlGuia + " order by P.Paquete", "01");
            gridControl1.DataSource = ds.Tables[0];
        }

        private void sbAceptar_Click(object sender, EventArgs e)
        {
            List<Paquete> lPaquete = new List<Paquete>();
            // GetSelectedRows returns row handles, and each handle reads the Paquete cell of its
            // own row. With nothing selected the list stays empty.
            foreach (int h in gridView1.GetSelectedRows())
            {
                JsonPaquetes jPaquetes = Log.Utilidades.GetJsonEtiquetas(Log, guia.idguia, gridView1.GetRowCellValue(h, "Paquete").ToString());
                // Every label entry returned for a package is appended, in the order the rows were
                // selected, so the report prints them in that order.
                lPaquete.AddRange(jPaquetes.Paquetes);
            }
            // On an empty selection the method returns before loading the report, and the control
            // stays open.
            if (lPaquete.Count == 0) return;
            string rfFile = ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\xtEtiquetasWR.repx";
            XtraReport report = XtraReport.FromXmlFile(rfFile, true);
            report.DataSource = lPaquete;
            ReportPrintTool printTool = new ReportPrintTool(report, false);
            printTool.Print(Log.cbPrintName);
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void sbCancelar_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private LabelControl lGuia;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton sbAceptar;
        private SimpleButton sbCancelar;

        private void InitializeComponent()
        {
            this.lGuia = new LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sbAceptar = new SimpleButton();
            this.sbCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // lGuia
            // 
            this.lGuia.Location = new System.Drawing.Point(12, 14);
            this.lGuia.Name = "lGuia";
            this.lGuia.Size = new System.Drawing.Size(400, 20);
            this.lGuia.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(12, 44);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 388);
            this.gridControl1.TabIndex = 1;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // sbAceptar
            // 
            this.sbAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbAceptar.Location = new System.Drawing.Point(12, 444);
            this.sbAceptar.Name = "sbAceptar";
            this.sbAceptar.Size = new System.Drawing.Size(160, 44);
            this.sbAceptar.TabIndex = 2;
            this.sbAceptar.Text = "Imprimir";
            this.sbAceptar.Click += new System.EventHandler(this.sbAceptar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sbCancelar.Location = new System.Drawing.Point(184, 444);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(160, 44);
            this.sbCancelar.TabIndex = 3;
            this.sbCancelar.Text = "Cancelar";
            this.sbCancelar.Click += new System.EventHandler(this.sbCancelar_Click);
            // 
            // ucPaquetes
            // 
            this.Controls.Add(this.lGuia);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.sbAceptar);
            this.Controls.Add(this.sbCancelar);
            this.Name = "ucPaquetes";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }
    }
}
