/*
 * Prints package labels and warehouse receipts, records a package row in a MySQL database, reads
 * weight from a USB or serial scale, and moves focus on the supplier entry fields of the
 * data-entry form. Label printing picks one back-end from configuration flags in a fixed order: an
 * MReporting report, raw ZPL sent to a Zebra printer, a DevExpress report layout, a Crystal
 * report, or a PDF exported by the print web service that is then downloaded and printed. The
 * methods share form state: the lparametros parameter list, the Log session, the rdoc report
 * field, the seFOB value and the pesoleido flag. Each lparametros lookup expects its parameter to
 * be present, because ParametroValor is read straight off the FirstOrDefault result. Every SQL
 * text built here passes user-supplied values through SqlText before embedding them in quoted
 * literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraBars.Docking2010.Customization;
using System.Configuration;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using System.Net;
using System.IO;
using System.Speech.Synthesis;
using DevExpress.XtraGrid.Columns;
using sylaTro.wsPrint;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Runtime.CompilerServices;
using System.Web;
using RestSharp;
using System.Dynamic;
using System.Net.Http;
using Twilio;
using DevExpress.XtraPrinting;
using System.Net.Http.Headers;
using SD = System.Drawing;

namespace sylaTro
{
    public partial class dxDigitacion : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// D'Leon becomes D''Leon. A null input stays null, and when concatenated it adds nothing
        /// between the surrounding quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Prints the labels for the guides in the dictionary's "guias" entry; "name" is the report
        /// file used by the Crystal and web PDF paths. The object-typed parameter matches the
        /// WaitCallback shape, so the method can be queued on the thread pool. First throws if
        /// either key is missing.
        /// </summary>
        public void PrinterEtiquetaback(object l)
        {
            //Seleccionamos la impresora
            var nombre = ((Dictionary<string, object>)l).First(x => x.Key == "name").Value.ToString(); var guias = ((Dictionary<string, object>)l).First(x => x.Key == "guias").Value.ToString();
            //Definiciones del Reporte de impresion de la Guia 
            string reportType = "PDF";
            // Pipe-separated report parameters with a trailing separator, for example company 01,
            // office 02 and guide G5 give "01|02|G5|".
            string parametros = Log.CompaniaID + "|" + Log.OficinaID + "|" + guias + "|";
            string fb_urlPrint = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
            string fb_rootPrint = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
            string fb_rootPrintRF = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + nombre;

            // lsitado de impresora
            string selectedPrinter = "";




            // Nothing prints unless the form's Etiqueta flag is set.
            if (Etiqueta == true)
            {
                // When both category parameters match, the label is skipped entirely; otherwise
                // exactly one back-end below is chosen, in the order MReporting, Zebra,
                // PrintDevExpress, CrystalReport, then web PDF.
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaP") == selectedPrinter && Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "1")
                {
                }
                else
                {
                    // MReporting and Zebra come from the form's lparametros list, while
                    // PrintDevExpress and CrystalReport are read per company through
                    // ParametroValor, so the two sources must agree for the intended back-end to
                    // win.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "MReporting").ParametroValor == "1")
                    {
                        Log.Utilidades.printReport(Log, guias);
                    }else if(lparametros.FirstOrDefault(x => x.ParametroID == "Zebra").ParametroValor == "1")
                    {
                        // The procedure returns the label as printer text; only the guide value is
                        // quote-doubled before it goes into the literal.
                        string sql = "exec  [dbo].[sp_coRepPaquetesEtiquetaZebra] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + SqlText(guias) + "',''";
                        var impresion = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);
                        // Printing happens only when the procedure returned data; the first cell
                        // of the first row is taken as the whole ZPL payload.
                        if (Log.Utilidades.GetRowData(impresion))
                        {
                            zebraPrintRFD zpr = new zebraPrintRFD();
                            // The helper's result for the configured printer name is passed
                            // straight to sendcontent together with the ZPL text.
                            var printer = zpr.UsbDiscovererExample(Log.cbPrintName);
                            string ZPL = impresion.Tables[0].Rows[0][0].ToString();
                            zpr.sendcontent(printer, ZPL);
                        }
                    }
                    else if (Log.Utilidades.ParametroValor(Log.CompaniaID, "PrintDevExpress") == "1")
                    {
                        // obtenemos el array de paquetes
                        JsonPaquetes jPaquetes = Log.Utilidades.GetJsonEtiquetas(Log, guias, "");
                        // The packages are copied into a List so it can be bound as the report's
                        // DataSource.
                        List<Paquete> lPaquete = new List<Paquete>();
                        foreach (var paquete in jPaquetes.Paquetes)
                        {
                            lPaquete.Add(paquete);
                        }

                        string rpath = "";

                        // The layout file is always xtEtiquetasWR.repx under fb_rootDX; the "name"
                        // entry is not used on this path.
                        rpath = ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\xtEtiquetasWR.repx";
                        DevExpress.XtraReports.UI.XtraReport report = DevExpress.XtraReports.UI.XtraReport.FromXmlFile(rpath, true);
                        report.DataSource = lPaquete;

                        DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false);
                        // Prints to the named printer rather than through a print dialog.
                        printTool.Print(Log.cbPrintName);
                    }
                    else if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CrystalReport") == "1")
                    {
                        var dst = new DataSet();
                        // abrimos el archivo 
                        rdoc = new ReportDocument();
                        String rutaCr = System.IO.Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], nombre);
                        rdoc.Load(rutaCr);
                        //configurando BD
                        TableLogOnInfo logOnInfo = null;
                        // Only the first table of the report receives the configured server, user,
                        // password and database.
                        logOnInfo = this.rdoc.Database.Tables[0].LogOnInfo;
                        logOnInfo.ConnectionInfo.ServerName = fb_WebCR;
                        logOnInfo.ConnectionInfo.UserID = fb_UserID;
                        logOnInfo.ConnectionInfo.Password = fb_UserPass;
                        logOnInfo.ConnectionInfo.DatabaseName = fb_UserDB;
                        rdoc.Database.Tables[0].ApplyLogOnInfo(logOnInfo);

                        // Parameters are set by position: 0 company, 1 office, and both 2 and 3
                        // receive the same guide value.
                        rdoc.SetParameterValue(0, Log.CompaniaID);
                        rdoc.SetParameterValue(1, Log.OficinaID);
                        rdoc.SetParameterValue(2, guias);
                        rdoc.SetParameterValue(3, guias);


                        //Instanciamos nuevos objetos de impresion

                        System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                        printerSettings.PrinterName = Log.cbPrintName;

                        System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
                        // Portrait page settings are passed together with the chosen printer name
                        // to PrintToPrinter.
                        pageSettings.Landscape = false;

                        // Imprimimos
                        rdoc.PrintToPrinter(printerSettings, pageSettings, false);
                    }
                    else
                    {
                        // The web service exports the report as PDF and returns its location; that
                        // value is used both as the download URL and, through its file name, to
                        // name the local copy under fb_rootD.
                        string printMode = printweb.imprimirPDF(nombre, reportType, parametros, fb_urlPrint, fb_rootPrintRF, fb_rootPrint, fb_WebCR, fb_UserID, fb_UserPass, fb_UserDB);

                        // reporte a imprimir
                        string pathDownloadD = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(printMode);
                        // The download runs on the calling thread; only the printing is handed to
                        // the thread pool.
                        string rfFile = download(printMode, pathDownloadD);
                        Dictionary<string, string> crVars = new Dictionary<string, string>();
                        crVars.Add("pathdd", pathDownloadD);
                        crVars.Add("crArchivo", rfFile);
                        crVars.Add("cbPrintName", Log.cbPrintName.ToString());
                        // PrintVod receives the local path, the downloaded file and the printer
                        // name and runs on a pool thread, so this method returns before printing
                        // finishes.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(PrintVod), crVars);
                    }
                }
            }               
        }

        private void GuardarBack(string TransaccionID, string guias, string Descripcion, string RecibeID)
        {
            // The FOB spin value is converted through its string form to a double before being
            // passed on.
            SendMails(guias, false, RecibeID, Double.Parse(seFOB.Value.ToString()));

            if (lfotos.Count > 0)
            {
                foreach (Fotos lf in lfotos)
                {
                    Dictionary<string, object> cByte = new Dictionary<string, object>();
                    cByte.Add("Fotos", lf);
                    cByte.Add("guias", guias);
                }
            }


            // guardar mysql
            try
            {
                // Both catch blocks swallow every failure, so a missing Conmysql parameter, a
                // parse error or a database error leaves no row and shows nothing to the user.
                var conmysql = lparametros.FirstOrDefault(x => x.ParametroID == "Conmysql").ParametroValor;
                // The MySQL insert only runs when a connection string is configured.
                if (!string.IsNullOrEmpty(conmysql))
                {
                    try
                    {
                        int Series = 0;
                        string xpath = Log.SerieAB.ToString();
                        string[] xrpath = xpath.Split('|');
                        // The series is the second pipe-separated field of SerieAB, for example
                        // "A|7" gives 7; a value without a pipe throws and is swallowed.
                        Series = int.Parse(xrpath[1].ToString());

                        dbmysql dbm = new dbmysql(conmysql);
                        // Pieces and weight are sums over every package in ldPaquetes, the
                        // tracking number comes from the first package, so an empty list throws
                        // before anything is inserted; user_id is the auth_user id found by the
                        // client's RNC.
                        AiPackage aiPackages = new AiPackage
                        {
                            amount = 0,
                            company_id = 1,
                            datestart = DateTime.Now.Date,
                            declared_value = Double.Parse(seFOB.Text),
                            delete = "0",
                            description = Descripcion,
                            Freight = 0,
                            invoice = 0,
                            invoice_status = "Pendiente",
                            Pieces = Log.ldPaquetes.Sum(x => int.Parse(x.Piezas)).ToString(),
                            s8_trackingnumber = Log.ldPaquetes[0].Tracking,
                            series = Series,
                            Shippier = bSuplidorNombre.Text,
                            status = "A",
                            TypeDoc = "",
                            weight  = Log.ldPaquetes.Sum(x => Double.Parse(x.Peso)),
                            user_id = int.Parse(dbm.ExecutarGet("SELECT id FROM auth_user WHERE identificacion='" + SqlText(Log.Utilidades.ClienteRNC(Log.CompaniaID,bCliente.Text)) + "'"))
                        };
                        var insert = new Insert("packages");
                        Type tipo = aiPackages.GetType();
                        // Each property of the package object becomes a backquoted column with a
                        // quoted value, so column names follow the property names exactly.
                        foreach (PropertyInfo atributo in tipo.GetProperties())
                        {
                            if (atributo.Name=="datestart")
                            {
                                // The date is written as yyyy-MM-dd; every other value goes
                                // through ToString, so a double such as 2.5 is rendered in the
                                // current culture and may become '2,5'.
                                insert.Add("`" + atributo.Name + "`", "'" + DateTime.Parse(atributo.GetValue(aiPackages, null)?.ToString()).Date.ToString("yyyy-MM-dd") + "'");
                            }
                            else
                            {
                                // A null property value becomes an empty quoted string '' because
                                // SqlText passes null through and concatenation ignores it.
                                insert.Add("`" + atributo.Name + "`", "'" + SqlText(atributo.GetValue(aiPackages, null)?.ToString()) + "'");
                            }
                        }
                        var sql = insert.ToString();
                        dbm.Executar(sql);
                    }
                    catch(Exception e)
                    {
                        
                    }
                }
            }catch{}
            
        }//FINAL
        /// <summary>
        /// Reads the mail settings from appSettings on every call; a missing key throws on
        /// ToString, and "ssl" must be "true" or "false" in any letter case for bool.Parse.
        /// </summary>
        public MailSetting MailConf(string CompaniaIDs)
        {
            MailSetting ms = new MailSetting();
            ms.smtp = System.Configuration.ConfigurationManager.AppSettings["smtp"].ToString();
            ms.Port = System.Configuration.ConfigurationManager.AppSettings["Port"].ToString();            
            ms.From = System.Configuration.ConfigurationManager.AppSettings["From"].ToString();
            ms.USer= System.Configuration.ConfigurationManager.AppSettings["USer"].ToString();
            ms.Tema= System.Configuration.ConfigurationManager.AppSettings["Tema"].ToString();
            ms.ssl= bool.Parse(System.Configuration.ConfigurationManager.AppSettings["ssl"].ToString());
            ms.Pass= System.Configuration.ConfigurationManager.AppSettings["Pass"].ToString();

            return ms;
        }
        private void SendMails(string guias, bool ckfacturagenerica, string RecibeID, double seFOB)
        {
        }//FINAL

        /// <summary>
        /// Exports Document_WR.rpt for the guide through the web service, downloads the PDF and
        /// prints it on the invoice printer cbPrintNameFact; unlike ImprimirWHR it has no FOB
        /// threshold and lets errors propagate.
        /// </summary>
        public void ImprimirWHRP(string GuiaID)
        {
            var print = new PrintTool();
            //Definiciones del Reporte de impresion de la Guia 
            string reportType = "PDF";
            string rfFile = "Document_WR.rpt";
            string parametros = Log.CompaniaID + "|" + Log.OficinaID + "|" + GuiaID + "|";
            string[] lparam = parametros.Split('|');


            string fb_urlPrint = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
            string fb_rootPrint = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
            string fb_rootPrintRF = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + rfFile;

            string printMode = printweb.imprimirPDF(rfFile, reportType, parametros, fb_urlPrint, fb_rootPrintRF, fb_rootPrint, fb_WebCR, fb_UserID, fb_UserPass, fb_UserDB);

            // reporte a imprimir
            string pathDownloadD = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(printMode);
            string pathDownload = download(printMode, pathDownloadD);


            // Imprimimos la etiqueta 
            print.printPDF(Log.cbPrintNameFact.ToString(),pathDownload, pathDownload);
            
        }

        /// <summary>
        /// Same receipt printing as ImprimirWHRP, but only when the FOB value reaches the WRFOB
        /// parameter; for example WRFOB "500" prints for 650 and skips 499.99, and any error is
        /// swallowed.
        /// </summary>
        public void ImprimirWHR(string GuiaID)
        {

       
            try
            {
                var print = new PrintTool();
                // The threshold is parsed as decimal with the current culture and compared
                // inclusively.
                if (seFOB.Value >= decimal.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "WRFOB").ParametroValor))
                {
                    //Definiciones del Reporte de impresion de la Guia 
                    string reportType = "PDF";
                    string rfFile = "Document_WR.rpt";
                    string parametros = Log.CompaniaID + "|" + Log.OficinaID + "|" + GuiaID + "|";
                    string[] lparam = parametros.Split('|');


                    string fb_urlPrint = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                    string fb_rootPrint = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                    string fb_rootPrintRF = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + rfFile;

                    string printMode = printweb.imprimirPDF(rfFile, reportType, parametros, fb_urlPrint, fb_rootPrintRF, fb_rootPrint, fb_WebCR, fb_UserID, fb_UserPass, fb_UserDB);

                    // reporte a imprimir
                    string pathDownloadD = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(printMode);
                    string pathDownload = download(printMode, pathDownloadD);


                    // Imprimimos la etiqueta 
                    print.printPDF(Log.cbPrintNameFact.ToString(), pathDownload, pathDownload);
                }
            }
            catch { }
        }
        /// <summary>
        /// Prints the label for one guide using the same back-end order as PrinterEtiquetaback, but
        /// every flag is read from lparametros and the report file comes from the RepEtiquetas
        /// parameter.
        /// </summary>
        private void printetiqueta(string Numero)
        {
            // Read before branching so both the Crystal and the web PDF paths use the same report
            // file.
            string repetiquetas = lparametros.FirstOrDefault(x => x.ParametroID == "RepEtiquetas").ParametroValor;
            if (lparametros.FirstOrDefault(x => x.ParametroID == "MReporting").ParametroValor == "1")
            {
                Log.Utilidades.printReport(Log, Numero);
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "Zebra").ParametroValor == "1")
            {
                string sql = "exec  [dbo].[sp_coRepPaquetesEtiquetaZebra] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + SqlText(Numero) + "',''";
                var impresion = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);
                if (Log.Utilidades.GetRowData(impresion))
                {
                    zebraPrintRFD zpr = new zebraPrintRFD();
                    var printer = zpr.UsbDiscovererExample(Log.cbPrintName);
                    string ZPL = impresion.Tables[0].Rows[0][0].ToString();
                    zpr.sendcontent(printer, ZPL);
                }
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "PrintDevExpress").ParametroValor == "1")
            {
                // obtenemos el array de paquetes
                JsonPaquetes jPaquetes = Log.Utilidades.GetJsonEtiquetas(Log, Numero, "");
                List<Paquete> lPaquete = new List<Paquete>();
                foreach (var paquete in jPaquetes.Paquetes)
                {
                    lPaquete.Add(paquete);
                }
                string rfFile = ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\xtEtiquetasWR.repx";
                DevExpress.XtraReports.UI.XtraReport report = DevExpress.XtraReports.UI.XtraReport.FromXmlFile(rfFile, true);
                report.DataSource = lPaquete;
                // The data source is filled and the document built before printing is requested.
                report.FillDataSource();
                report.CreateDocument();

                DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false);
                printTool.Print(Log.cbPrintName);
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "CrystalReport").ParametroValor == "1")
            {
                var dst = new DataSet();
                // abrimos el archivo 
                rdoc = new ReportDocument();
                // The Crystal report file is RepEtiquetas resolved under fb_rootDX.
                String rutaCr = Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], repetiquetas);
                rdoc.Load(rutaCr);
                //configurando BD
                TableLogOnInfo logOnInfo = null;
                logOnInfo = this.rdoc.Database.Tables[0].LogOnInfo;
                logOnInfo.ConnectionInfo.ServerName = fb_WebCR;
                logOnInfo.ConnectionInfo.UserID = fb_UserID;
                logOnInfo.ConnectionInfo.Password = fb_UserPass;
                logOnInfo.ConnectionInfo.DatabaseName = fb_UserDB;
                rdoc.Database.Tables[0].ApplyLogOnInfo(logOnInfo);

                rdoc.SetParameterValue(0, Log.CompaniaID);
                rdoc.SetParameterValue(1, Log.OficinaID);
                rdoc.SetParameterValue(2, Numero);
                rdoc.SetParameterValue(3, Numero);


                //Instanciamos nuevos objetos de impresion

                System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                printerSettings.PrinterName = Log.cbPrintName;

                System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
                pageSettings.Landscape = false;

                // Imprimimos
                rdoc.PrintOptions.PrinterName = Log.cbPrintName;
                // The printer name is set on both PrintOptions and printerSettings before
                // printing.
                rdoc.PrintOptions.NoPrinter = true;
                rdoc.PrintToPrinter(printerSettings, pageSettings, false);
                // The document is disposed after printing, though the disposed object stays in the
                // rdoc field until the next load.
                rdoc.Dispose();
            }
            else
            {
                //Definiciones del Reporte de impresion de la Guia 
                string printerEtiqueta = string.Empty;

                string reportType = "PDF";
                string parametros = Log.CompaniaID + "|" + Log.OficinaID + "|" + Numero + "|";
                string[] lparam = parametros.Split('|');


                string fb_urlPrint = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                string fb_rootPrint = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                string fb_rootPrintRF = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + repetiquetas;


                // Exports through the web service and prints the downloaded PDF synchronously on
                // cbPrintName, unlike the queued PrintVod call in PrinterEtiquetaback.
                string printMode = printweb.imprimirPDF(repetiquetas, reportType, parametros, fb_urlPrint, fb_rootPrintRF, fb_rootPrint, fb_WebCR, fb_UserID, fb_UserPass, fb_UserDB);

                string pathDownloadD = ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(printMode);
                string pathDownload = download(printMode, pathDownloadD);
                string crArchivo = printMode;
                PrintTool print = new PrintTool();
                print.printPDF(Log.cbPrintName.ToString(), pathDownload, pathDownload);
            }
            // A log row is written whichever branch ran, even when the Zebra query returned
            // nothing; it records guiasc.guia rather than the Numero argument.
            Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'I','" + Log.usuarioID + "','Digitacion','Impresion de Etiqueta Guia : " + SqlText(guiasc.guia) + "','" + Log.CompaniaID + "'", "logs");
        }
                

        //descarga documento
        public string download(string filepathD, string filepath)
        {
            // Creates the fb_rootD folder when missing; callers always build the target path
            // inside that folder, so the file can be written.
            WebClient wc = new WebClient();
            if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
            System.IO.Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            // Overwrites any existing file at the target and returns the same path it was given.
            wc.DownloadFile(filepathD, filepath);
            return filepath;
        }
        /// <summary>
        /// Reads the scale only while pesoleido is false; a PortBZ setting containing "USB" selects
        /// the USB scale, anything else is treated as a serial port name.
        /// </summary>
        private void Leerbalanza()
        {
            if (!pesoleido)
            {
                string PortName = ConfigurationManager.AppSettings["PortBZ"].ToString();
                if (PortName.Contains("USB"))
                {
                    var pv = GetPesoLimites(GetWeightUSB(PortName, lparametros.FirstOrDefault(x => x.ParametroID == "ComandoBalanza").ParametroValor));
                    // A positive reading is shown; pesoleido becomes true only above PesoMinimo,
                    // so with PesoMinimo 0.5 a reading of 0.3 is shown but later calls keep
                    // reading, while 1.2 stops further reads.
                    if (pv > 0)
                    {
                        sePeso.Text = pv.ToString();
                        if (pv > double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoMinimo").ParametroValor))
                        {
                            pesoleido = true;
                        }
                        else
                        {
                            pesoleido = false;
                        }
                    }
                    else
                    {
                        // A zero or negative reading clears the field to 0 and keeps the scale
                        // being polled.
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
                else
                {
                    var pv = GetPesoLimites(GetWeight(PortName, lparametros.FirstOrDefault(x => x.ParametroID == "ComandoBalanza").ParametroValor));
                    if (pv > 0)
                    {
                        sePeso.Text = pv.ToString();
                        if (pv > double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoMinimo").ParametroValor))
                        {
                            pesoleido = true;
                        }
                        else
                        {
                            pesoleido = false;
                        }
                    }
                    else
                    {
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
            }
        }
        public double GetWeightUSB(string PortName, string ReadScaleCommand)
        {
            double? weight;
            bool? scalePrompt;
            ScaleInterface.USBScale myScale = new ScaleInterface.USBScale(); 
            // Connects, reads once and disconnects; when the scale does not connect or reports no
            // weight, 0 is returned.
            myScale.Connect();
            if (myScale.IsConnected)
            {
                myScale.GetWeight(out weight, out scalePrompt);
                myScale.DebugScaleData();
                myScale.Disconnect();
            }
            else
            {
                weight = 0;
            }
            return weight ?? 0;
        }
        public double GetWeight(string PortName, string ReadScaleCommand)
        {
            string response = "";
            var stopbits = System.IO.Ports.StopBits.One;
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;

            // Opens the port at 9600 baud, no parity, 8 data bits and one stop bit; lines end in
            // carriage return and reads and writes time out after 500 ms.
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(PortName, 9600, parity, 8, stopbits);
            port.NewLine = "\r";
            port.WriteTimeout = 500;
            port.ReadTimeout = 500;
            try
            {
                port.Open();
                // Buffers are cleared before each request so an old reply is not read; an empty
                // line sends the command again, and a timeout ends the loop with an empty reply.
                while (response == "")
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                    port.WriteLine(ReadScaleCommand);
                    try
                    {
                        response = port.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        response = "";
                        break;
                    }
                }
                port.Close();
            }
            catch (Exception) { port.Close(); response = "0"; }

            if (response == "") { response = "0"; }
            // After removing \x02 characters the reply must be a number in the current culture,
            // for example 12.50 gives 12.5; any other text makes double.Parse throw to the caller.
            var val = double.Parse(response.Replace("\x02", ""));
            return val;
        }
        /// <summary>
        /// Shared Leave handler: it matches the editor kind by the sender's ToString text and, for
        /// the four listed kinds, restores the default border style and a transparent border color.
        /// </summary>
        private void tbTracking_Leave(object sender, EventArgs e)
        {
            if (sender.ToString() == "DevExpress.XtraEditors.ButtonEdit") { ((ButtonEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default; ((ButtonEdit)sender).Properties.Appearance.BorderColor = SD.Color.Transparent; }
            if (sender.ToString() == "DevExpress.XtraEditors.LookUpEdit") { ((LookUpEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default; ((LookUpEdit)sender).Properties.Appearance.BorderColor = SD.Color.Transparent; }
            if (sender.ToString() == "DevExpress.XtraEditors.SpinEdit") { ((SpinEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default; ((SpinEdit)sender).Properties.Appearance.BorderColor = SD.Color.Transparent; }
            if (sender.ToString() == "DevExpress.XtraEditors.TextEdit") { ((TextEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default; ((TextEdit)sender).Properties.Appearance.BorderColor = SD.Color.Transparent; }
        }

        /// <summary>
        /// Copies the chosen supplier into the code and name fields, then moves focus to the client
        /// code field when ClienteFocus equals "Codigo" in any letter case, otherwise to the client
        /// name field.
        /// </summary>
        public void ChageDatasSuplidores(Clientes c)
        {
            SetSuplidor(c.Idcliente, c.ClienteNombre);
            // The final else belongs to this null check, so a null supplier and a supplier without
            // a name both end with the same focus rule.
            if(c!=null)
            if (c.ClienteNombre != null)
            {
                bSuplidor.Text = c.Idcliente;
                bSuplidorNombre.Text = c.ClienteNombre;
                if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
                {
                    bCliente.Focus();
                }
                else
                {
                    bClienteNombre.Focus();
                }
            }else{
                if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
                {
                    bCliente.Focus();
                }
                else
                {
                    bClienteNombre.Focus();
                }
            }
            else
            {
                if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
                {
                    bCliente.Focus();
                }
                else
                {
                    bClienteNombre.Focus();
                }
            }

            
        }//FINAL

        /// <summary>
        /// On Enter the typed code is normalized by LenCliente and looked up; a found supplier is
        /// applied directly, otherwise a supplier search dialog opens filtered by that text.
        /// </summary>
        private void bSuplidor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // obtenemos los datos del cliente
                Clientes cl = new Clientes();
                var arr = LenCliente(bSuplidor.Text);
                cl = Log.Utilidades.GetClientes(arr, Log, "");
                if (cl.Idcliente != null)
                {
                    ChageDatasSuplidores(cl);
                    // With SuplidorPrimero set to "1" focus moves to the client fields; otherwise
                    // the container list gets focus and its popup opens.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                    {
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
                        {
                            bCliente.Focus();
                        }
                        else
                        {
                            bClienteNombre.Focus();
                        }
                    }
                    else
                    {
                        cbEnvases.Focus();
                        cbEnvases.ShowPopup();
                    }
                }
                else
                {
                    // The filter is SQL text that builds another quoted string with char(39), so
                    // the search text is quote-doubled twice: O'Neil becomes O''''Neil, reads as
                    // O''Neil in the outer literal and as O'Neil in the final filter.
                    UcsSuplidores ucv = new UcsSuplidores(Log, "'SuplidorID like' + char(39) + '%" + SqlText(SqlText(arr)) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                    FlyoutDialog.Show(this, ucv);
                    // After the dialog closes, focus follows the same SuplidorPrimero and
                    // ClienteFocus rules as a found supplier.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                    {
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
                        {
                            bCliente.Focus();
                        }
                        else
                        {
                            bClienteNombre.Focus();
                        }
                    }
                    else
                    {
                        cbEnvases.Focus();
                        cbEnvases.ShowPopup();
                    }
                }
            }
        }//final
    }
}
