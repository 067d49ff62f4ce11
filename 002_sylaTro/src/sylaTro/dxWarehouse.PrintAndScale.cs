/*
 * Prints package labels and warehouse-receipt PDFs, reads package weight from a scale, copies a
 * saved package into a MySQL table, and handles supplier lookup and editor styling for the
 * warehouse form. The label methods try one output path after another in a fixed order, each
 * switched on by a company parameter: MReporting, a Zebra raw-content print, a DevExpress report,
 * a Crystal report, and finally a server-rendered PDF. The PDF path always runs imprimirPDF, then
 * download into the fb_rootD folder, then printing of the local copy. Scale reads go through
 * Leerbalanza, which skips the device once pesoleido is set. Most decisions read shared state from
 * Log and lparametros, so each parameter ID used here must exist there.
 */
namespace sylaTro
{
    using DevExpress.XtraBars.Docking2010.Customization;
    using DevExpress.XtraBars.FluentDesignSystem;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraSplashScreen;
    using Newtonsoft.Json;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Speech.Recognition;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using Utilitarios;
    using VozNotificacion;
    using wsPrint;

    public partial class dxWarehouse : FluentDesignForm
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal, for
        /// example O'Neil becomes O''Neil; a null input comes back null.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Escapes for a MySQL quoted literal: first doubles backslashes, then doubles single
        /// quotes, so a\b'c becomes a\\b''c. Backslashes must go first so the quote escaping is not
        /// itself re-escaped; null stays null.
        /// </summary>
        private static string MySqlTexto(string valor)
        {
            return valor?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// l must be a Dictionary&lt;string, object&gt; holding the keys "name" (the report file)
        /// and "guias" (the guide numbers); First throws if either key is absent.
        /// </summary>
        public void PrinterEtiquetaback(object l)
        {
            string crArchivo = ((Dictionary<string, object>)l).First(x => x.Key == "name").Value.ToString();

            string guias = ((Dictionary<string, object>)l).First(x => x.Key == "guias").Value.ToString();

            // Export format passed to imprimirPDF; only the final fallback branch uses it,
            // together with the other server values built below.
            string tiporeporte = "PDF";

            // Pipe-delimited report parameters with a trailing pipe, for example CompaniaID 01,
            // OficinaID 02 and guias 123 give "01|02|123|".
            string ParameterValues = Log.CompaniaID + "|" +
                                     Log.OficinaID + "|" +
                                     guias + "|";

            string urlweb = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";

            string PathWeb = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

            string pathReport = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + crArchivo;

            string _printName = "";

            // Nothing prints unless the Etiqueta flag is set.
            if (Etiqueta)
            {
                // When CategoriaP equals _printName and CategoriaPrint is "1", this branch is
                // empty and no label is printed; every other case goes through the backend chain
                // below.
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaP") == _printName && Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "1")
                {
                }
                else
                {
                    // The first backend whose switch is "1" wins. MReporting and Zebra are read
                    // from lparametros, while PrintDevExpress and CrystalReport are read through
                    // ParametroValor for the company.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "MReporting").ParametroValor == "1")
                    {
                        Log.Utilidades.printReport(Log, guias);
                    }
                    else if (lparametros.FirstOrDefault(x => x.ParametroID == "Zebra").ParametroValor == "1")
                    {
                        // Only guias is escaped; the company and office IDs go into the quoted
                        // arguments unchanged.
                        string sql = "exec  [dbo].[sp_coRepPaquetesEtiquetaZebra] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + SqlTexto(guias) + "',''";
                        DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);
                        // The first column of the first row holds the content sent to the Zebra
                        // printer, and nothing is sent unless GetRowData accepts the DataSet.
                        if (Log.Utilidades.GetRowData(ds))
                        {
                            zebraPrintRFD lmc = new zebraPrintRFD();

                            // The connection is looked up by the configured label printer name,
                            // and lmc.sendcontent writes the query result to it.
                            Zebra.Sdk.Comm.Connection eo = lmc.UsbDiscovererExample(Log.cbPrintName);

                            String content = ds.Tables[0].Rows[0][0].ToString();

                            lmc.sendcontent(eo, content);
                        }
                    }
                    else if (Log.Utilidades.ParametroValor(Log.CompaniaID, "PrintDevExpress") == "1")
                    {
                        // Label data comes back as JSON packages. They are copied into a List so
                        // the report can use it directly as its DataSource.
                        JsonPaquetes js = Log.Utilidades.GetJsonEtiquetas(Log, guias, "");

                        List<Paquete> listpaquetes = new List<Paquete>();
                        foreach (Paquete p in js.Paquetes)
                        {
                            listpaquetes.Add(p);
                        }
                        string repor = "";
                        // The layout file is loaded from fb_rootDX\Report\xtEtiquetasWR.repx, so
                        // that file must exist for this backend.
                        repor = ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\" + "xtEtiquetasWR.repx";
                        XtraReport report = XtraReport.FromXmlFile(repor, true);
                        report.DataSource = listpaquetes;
                        ReportPrintTool printTool = new ReportPrintTool(report);

                        // Prints straight to the named label printer with no preview.
                        printTool.Print(Log.cbPrintName);
                    }
                    else if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CrystalReport") == "1")
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        // The .rpt is loaded from fb_rootDX, not from the fb_root\rep path used by
                        // the web fallback.
                        string pp = System.IO.Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], crArchivo);

                        cryRpt.Load(pp);

                        CrystalDecisions.Shared.TableLogOnInfo crtableLogoninfo = null;

                        // Connection details are applied only to the report's first table, so a
                        // report with more tables would keep its own logon for those.
                        crtableLogoninfo = cryRpt.Database.Tables[0].LogOnInfo;

                        crtableLogoninfo.ConnectionInfo.ServerName = fb_WebCR;
                        crtableLogoninfo.ConnectionInfo.UserID = fb_UserID;
                        crtableLogoninfo.ConnectionInfo.Password = fb_UserPass;
                        crtableLogoninfo.ConnectionInfo.DatabaseName = fb_UserDB;

                        cryRpt.Database.Tables[0].ApplyLogOnInfo(crtableLogoninfo);
                        // Parameter slots 0 to 3 are company, office, guias and guias again; the
                        // report expects the guide list in two parameters.
                        cryRpt.SetParameterValue(0, Log.CompaniaID);
                        cryRpt.SetParameterValue(1, Log.OficinaID);
                        cryRpt.SetParameterValue(2, guias);
                        cryRpt.SetParameterValue(3, guias);

                        // Sends the output to the label printer in portrait.
                        PrinterSettings _PrinterSettings = new PrinterSettings();
                        _PrinterSettings.PrinterName = Log.cbPrintName;

                        PageSettings _PageSettings = new PageSettings();
                        _PageSettings.Landscape = false;

                        cryRpt.PrintToPrinter(_PrinterSettings, _PageSettings, false);
                    }
                    else
                    {
                        // The server renders the report and returns the address of the exported
                        // file, which download then fetches.
                        string outputFileName = printweb.imprimirPDF(crArchivo, tiporeporte, ParameterValues, urlweb, pathReport, PathWeb, fb_WebCR,
                              fb_UserID, fb_UserPass, fb_UserDB);

                        // The local copy keeps the server file's name inside the fb_rootD folder,
                        // for example .../rep/Export/abc.pdf becomes fb_rootD + "abc.pdf".
                        string Path = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(outputFileName);

                        string outputFileNameDown = download(outputFileName, Path);
                        // PrintVod receives the local path under "pathdd", the downloaded file
                        // under "crArchivo" and the printer under "cbPrintName". It runs on a
                        // thread-pool thread, so the caller returns before the printing finishes.
                        Dictionary<string, string> lp = new Dictionary<string, string>();
                        lp.Add("pathdd", Path);
                        lp.Add("crArchivo", outputFileNameDown);
                        lp.Add("cbPrintName", Log.cbPrintName.ToString());
                        ThreadPool.QueueUserWorkItem(PrintVod, lp);
                    }
                }
            }
        }

        private void GuardarBack(string TransaccionID, string guias, string Descripcion, string RecibeID)
        {
            // Sends the mails first, with the FOB value taken from the spin editor.
            SendMails(guias, false, RecibeID, Double.Parse(seFOB.Value.ToString()));

            if (lfotos.Count > 0)
            {
                foreach (Fotos l in lfotos)
                {
                    Dictionary<string, Object> d = new Dictionary<string, object>();
                    d.Add("Fotos", l);
                    d.Add("guias", guias);
                }
            }

            // The MySQL copy runs inside a try whose catch is empty. Any failure, whether a parse,
            // a lookup or a connection error, ends the sync quietly and the method returns
            // normally.
            try
            {
                //sincronizar mysql
                string cnt = lparametros.FirstOrDefault(x => x.ParametroID == "Conmysql").ParametroValor;
                // Conmysql holds the MySQL connection string, and an empty value turns the sync
                // off.
                if (!string.IsNullOrEmpty(cnt))
                {
                    int tr = 0;
                    // SerieAB must contain a '|' with a number after it; for example "A|15" gives
                    // series 15.
                    string[] wsplit = Log.SerieAB.ToString().Split('|');
                    tr = int.Parse(wsplit[1].ToString());

                    dbmysql db = new dbmysql(cnt);

                    // Pieces and weight are sums of Piezas and Peso parsed from every package in
                    // Log.ldPaquetes. The tracking number comes from the first package, so the
                    // list must not be empty. user_id is looked up in auth_user by the client's
                    // RNC.
                    AiPackage js = new AiPackage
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
                        series = tr,
                        Shippier = bSuplidorNombre.Text,
                        status = "A",
                        TypeDoc = "",
                        weight = Log.ldPaquetes.Sum(x => double.Parse(x.Peso)),
                        user_id = int.Parse(db.ExecutarGet("SELECT id FROM auth_user WHERE identificacion='" + MySqlTexto(Log.Utilidades.ClienteRNC(Log.CompaniaID, bCliente.Text)) + "'"))
                    };
                    // Builds the INSERT by reflection over AiPackage. Each column name is wrapped
                    // in backticks and paired with its own value, so the order GetProperties
                    // returns does not matter.
                    Insert insert = new Insert("packages");
                    Type requestType = js.GetType();
                    foreach (PropertyInfo p in requestType.GetProperties())
                    {
                        if (p.Name == "datestart")
                        {
                            // datestart is written as a yyyy-MM-dd date literal with no time part.
                            insert.Add("`" + p.Name + "`", "'" + DateTime.Parse(p.GetValue(js, null)?.ToString()).Date.ToString("yyyy-MM-dd") + "'");
                        }
                        else
                        {
                            // Every other property is written as an escaped quoted string. A null
                            // property becomes '' because MySqlTexto(null) concatenates as empty.
                            insert.Add("`" + p.Name + "`", "'" + MySqlTexto(p.GetValue(js, null)?.ToString()) + "'");
                        }
                    }

                    string json = insert.ToString();

                    db.Executar(json);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the SMTP settings from the application config. A missing key throws on ToString,
        /// and ssl must be text that bool.Parse accepts, such as "true" or "false".
        /// </summary>
        public MailSetting MailConf(string CompaniaIDs)
        {
            MailSetting m = new MailSetting();

            m.smtp = ConfigurationManager.AppSettings["smtp"].ToString();
            m.Port = ConfigurationManager.AppSettings["Port"].ToString();
            m.From = ConfigurationManager.AppSettings["From"].ToString();
            m.USer = ConfigurationManager.AppSettings["USer"].ToString();
            m.Tema = ConfigurationManager.AppSettings["Tema"].ToString();
            m.ssl = bool.Parse(ConfigurationManager.AppSettings["ssl"].ToString());
            m.Pass = ConfigurationManager.AppSettings["Pass"].ToString();
            return m;
        }

        private void SendMails(string guias, bool ckfacturagenerica, string RecibeID, double seFOB)
        {
        }

        /// <summary>
        /// Always prints the Document_WR.rpt receipt for one guide through the server PDF path to
        /// the invoice printer (cbPrintNameFact). Errors reach the caller, unlike in ImprimirWHR.
        /// </summary>
        public void ImprimirWHRP(string GuiaID)
        {
            PrintTool pt = new PrintTool();

            //WHR PDF

            string tiporeporte = "PDF";
            string crpt = "Document_WR.rpt";

            string ParameterValues = Log.CompaniaID + "|" +
                                     Log.OficinaID + "|" +
                                     GuiaID + "|";

            string urlweb = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";

            string PathWeb = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

            string pathReport = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + crpt;

            string outputFileName = printweb.imprimirPDF(crpt, tiporeporte, ParameterValues, urlweb, pathReport, PathWeb, fb_WebCR,
                     fb_UserID, fb_UserPass, fb_UserDB);

            string Path = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(outputFileName);

            string outputFileNameDown = download(outputFileName, Path);

            // The downloaded path is passed as both file arguments to printPDF.
            pt.printPDF(Log.cbPrintNameFact.ToString(), outputFileNameDown, outputFileNameDown);
        }

        /// <summary>
        /// Prints the same receipt as ImprimirWHRP, but only when the declared FOB reaches the
        /// WRFOB threshold. Every exception, including a bad WRFOB value, is swallowed.
        /// </summary>
        public void ImprimirWHR(string GuiaID)
        {
            try
            {
                PrintTool pt = new PrintTool();
                // The comparison is inclusive: with WRFOB "100", a FOB of 100 or 150 prints and
                // 99.99 does not.
                if (seFOB.Value >= decimal.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "WRFOB").ParametroValor))
                {
                    //WHR PDF
                    string tiporeporte = "PDF";
                    string crpt = "Document_WR.rpt";

                    string ParameterValues = Log.CompaniaID + "|" +
                                             Log.OficinaID + "|" +
                                             GuiaID + "|";

                    string urlweb = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";

                    string PathWeb = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

                    string pathReport = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + crpt;

                    string outputFileName = printweb.imprimirPDF(crpt, tiporeporte, ParameterValues, urlweb, pathReport, PathWeb, fb_WebCR,
                             fb_UserID, fb_UserPass, fb_UserDB);

                    string Path = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(outputFileName);

                    string outputFileNameDown = download(outputFileName, Path);

                    pt.printPDF(Log.cbPrintNameFact.ToString(), outputFileNameDown, outputFileNameDown);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the label for one guide number with the same backend order as
        /// PrinterEtiquetaback, but it reads every switch from lparametros, takes the report file
        /// from RepEtiquetas and prints synchronously in every branch. A log row is written after
        /// any branch runs.
        /// </summary>
        private void printetiqueta(string Numero)
        {
            string crArchivo = lparametros.FirstOrDefault(x => x.ParametroID == "RepEtiquetas").ParametroValor;

            if (lparametros.FirstOrDefault(x => x.ParametroID == "MReporting").ParametroValor == "1")
            {
                Log.Utilidades.printReport(Log, Numero);
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "Zebra").ParametroValor == "1")
            {
                string sql = "exec  [dbo].[sp_coRepPaquetesEtiquetaZebra] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + SqlTexto(Numero) + "',''";
                DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);
                if (Log.Utilidades.GetRowData(ds))
                {
                    zebraPrintRFD lmc = new zebraPrintRFD();

                    Zebra.Sdk.Comm.Connection eo = lmc.UsbDiscovererExample(Log.cbPrintName);

                    String content = ds.Tables[0].Rows[0][0].ToString();

                    lmc.sendcontent(eo, content);
                }
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "PrintDevExpress").ParametroValor == "1")
            {
                JsonPaquetes js = Log.Utilidades.GetJsonEtiquetas(Log, Numero, "");

                List<Paquete> listpaquetes = new List<Paquete>();
                foreach (Paquete p in js.Paquetes)
                {
                    listpaquetes.Add(p);
                }
                string repor = "";
                repor = ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\" + "xtEtiquetasWR.repx";
                XtraReport report = XtraReport.FromXmlFile(repor, true);
                report.DataSource = listpaquetes;
                // Fills the data and builds the pages before the print tool is created, so the
                // printed document is fully generated.
                report.FillDataSource();
                report.CreateDocument();

                ReportPrintTool printTool = new ReportPrintTool(report);

                printTool.Print(Log.cbPrintName);
            }
            else if (lparametros.FirstOrDefault(x => x.ParametroID == "CrystalReport").ParametroValor == "1")
            {
                // Same Crystal setup as the label method: only the first table gets the logon, and
                // the guide number fills parameters 2 and 3.
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                string pp = System.IO.Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], crArchivo);

                cryRpt.Load(pp);

                CrystalDecisions.Shared.TableLogOnInfo crtableLogoninfo = null;

                crtableLogoninfo = cryRpt.Database.Tables[0].LogOnInfo;

                crtableLogoninfo.ConnectionInfo.ServerName = fb_WebCR;
                crtableLogoninfo.ConnectionInfo.UserID = fb_UserID;
                crtableLogoninfo.ConnectionInfo.Password = fb_UserPass;
                crtableLogoninfo.ConnectionInfo.DatabaseName = fb_UserDB;

                cryRpt.Database.Tables[0].ApplyLogOnInfo(crtableLogoninfo);
                cryRpt.SetParameterValue(0, Log.CompaniaID);
                cryRpt.SetParameterValue(1, Log.OficinaID);
                cryRpt.SetParameterValue(2, Numero);
                cryRpt.SetParameterValue(3, Numero);

                PrinterSettings _PrinterSettings = new PrinterSettings();
                _PrinterSettings.PrinterName = Log.cbPrintName;

                PageSettings _PageSettings = new PageSettings();
                _PageSettings.Landscape = false;
                // Also sets the printer on the report's own PrintOptions with NoPrinter on; the
                // PrinterSettings passed below name the same printer.
                cryRpt.PrintOptions.PrinterName = Log.cbPrintName;
                cryRpt.PrintOptions.NoPrinter = true;

                cryRpt.PrintToPrinter(_PrinterSettings, _PageSettings, false);

                // The report document is released once printing has been sent.
                cryRpt.Dispose();
            }
            else
            {
                // The fallback prints the downloaded PDF to the label printer on the calling
                // thread, instead of queueing PrintVod.
                PrintTool pt = new PrintTool();
                string tiporeporte = "PDF";

                string ParameterValues = Log.CompaniaID + "|" +
                                         Log.OficinaID + "|" +
                                         Numero + "|";

                string urlweb = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";

                string PathWeb = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

                string pathReport = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + crArchivo;

                string outputFileName = printweb.imprimirPDF(crArchivo, tiporeporte, ParameterValues, urlweb, pathReport, PathWeb, fb_WebCR,
                         fb_UserID, fb_UserPass, fb_UserDB);

                string Path = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(outputFileName);

                string outputFileNameDown2 = download(outputFileName, Path);

                pt.printPDF(Log.cbPrintName.ToString(), outputFileNameDown2, outputFileNameDown2);
            }
            // The audit row goes to the logs table whichever backend ran. Its text takes the guide
            // from guiasc.guia rather than from Numero.
            Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'I','" + Log.usuarioID + "','Digitacion','Impresion de Etiqueta Guia : " + guiasc.guia + "','" + Log.CompaniaID + "'", "logs");
        }

        /// <summary>
        /// Fetches filepathD, a URL or any address WebClient accepts, into filepath and returns
        /// filepath unchanged. It first creates the fb_rootD folder, which callers use as the
        /// parent of filepath.
        /// </summary>
        public string download(string filepathD, string filepath)
        {
            WebClient webClient = new WebClient();

            if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }

            webClient.DownloadFile(filepathD, filepath);

            return filepath;
        }

        /// <summary>
        /// Reads the scale once per package. After a weight above PesoMinimo sets pesoleido, later
        /// calls do nothing until pesoleido is cleared.
        /// </summary>
        private void Leerbalanza()
        {
            if (!pesoleido)
            {
                string myPortName = System.Configuration.ConfigurationManager.AppSettings["PortBZ"].ToString();
                // A PortBZ value containing "USB" selects the USB scale; any other value is taken
                // as a serial port name. Both readings pass through GetPesoLimites.
                if (myPortName.Contains("USB"))
                {
                    double peso = GetPesoLimites(GetWeightUSB(myPortName, lparametros.FirstOrDefault(x => x.ParametroID == "ComandoBalanza").ParametroValor));

                    // A positive reading is always shown, but it counts as read only when strictly
                    // above PesoMinimo. With PesoMinimo "0.5", a reading of 0.5 shows and is read
                    // again next time, while 2.3 sets pesoleido.
                    if (peso > 0)
                    {
                        sePeso.Text = peso.ToString();
                        if (peso > double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoMinimo").ParametroValor))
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
                        // A zero or negative result shows 0 and leaves the next call free to read
                        // again.
                        sePeso.Text = ("0");
                        pesoleido = false;
                    }
                }
                else
                {
                    double peso = GetPesoLimites(GetWeight(myPortName, lparametros.FirstOrDefault(x => x.ParametroID == "ComandoBalanza").ParametroValor));

                    if (peso > 0)
                    {
                        sePeso.Text = peso.ToString();
                        if (peso > double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoMinimo").ParametroValor))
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
                        sePeso.Text = ("0");
                        pesoleido = false;
                    }
                }
            }
        }


        /// <summary>
        /// Reads the USB scale; PortName and ReadScaleCommand play no part here. A scale that fails
        /// to connect, or a null weight, gives 0.
        /// </summary>
        public double GetWeightUSB(string PortName, string ReadScaleCommand)
        {
            double? outweight;
            bool? outunit;

            ScaleInterface.USBScale myScale = new ScaleInterface.USBScale();

            myScale.Connect();

            if (myScale.IsConnected)
            {
                myScale.GetWeight(out outweight, out outunit);
                myScale.DebugScaleData(); // show on console
                // Disconnects only on the connected path, since no session exists otherwise.
                myScale.Disconnect();
            }
            else
            {
                outweight = 0;
            }
            return outweight ?? 0;
        }

        /// <summary>
        /// Polls a serial scale and returns its reading as a double. A read timeout, an error
        /// opening or writing the port, or an empty final value all return 0.
        /// </summary>
        public double GetWeight(string PortName, string ReadScaleCommand)
        {
            string finalvalue = "";

            // Setup the port
            SerialPort port = new SerialPort(PortName, 9600, Parity.None, 8, StopBits.One);
            // Lines end with a carriage return, so WriteLine appends \r to the command and
            // ReadLine stops at the first \r.
            port.NewLine = "\r";
            // Each write and read gives up after 500 ms, which bounds how long one poll can block
            // the caller.
            port.WriteTimeout = 500;
            port.ReadTimeout = 500;

            try
            {
                // Open the port for communications
                port.Open();


                // Wait until we get data
                while (finalvalue == "")
                {


                    // Clean the input and output queues
                    port.DiscardInBuffer();
                    // Both buffers are cleared before each poll so old bytes are not taken as the
                    // reply to this command.
                    port.DiscardOutBuffer();

                    // Poll the scale for a reading
                    // Note: you may need to modify this depending on your scale
                    port.WriteLine(ReadScaleCommand);

                    // Wait for a response
                    try
                    {
                        // An empty line keeps the loop polling; any non-empty line ends it.
                        finalvalue = port.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        // A timeout ends polling at once with an empty value, which becomes 0
                        // below.
                        finalvalue = "";
                        break;
                    }
                }

                port.Close();
            }

            // Check for any errors
            catch (Exception)
            {
                port.Close();
                finalvalue = "0";
            }

            // Turns the empty value left by a timeout into 0 so the parse below succeeds.
            if (finalvalue == "")
            {
                finalvalue = "0";
            }

            return double.Parse(finalvalue.Replace("\u0002", ""));
        } //get weight


        /// <summary>
        /// Removes the border from the editor losing focus. Each branch runs only when
        /// sender.ToString() equals that exact DevExpress type name.
        /// </summary>
        private void tbTracking_Leave(object sender, EventArgs e)
        {
            if (sender.ToString() == "DevExpress.XtraEditors.ButtonEdit")
            {
                ((ButtonEdit)sender).BorderStyle = BorderStyles.NoBorder;
                ((ButtonEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }

            if (sender.ToString() == "DevExpress.XtraEditors.LookUpEdit")
            {
                ((LookUpEdit)sender).BorderStyle = BorderStyles.NoBorder;
                ((LookUpEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
            if (sender.ToString() == "DevExpress.XtraEditors.SpinEdit")
            {
                ((SpinEdit)sender).BorderStyle = BorderStyles.NoBorder;
                ((SpinEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
            if (sender.ToString() == "DevExpress.XtraEditors.TextEdit")
            {
                ((TextEdit)sender).BorderStyle = BorderStyles.NoBorder;
                ((TextEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Calls SetSuplidor with c's ID and name, fills the supplier boxes only when a name is
        /// present, then moves focus. The focus target is the same on every path: bCliente when
        /// ClienteFocus is "Codigo" in any letter case (for example "codigo"), else bClienteNombre.
        /// </summary>
        public void ChageDatasSuplidores(Clientes c)
        {
            SetSuplidor(c.Idcliente, c.ClienteNombre);
            if (c != null)
            {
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
        }

        private void bSuplidor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts the lookup; other keys are ignored.
            if (e.KeyCode == Keys.Enter)
            {
                Clientes c = new Clientes();

                // The typed code passes through LenCliente before the lookup, and that value is
                // used for both the direct match and the search filter.
                string txtSuplidor = LenCliente(bSuplidor.Text);

                c = Log.Utilidades.GetClientes(txtSuplidor, Log, "");
                // A non-null Idcliente means a direct match. Otherwise the search flyout opens
                // with a LIKE filter on the typed code.
                if (c.Idcliente != null)
                {
                    ChageDatasSuplidores(c);

                    // With SuplidorPrimero "1", focus goes to the client fields; otherwise the
                    // container list opens next. The same choice follows the search flyout below.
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
                    // The filter is itself SQL text that builds a quoted string with char(39), so
                    // the code is quoted twice: O'Brien becomes O''''Brien, and after two levels
                    // of unquoting it is O'Brien again.
                    UcsSuplidores ucs = new UcsSuplidores(Log, "'SuplidorID like' + char(39) + '%" + SqlTexto(SqlTexto(txtSuplidor)) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);

                    FlyoutDialog.Show(this, ucs);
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
        }
    }
}
