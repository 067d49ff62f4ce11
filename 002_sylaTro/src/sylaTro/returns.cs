/*
 * Drives a packing form for returns: Enter moves through the entry fields, works out the volume
 * from the dimensions and, on the FOB field, checks the container and FOB thresholds before
 * calling GuardarPaquetes and Guardar. Log.ldPaquetes is the package list bound to gridControl1.
 * The service change handler recomputes its volumes, the edit menu removes a row from it, and
 * loading a return replaces it. Entering the weight or pieces field reads a serial or USB scale
 * and raises the result to the configured minimum weight. A toolbar action loads a stored return
 * chosen in a flyout, and printetiqueta prints labels by one of three paths chosen from company
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using OneSignal;
using DevExpress.XtraReports.UI;
using System.IO;
using DevExpress.XtraEditors.Code;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraDialogs;
using DevExpress.XtraSplashScreen;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;
using DevExpress.XtraReports.Parameters;
using System.Configuration;
using System.Net.Http;
using DevExpress.XtraCharts.Designer;
using System.Media;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using VozNotificacion;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using System.Media;
using System.Speech.Synthesis;
using DevExpress.Data;
using Motorola.Snapi;
using System.Speech.Synthesis;
using System.Speech.Synthesis;
using BarcodeLib;

namespace sylaTro
{
    public partial class returns : XtraForm
    {
        /// <summary>
        /// Shared KeyPress handler for the entry editors; only Enter ('\r') does anything, and
        /// every other key passes through untouched.
        /// </summary>
        void SetTab(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter on seFobs saves only when the service text does not contain "Maritimo" in
                // any letter case; on maritime services seFobs falls to the else branch and just
                // tabs forward like any other field.
                if (getnamecontrol(sender) == "seFobs" && !cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                {
                    // Focus moves to seAncho before any check, so after an error or a save the
                    // cursor sits there, except in the No branch of the alert, which sends it back
                    // to seFobs.
                    seAncho.Focus();
                    // With packages already in the list, the guide-level seFOB is added to the
                    // typed seFobs. Example: seFOB 150 and seFobs 60 give 210, and with an empty
                    // list the total is just 60. Either parse throws if the value is null or not a
                    // number.
                    double totalFOB = Log.ldPaquetes.Count > 0 ? double.Parse(seFOB.EditValue.ToString()) + double.Parse(seFobs.EditValue.ToString()) : double.Parse(seFobs.EditValue.ToString());
                    // FobLimite is parsed before the container check, so a missing or non-numeric
                    // parameter throws even when no container is chosen.
                    double fobLimite = double.Parse(Log.Utilidades.ParametroValor(Log.CompaniaID, "FobLimite").ToString());

                    // An edit value that is not a string also counts as empty here, so the error
                    // path runs and nothing is saved.
                    if (string.IsNullOrEmpty(cbEnvases.EditValue as string))
                    {
                        // The sound path is the fb_media parameter plus "\Error.wav".
                        // SoundPlayer.Play plays without waiting, so the label text shows while
                        // the sound runs.
                        string sonidoError = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + "\\Error.wav";
                        lError.Text = "Debe Selecionar el Envase".ToUpper();
                        System.Media.SoundPlayer playerError = new System.Media.SoundPlayer(sonidoError);
                        playerError.Play();
                    }
                    else
                    {

                        // A FobAlerta of zero or less turns the confirmation off. The check uses
                        // the combined total, totalFOB.
                        double fobAlerta = double.Parse(Log.Utilidades.ParametroValor(Log.CompaniaID, "FobAlerta").ToString());
                        if (totalFOB > fobAlerta && fobAlerta > 0)
                        {
                            // Yes saves; No returns focus to seFobs and saves nothing. The message
                            // shows the typed amount.
                            DialogResult respuesta = MessageBox.Show("El Monto Digitado ES Correcto? FOB: " + double.Parse(seFobs.EditValue.ToString()).ToString(), "Alerta FOB", MessageBoxButtons.YesNo);
                            if (respuesta == DialogResult.Yes)
                            {
                                GuardarPaquetes();
                                Guardar();

                            }
                            else
                            {
                                seFobs.Focus();
                            }
                        }
                        else
                        {
                            // Reached when the alert is off or not exceeded. Going over FobLimite
                            // only shows a notice, and both branches save. Example: FobAlerta 0,
                            // FobLimite 200, total 210 shows the limit message, then saves.
                            if (totalFOB > fobLimite)
                            {
                                MessageBox.Show("El Valor del Monto FOB Fue Execdido? Limite: " + fobLimite.ToString(), "Alerta FOB");
                                GuardarPaquetes();
                                Guardar();
                            }
                            else
                            {
                                GuardarPaquetes();
                                Guardar();
                            }
                        }
                    }

                }
                else
                {
                    // Any other field, or seFobs on a maritime service, sends a Tab keystroke.
                    // SendWait blocks until the key is processed, so focus has already moved when
                    // the volume below is computed.
                    string key = '\t'.ToString();
                    SendKeys.SendWait(key);
                    if (getnamecontrol(sender) == "seLargo")
                    {

                        // Volume is length × width × height divided by 1792 for maritime services
                        // and by 166 otherwise. Example: 20 × 10 × 10 = 2000 gives about 1.116
                        // maritime or about 12.05 otherwise.
                        double vol = 0;
                        double p3 = 0;
                        if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                        {
                            vol = (double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString()) / (1792));
                            p3 = (vol * 0.02831685);

                        }
                        else
                        {
                            vol = (double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString()) / (166));
                            p3 = (vol * 0.02831685);

                        }

                        // Only seVol is written here; the value is cast to decimal because the
                        // spin editor holds decimals.
                        seVol.Value = (decimal)vol;
                    }
                }
            }

        }

        private void accordionControlElement4_Click(object sender, EventArgs e)
        {

        }

        private void accordionControlElement8_Click(object sender, EventArgs e)
        {

        }
        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelControl10_Click(object sender, EventArgs e)
        {

        }
        private void gridView1_RowClick(object sender, RowClickEventArgs e)
        {

        }
        #region API
        #region Subidos
        #endregion

        private void tbTracking_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void cbTransportista_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bCliente_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bClienteNombre_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-evaluates every listed package's volume and P3 against the newly chosen service,
        /// using the same divisors as SetTab. It only runs when there are packages and a guide is
        /// loaded, but the grid is rebound in every case.
        /// </summary>
        private void cbServicios_EditValueChanged(object sender, EventArgs e)
        {
            // newJList refers to the same list object as Log.ldPaquetes, so the indexed writes
            // below change the shared list directly.
            List<Paquetes> newJList = Log.ldPaquetes;
            if (Log.ldPaquetes.Count > 0 && guiasc.guia != null)
            {

                int fila = 0;
                // Enumerating a ToList snapshot lets the loop assign newJList[fila] without
                // changing the collection being enumerated; fila keeps each item at its original
                // position.
                foreach (var item in newJList.ToList())
                {
                    double vol = 0;
                    double p3 = 0;
                    if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                    {
                        // Alto is parsed directly, while Largo and Ancho go through ToString
                        // first. All three must parse as numbers, or the handler throws partway
                        // through the list.
                        vol = (double.Parse(item.Largo.ToString()) * double.Parse(item.Ancho.ToString()) * double.Parse(item.Alto) / (1792));
                        p3 = (vol * 0.02831685);

                    }
                    else
                    {
                        vol = (double.Parse(item.Largo.ToString()) * double.Parse(item.Ancho.ToString()) * double.Parse(item.Alto) / (166));
                        p3 = (vol * 0.02831685);

                    }
                    item.Volumen = vol;
                    // P3 stores vol × 0.02831685 as text. Example: 0.89 gives about 0.0252.
                    item.P3 = p3.ToString();
                    newJList[fila] = item;
                    fila++;
                }
            }
            Log.ldPaquetes = newJList;
            // Rebinding and refreshing make the grid show the recomputed Volumen and P3 values.
            gridControl1.DataSource = Log.ldPaquetes;
            gridControl1.Refresh();
            gridControl1.RefreshDataSource();
        }

        private void cbRutas_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bSuplidorNombre_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bSuplidor_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seFOB_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void teDescripcion_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void cbEnvases_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void sePiezas_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seCanM_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seVol_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seAncho_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared Enter handler that selects the editor's text. The cast is chosen by which type
        /// name appears in sender.ToString(), tested in the order shown, and the first match wins.
        /// </summary>
        private void tbTracking_Enter(object sender, EventArgs e)
        {
            if (sender.ToString().ToUpper().Contains("TextEdit".ToUpper()))
            {
                ((TextEdit)sender).SelectAll();

            }
            else if (sender.ToString().ToUpper().Contains("LookUpEdit".ToUpper()))
            {
                ((LookUpEdit)sender).SelectAll();

            }
            else if (sender.ToString().ToUpper().Contains("ButtonEdit".ToUpper()))
            {
                ((ButtonEdit)sender).SelectAll();

            }
            else if (sender.ToString().ToUpper().Contains("SpinEdit".ToUpper()))
            {
                ((SpinEdit)sender).SelectAll();
                // Both the sePeso and sePiezas branches fill sePeso. With Balanza "1" the scale is
                // read first; otherwise the current value is kept. Either way GetPesoLimites
                // applies the minimum weight before the text is selected.
                if (((SpinEdit)sender).Name == "sePeso")
                {
                    if (Log.Utilidades.ParametroValor(Log.CompaniaID, "Balanza") == "1")
                    {
                        Leerbalanza();
                        sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                        sePeso.SelectAll();
                    }
                    else
                    {
                        // Focus is forced to sePeso even when the pieces field was the one
                        // entered.
                        sePeso.Focus();
                        sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                        sePeso.SelectAll();
                    }
                }
                else if (((SpinEdit)sender).Name == "sePiezas")
                {
                    if (Log.Utilidades.ParametroValor(Log.CompaniaID, "Balanza") == "1")
                    {
                        Leerbalanza();
                        sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                        sePeso.SelectAll();
                    }
                    else
                    {
                        // Without a scale, the pieces field also moves focus to sePeso and
                        // re-applies the minimum to its current value.
                        sePeso.Focus();
                        sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                        sePeso.SelectAll();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the weight unchanged unless PMinimo is "1"; then any weight at or below
        /// PesoMinimo becomes PesoMinimo. Example: with a minimum of 1, 0.4 gives 1, 1 gives 1 and
        /// 2.5 stays 2.5.
        /// </summary>
        public double GetPesoLimites(double peso)
        {
            double pesoo = peso;
            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "PMinimo") == "1")
            {
                double val = double.Parse(Log.Utilidades.ParametroValor(Log.CompaniaID, "PesoMinimo"));
                if (peso <= val)
                {
                    pesoo = val;
                }
            }
            return pesoo;
        }
        /// <summary>
        /// The PortBZ app setting chooses the reader: a name containing "USB" uses the USB scale,
        /// and anything else is opened as a serial port. The result passes through GetPesoLimites,
        /// so with the minimum enabled a failed zero read still shows the minimum; only a result of
        /// zero or less writes "0".
        /// </summary>
        private void Leerbalanza()
        {
            string PortName = System.Configuration.ConfigurationManager.AppSettings["PortBZ"].ToString();
            double? peso;
            if (PortName.Contains("USB"))
            {
                peso = GetPesoLimites(GetWeightUSB(PortName, Log.Utilidades.ParametroValor(Log.CompaniaID, "ComandoBalanza")));
                if (peso > 0)
                {
                    sePeso.Text = peso.ToString();
                }
                else
                {
                    sePeso.Text = "0";
                }
            }
            else
            {
                peso = GetPesoLimites(GetWeight(PortName, Log.Utilidades.ParametroValor(Log.CompaniaID, "ComandoBalanza")));
                if (peso > 0)
                {
                    sePeso.Text = peso.ToString();
                }
                else
                {
                    sePeso.Text = "0";
                }
            }

        }
        /// <summary>
        /// Connects, takes one reading and disconnects. A scale that does not connect, or a null
        /// reading, yields 0.
        /// </summary>
        public double GetWeightUSB(string PortName, string ReadScaleCommand)
        {
            double? weight;
            bool? isStable;
            var scale = new ScaleInterface.USBScale();
            scale.Connect();
            if (scale.IsConnected)
            {
                scale.GetWeight(out weight, out isStable);
                scale.DebugScaleData();
                scale.Disconnect();
            }
            else
            {
                weight = 0.00;

            }
            return weight ?? 0;
        }
        public double GetWeight(string PortName, string ReadScaleCommand)
        {
            // The serial link is 9600 baud, 8 data bits, no parity and one stop bit. Lines end
            // with a carriage return, and reads and writes time out after 500 ms.
            var serialPort = new System.IO.Ports.SerialPort(
           PortName,
           9600,
           System.IO.Ports.Parity.None,
           8,
           System.IO.Ports.StopBits.One)
            {
                NewLine = "\r",
                WriteTimeout = 500,
                ReadTimeout = 500,
            };

            serialPort.Open();

            string weight = "";
            // Each pass clears both buffers and resends the command, so stale bytes are not taken
            // as the reply. An empty line is asked for again; a timeout closes the port and
            // returns 0, as when no USB scale connects.
            while (weight == "")
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                serialPort.WriteLine(ReadScaleCommand);
                try
                {
                    weight = serialPort.ReadLine();
                }
                catch (TimeoutException)
                {
                    serialPort.Close();
                    return 0.00;
                }
            }
            serialPort.Close();
            // The reply line must be a bare number that double.Parse accepts, or this call throws.
            return double.Parse(weight);
        }

      

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote; null gives
        /// an empty string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Shows the ucReturns flyout. If a guide was chosen there (guiasc.guia is not empty), the
        /// form loads that return's header and details and fills the editors.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ucReturns s = new ucReturns(Log, "", this);
            FlyoutDialog.Show((Form)this, s);
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                // The header is matched on TransaccionID = guiasc.idguia, while the detail query
                // below matches GuiaID = guiasc.guia.
                string query = "select *  from  wrReturns where  companiaID='" + SqlValue(Log.CompaniaID) + "' and OficinaID='" + SqlValue(Log.OficinaID) + "' and TransaccionID='" + SqlValue(guiasc.idguia) + "'";
                dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", query, "01");
                string query2 = "Select * from wrReturnsDetalles where CompaniaID = '" + SqlValue(Log.CompaniaID) + "' and OficinaID = '" + SqlValue(Log.OficinaID) + "' and GuiaID = '" + SqlValue(guiasc.guia) + "'";
                dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", query2, "01");
                barStaticItem1.Caption = "Guia : " + guiasc.guia;
                Clientes c = Log.Utilidades.GetClientes(guiasc.idcliente, Log, "");
                ChangeDatas(c);
                bool prepago = false;
                // TryParse leaves prepago false for any PrePago text other than a boolean literal.
                bool.TryParse(guiasc.PrePago, out prepago);

                // The service goes from key to display text and back to key, so the editor gets
                // the key as the lookup holds it. An unknown key gives a null display text and so
                // no match.
                string servicio = cbServicios.Properties.GetDisplayValueByKeyValue(guiasc.idservicio)?.ToString();
                this.cbServicios.EditValue = this.cbServicios.Properties.GetKeyValueByDisplayText(servicio);
                cbCategoria.EditValue = guiasc.Categoria;
                seFOB.EditValue = guiasc.SeguroValorDeclardo;
                bSuplidor.Text = guiasc.suplidorid;
                cbTransportista.EditValue = guiasc.Transportista;
                memoEdit1.Text = guiasc.comentario;
                bSuplidorNombre.Text = guiasc.suplidorNombre;
                // Replaces the shared package list with the stored packages; the grid, the service
                // handler and the edit menu all work on this new list afterwards.
                Log.ldPaquetes = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.RefreshDataSource();
                barStaticItem3.Caption = guiasc.guia;
                // Once a guide is loaded, the webcam button and the second context menu item
                // become available.
                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                contextMenuStrip1.Items[1].Visible = true;
            }
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Does nothing unless a guide is loaded. The paths are tested in order: PrintDevExpress
        /// "1" prints a .repx layout, CrystalReport "1" prints a report file to Log.cbPrintName,
        /// and otherwise a remote service renders a PDF that is downloaded and printed locally.
        /// Every path ends with an audit row.
        /// </summary>
        private void printetiqueta(string Numero)
        {
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {

                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "PrintDevExpress") == "1")
                {
                    // Label data for Numero comes back as JSON packages, which are copied into a
                    // list to serve as the report's data source.
                    JsonPaquetes JsonPaqu = Log.Utilidades.GetJsonEtiquetas(Log, Numero, "");
                    List<Paquete> m_DataSource = new List<Paquete>();
                    foreach (var item in JsonPaqu.Paquetes)
                    {
                        m_DataSource.Add(item);
                    }
                    string path = System.Windows.Forms.Application.StartupPath;
                    path = Path.Combine(path, " \\Report\\xtEtiquetasWR.repx");
                    DevExpress.XtraReports.UI.XtraReport Reporte = DevExpress.XtraReports.UI.XtraReport.FromXmlFile(path, true);
                    Reporte.DataSource = m_DataSource;
                    Reporte.Print();
                    var rpt = new DevExpress.XtraReports.UI.ReportPrintTool(Reporte, false);

                }
                else if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CrystalReport") == "1")
                {
                    DataSet m_DataSource = new DataSet();
                    string REPORTE = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetas");
                    CrystalDecisions.CrystalReports.Engine.ReportDocument m_rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    string path = Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], REPORTE);
                    m_rpt.Load(path);
                    CrystalDecisions.Shared.TableLogOnInfo m_LogOnInfo = null;
                    m_LogOnInfo = m_rpt.Database.Tables[0].LogOnInfo;
                    // The server, user, password and database come from app settings through
                    // Util.Descriptar and are applied to the report's first table before printing.
                    string server = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                    string user = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                    string pass = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                    string db = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);

                    m_LogOnInfo.ConnectionInfo.ServerName = server;
                    m_LogOnInfo.ConnectionInfo.UserID = user;
                    m_LogOnInfo.ConnectionInfo.Password = pass;
                    m_LogOnInfo.ConnectionInfo.DatabaseName = db;
                    m_rpt.Database.Tables[0].ApplyLogOnInfo(m_LogOnInfo);

                    // Parameters are set by position: company, office, and then Numero in both the
                    // third and the fourth slot.
                    m_rpt.SetParameterValue(0, Log.CompaniaID);
                    m_rpt.SetParameterValue(1, Log.OficinaID);
                    m_rpt.SetParameterValue(2, Numero);
                    m_rpt.SetParameterValue(3, Numero);

                    // Creación de objetos
                    System.Drawing.Printing.PrinterSettings printerSettings
            = new System.Drawing.Printing.PrinterSettings();
                    // Asignación de la impresora seleccionada
                    printerSettings.PrinterName = Log.cbPrintName;
                    // Creación del formato de página
                    System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
                    // Asignación de página vertical
                    pageSettings.Landscape = false;

                    m_rpt.PrintToPrinter(printerSettings, pageSettings, false);

                }
                else
                {
                    sylaTro.wsPrint.printSoapClient printSoapClient = new sylaTro.wsPrint.printSoapClient();


                    PrintTool printToolPDF = new PrintTool();
                    string DriverWhere = string.Empty;
                    string PDF = "PDF";
                    string Reporte = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetas");
                    // Parameters are joined with pipes and end with one. Example: company C1,
                    // office O2 and Numero 77 give "C1|O2|77|".
                    string Parameters = Log.CompaniaID + "|" + Log.OficinaID + "|" + Numero + "|";
                    string[] Pard = Parameters.Split('|');
                    string urlPath = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                    string PathServer = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                    string PathReportes = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + Reporte;
                    string CRServer = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                    string CRUser = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                    string CRPass = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                    string DataBase = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);
                    // The service returns the PDF's location; only its file name is kept to build
                    // the local path under fb_rootD.
                    string PDF_LOCATION = printSoapClient.imprimirPDF(Reporte, PDF, Parameters, urlPath, PathReportes, PathServer, CRServer, CRUser, CRPass, DataBase);
                    string DestinationPath = ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(PDF_LOCATION);
                    string LOCAL_PATH = download(PDF_LOCATION, DestinationPath);
                    string SERVER_PATH = PDF_LOCATION;
                    printToolPDF.printPDF(Log.cbPrintName.ToString(), LOCAL_PATH, LOCAL_PATH);
                    // With ATrEtiqueta set to "Activo", an extra label is printed, but only on
                    // this PDF path.
                    if (Log.Utilidades.ParametroValor(Log.CompaniaID, "ATrEtiqueta") == "Activo")
                    {
                        ImprimirEtiquetaTR();
                    }
                }
                // Writes an audit row to the logs table with action 'I', screen "Digitacion" and
                // the guide number; values go through SqlValue.
                Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'I','" + SqlValue(Log.usuarioID) + "','Digitacion','Impresion de Etiqueta Guia : " + SqlValue(guiasc.guia) + "','" + SqlValue(Log.CompaniaID) + "'", "logs");
            }

        }
        /// <summary>
        /// filepathD is the source address and filepath the local destination. The fb_rootD folder
        /// is created if it is missing, the file is downloaded there, and the destination path is
        /// returned.
        /// </summary>
        public string download(string filepathD, string filepath)
        {
            WebClient webClient = new WebClient();

            if (!System.IO.Directory.Exists(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            webClient.DownloadFile(filepathD, filepath);
            return filepath;
        }

        private void barEditItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuardarFull();
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            limpiarCntrolesV("");
        }

        private void barEditItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Cancelling the file dialog leaves lfotos unchanged.
            if (xtraOpenFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            xtraOpenFileDialog1.Multiselect = true;
            string Ruta = xtraOpenFileDialog1.FileName;
            // A FileName that still contains the dialog's own name is treated as no selection, so
            // nothing is queued.
            if (!Ruta.Contains("xtraOpenFileDialog1"))
            {
                // The user names the attachment; the path, name and the current IDADJunto are
                // queued in lfotos in memory only.
                string nombre = XtraInputBox.Show("Nombre del Adjntos", "Digite el Nombre", "");
                Fotos f = new Fotos();
                f.Paths = Ruta;
                f.Nombre = nombre;
                f.ID = IDADJunto;
                lfotos.Add(f);
            }
        }

        /// <summary>
        /// Shows a wait form, then the attachments flyout for the current guide.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
            ucAdjuntos s = new ucAdjuntos(Log, guiasc.guia);
            FlyoutDialog.Show((Form)this, s);
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var action = new FlyoutAction();
            // The webcam control receives this form as well as Log.
            WebCamControl s = new WebCamControl(Log, this);
            FlyoutDialog.Show((Form)this, s);
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }
        #endregion
        private void Btwhr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
       
        }

        private void meTracking_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void Btwhr_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void tbTracking_Layout(object sender, LayoutEventArgs e)
        {

        }

        private void ckFactura_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void unboundSource1_ValueNeeded(object sender, UnboundSourceValueNeededEventArgs e)
        {

        }

        private void unboundSource1_ValuePushed(object sender, UnboundSourceValuePushedEventArgs e)
        {

        }

        private void comboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ckSemejantes_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the focused grid row back into the editors and takes that package out of
        /// Log.ldPaquetes. The row stays out of the list while it is being edited.
        /// </summary>
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int FilaSeleccionada = gridView1.FocusedRowHandle;
            if (gridView1.RowCount > 0)
            {
                seAlto.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Alto").ToString();
                sePeso.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Peso").ToString();
                seAncho.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Ancho").ToString();
                seVol.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Volumen").ToString();
                seLargo.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Largo").ToString();
                teDescripcion.Text = gridView1.GetRowCellValue(FilaSeleccionada, "descripcion").ToString();
                // The container key goes to display text and back to key, as the service does when
                // a return is loaded, so cbEnvases gets the lookup's own key.
                string envase = cbEnvases.Properties.GetDisplayValueByKeyValue(gridView1.GetRowCellValue(FilaSeleccionada, "envase").ToString()).ToString();
                this.cbEnvases.EditValue = this.cbEnvases.Properties.GetKeyValueByDisplayText(envase);

                seFobs.Text = gridView1.GetRowCellValue(FilaSeleccionada, "FOB").ToString();
                sePiezas.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Piezas").ToString();
                tbTracking.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Tracking").ToString();
                // paqueteNo keeps the row's PaqueteNO for use outside this handler.
                paqueteNo = gridView1.GetRowCellValue(FilaSeleccionada, "PaqueteNO").ToString();
                // Without a loaded guide, packages are matched by Tracking; with one, by
                // idguiaPaquetes. Find returns the first match, so only one of several packages
                // sharing a key is removed. No match makes Remove a no-op.
                if (guiasc.guia == null)
                {
                    lidguiaPaquetes.Text = gridView1.GetRowCellValue(FilaSeleccionada, "Tracking").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.Tracking.ToString() == lidguiaPaquetes.Text));

                }
                else
                {
                    lidguiaPaquetes.Text = gridView1.GetRowCellValue(FilaSeleccionada, "idguiaPaquetes").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.idguiaPaquetes.ToString() == lidguiaPaquetes.Text));

                }
                // Rebinding and refreshing drop the removed row from the grid.
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();

            }
        }
    }
}
