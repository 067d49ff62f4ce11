/*
 * After a receipt is saved, GuardarBack sends notifications through SendMails, may print a label,
 * queues photo uploads and writes a package row to MySQL when a connection string is configured.
 * Push, WhatsApp, email and photo work is queued on the ThreadPool or Task.Run, so it finishes
 * after the caller returns, and exceptions in those parts are caught and discarded. ImprimirWHR
 * and ImprimirWHRP render a report to PDF through the print web service, download it and print it.
 * limpiarCntroles and limpiarCntrolesV reset the entry form for the next package, keeping fields
 * whose pinning checkboxes are ticked.
 */
using BarcodeLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using sylaTro.WebReference;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using System.Media;
using System.Timers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Customization;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;
using Google.Cloud.Vision.V1;

namespace sylaTro
{
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// Order: notifications, optional label, photo uploads, then the MySQL insert. seFOB must
        /// parse as a double, because double.Parse at the SendMails call sits outside any try here
        /// and an exception would stop all later steps.
        /// </summary>
        private void GuardarBack(string TransaccionID, string guias, string Descripcion, string RecibeID, List<Fotos> lss, string seFOB, string tracking)
        {
            SendMails(guias, ckfacturagenerica.Checked, RecibeID, double.Parse(seFOB));
            // The string comparison is case-sensitive, so only the exact value "Activo" triggers
            // label printing.
            if (PL("ATrEtiqueta") == "Activo")
            {
                ImprimirEtiquetaTR();
            }
            if (lss.Count > 0)
            {
                // Duplicates are grouped by path ignoring case and only the first of each group is
                // kept, so C:\a.jpg and c:\A.JPG upload once.
                List<Fotos> unicas = lss.GroupBy(f => f.Paths, StringComparer.OrdinalIgnoreCase)
                          .Select(g => g.First())
                          .ToList();

                foreach (Fotos f in unicas)
                {
                    // Each work item gets its own dictionary as state; Adjuntar runs later on a
                    // pool thread, possibly after this method has returned.
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    d.Add("Fotos", f);
                    d.Add("guias", guias);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(Adjuntar), d);
                }
            }
            try
            {
                string Conmysql = PL("Conmysql");

                // With no Conmysql setting the whole MySQL export is skipped; any failure inside
                // it lands in the empty catch and only abandons the insert.
                if (!string.IsNullOrEmpty(Conmysql))
                {
                    int serie = 0;
                    // SerieAB must split on '|' into at least two parts, the second an integer;
                    // for example "A|15" gives series 15.
                    string[] serie2 = Log.SerieAB.ToString().Split('|');
                    serie = int.Parse(serie2[1].ToString());
                    dbmysql dbmysqlr = new dbmysql(Conmysql);
                    // Pieces and weight are totals over Log.ldPaquetes, parsed with the current
                    // culture; for example Piezas "2" and "3" give Pieces "5", and Peso "1.5" and
                    // "4" give 5.5. The tracking number comes from the first package, so an empty
                    // list throws here.
                    AiPackage ai = new AiPackage() { amount = 0, company_id = 1, datestart = DateTime.Now.Date, declared_value = double.Parse(seFOB), delete = "0", description = Descripcion, Freight = 0, invoice = 0, invoice_status = "Pendiente", Pieces = Log.ldPaquetes.Sum(x => int.Parse(x.Piezas)).ToString(), s8_trackingnumber = Log.ldPaquetes[0].Tracking, series = serie, Shippier = bSuplidorNombre.Text, status = "A", TypeDoc = "", weight = Log.ldPaquetes.Sum(x => double.Parse(x.Peso)) };
                    // The user id is looked up by the client identification from ClienteRNC; if
                    // the returned text is not an integer, int.Parse throws and the insert is
                    // abandoned.
                    ai.user_id = int.Parse(dbmysqlr.ExecutarGet("SELECT id FROM auth_user WHERE identificacion='" + EscaparSql(Log.Utilidades.ClienteRNC(Log.CompaniaID, bCliente.Text)) + "'"));
                    Insert i = new Insert("packages");
                    Type tipo = ai.GetType();

                    // Each public property of AiPackage becomes a backtick-quoted column of the
                    // same name, so renaming a property renames the target column. Every value is
                    // written as a quoted string literal.
                    foreach (var property in tipo.GetProperties())
                    {
                        if (property.Name == "datestart")
                        {
                            // datestart is written as yyyy-MM-dd rather than the culture-dependent
                            // DateTime text, e.g. '2024-03-05'.
                            i.Add("`" + property.Name + "`", "'" + DateTime.Parse(property.GetValue(ai, null)?.ToString()).Date.ToString("yyyy-MM-dd") + "'");
                        }
                        else
                        {
                            // A null property value stays null through EscaparSql and concatenates
                            // as an empty string, giving ''.
                            i.Add("`" + property.Name + "`", "'" + EscaparSql(property.GetValue(ai, null)?.ToString()) + "'");
                        }

                    }
                    string sql = i.ToString();
                    dbmysqlr.Executar(sql);
                }
            }
            catch { }
        }
        /// <summary>
        /// Doubles each backslash and single quote so the value can sit inside a single-quoted
        /// MySQL literal, e.g. it's becomes it''s; null is returned as null.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor?.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Collects report-service settings and the mail account, then dispatches push, WhatsApp
        /// and email notices for the guide, and optionally renders, prints and mails a generic
        /// invoice. Exceptions before the try further down propagate to GuardarBack.
        /// </summary>
        private void SendMails(string guias, bool ckfacturagenerica, string RecibeID, double seFOB)
        {
            wsPrint.printSoapClient pr = new wsPrint.printSoapClient();
            PrintTool printTool = new PrintTool();
            string tipoRep1 = "PDF";
            // Looks up the first package, whose number is the guide plus "0001" (guide 123 gives
            // 1230001); its route id decides the mail account below.
            string a1 = Log.Utilidades.GetGuiaDatoV2(Log, guias + "0001").idruta;
            string cNombreRep1 = PL("RepEtiquetas");
            string sParametros22 = Log.CompaniaID + "|" + Log.OficinaID + "|" + guias + "|";
            string dir_remote_path = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
            string dir_root_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
            string dir_report_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + cNombreRep1;
            // The report-service URL and credentials are read from app settings and passed through
            // Util.Descriptar before use.
            string cWebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);
            string cUserID = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);
            string cUserPass = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);
            string cUserDB = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);
            string CompaniaID1 = Log.Utilidades.GetCompaniaNC(Log, Log.CompaniaID, Log.token);
            // When the office has its own SMTP ("1"), the account key becomes company id plus
            // route id, e.g. "01" and "7" give "017"; otherwise the GetCompaniaNC value is used.
            if (Log.Utilidades.getOficinaSmtp(a1, Log.CompaniaID) == "1")
            {
                CompaniaID1 = Log.CompaniaID + a1;
            }

            // One MailSender is built for the chosen account and shared by every queued receipt
            // email below.
            MailSender mail = new MailSender(Log, CompaniaID1, MailConf(CompaniaID1));

            // A declared value of exactly zero selects the RecibidoMiaFOB template; any other
            // value selects RecibidoMia.
            string tipo = seFOB == 0 ? "RecibidoMiaFOB" : "RecibidoMia";
            string TokenID2 = Log.token;
            string Cuerpo = Log.Utilidades.MasivoSmtpCuerpo(Log, Log.CompaniaID, tipo, guias, "RecibidoMia");
            string Para2 = Log.Utilidades.MailPara(Log, Log.CompaniaID, guias);
            string Mensaje = "Usted Ha recibido en Miami Paq:" + guias;
            // Push runs only when PushActivo is "1" and the recipient id is not "0". All settings
            // are read here on the calling thread and packed into one dictionary, which SendPush
            // receives as its state on a pool thread.
            if (PL("PushActivo") == "1" && RecibeID != "0")
            {
                string SMSUser = string.Empty; string SMSPass = string.Empty;
                string Celular = Log.Utilidades.ClienteIDTelefono(RecibeID, Log.CompaniaID);
                string SMSActivo = PL("SMSActivo");
                string PushKey = PL("PushKey");
                string PushPass = PL("PushPass");
                SMSUser = PL("SMSUSer");
                SMSPass = PL("SMSPass");

                Dictionary<string, string> push = new Dictionary<string, string>();
                push.Add("RecibeID", RecibeID);
                push.Add("Celular", Celular);
                push.Add("Mensaje", Mensaje);
                push.Add("User", SMSUser);
                push.Add("Pass", SMSPass);
                push.Add("Lordanor", PL("PushActivoLordanor"));
                push.Add("CompaniaID", Log.CompaniaID);
                push.Add("Guia", guias);
                push.Add("SMSActivo", SMSActivo);
                push.Add("PushKey", PushKey);
                push.Add("PushPass", PushPass);
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendPush), push);

            }
            // WhatsApp reads its flags through PV rather than PL and also needs a recipient other
            // than "0". The guide details are loaded synchronously, and indexing the first result
            // throws out of this method when nothing matches.
            if (PV("WSActivo") == "1" && RecibeID != "0")
            {
                // The filter is text that builds the quoted condition itself, using char(39) for
                // each single quote, so it evaluates to G.CompaniaID='01' and G.Guia='123' for
                // company 01 and guide 123.
                guias guias_ = Log.Utilidades.GetGuiasDatos(Log, "'G.CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + ' and G.Guia='+ char(39) + '" + guias + "' + char(39)")[0];
                string Celular = Log.Utilidades.ClienteIDTelefono(RecibeID, Log.CompaniaID);
                // This text body is sent only by the Ultramsg branch; the WATI and Twilio branches
                // send the guide fields as template values instead.
                Mensaje
        = "Estimado cliente\u00A0**" + guias_.RecibeNombre + "**" + Environment.NewLine.ToString() + "Le informamos hemos recibido \u00A0en nuestro almacén de Miami el siguiente paquete:" + Environment.NewLine.ToString() + "Membresía#: **" + guias_.idcliente + "**" + Environment.NewLine.ToString() + "Recepción No: **" + guias + "**" + Environment.NewLine.ToString() + "Suplidor: " + guias_.suplidorNombre + Environment.NewLine.ToString() + "Servicio\t:" + guias_.ProductoNombre + Environment.NewLine.ToString() + "Contenido: " + guias_.Contenido + Environment.NewLine.ToString() + "Tracking: " + guias_.Tracking + Environment.NewLine.ToString() + "Peso: " + guias_.peso + " lbs" + Environment.NewLine.ToString() + "Volumen: " + guias_.Volumen;
                // Credentials are read before Task.Run, so the background task captures plain
                // strings; only the provider flags are read inside it.
                string InstanciaID = PV("WSInstanciaID");
                string token = PV("WStoken");
                string accountSid = PV("TWILIO_ACCOUNT_SID");
                string authToken = PV("TWILIO_AUTH_TOKEN");
                string TWILIO_WS_Sender = PV("TWILIO_WS_Sender");
                string Watitoken = PV("WATI_AUTH_TOKEN");
                string watitemplate = PV("WATI_TEMPLATEFORM");
                string watitendaid = PV("WATI_Tendaid");
                // Fire-and-forget: the task runs on a pool thread, and any exception inside it is
                // caught and discarded.
                Task.Run(() => {
                    try
                    {
                        // Provider precedence: Ultramsg when its flag is "1", else WATI when its
                        // flag is "1", else Twilio.
                        if (PV("Ultramsg") == "1")
                        {
                            SendWS(InstanciaID, token, Celular, Mensaje);
                        }
                        else if (PV("WATI") == "1")
                        {
                            wati.sendTemplateMessage(watitendaid, Celular, watitemplate, Watitoken, guias_.idcliente, guias_.RecibeNombre, guias_.guia, guias_.suplidorNombre, guias_.ProductoNombre, guias_.Contenido, guias_.Tracking, guias_.peso, guias_.Volumen);
                        }
                        else
                        {

                            Twilio.TwilioClient.Init(accountSid, authToken);
                            // Twilio content variables are keyed "1" to "10" and serialized to
                            // JSON, e.g. {"1":"name","2":"Miami",...}.
                            Dictionary<string, object> values = new Dictionary<string, object>();
                            values.Add("1", guias_.RecibeNombre);
                            values.Add("2", "Miami");
                            values.Add("3", guias_.idcliente);
                            values.Add("4", guias);
                            values.Add("5", guias_.suplidorNombre);
                            values.Add("6", guias_.ProductoNombre);
                            values.Add("7", guias_.Contenido);
                            values.Add("8", guias_.Tracking);
                            values.Add("9", guias_.peso);
                            values.Add("10", guias_.Volumen);
                            // Strips parentheses, spaces and dashes and adds a leading + when
                            // there is none, so (809) 555-1234 becomes +8095551234.
                            Celular = Celular.Contains("+") ? Celular.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "") : "+" + Celular.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                            // A number not containing "+1" gets 1 inserted after the plus, so
                            // +8095551234 becomes +18095551234.
                            Celular = Celular.Contains("+1") ? Celular : Celular.Replace("+", "+1");
                            PhoneNumber to = new PhoneNumber("whatsapp:" + Celular);
                            PhoneNumber from = new PhoneNumber("whatsapp:" + TWILIO_WS_Sender);
                            string contentsid = "MG_MESSAGING_SERVICE_SID";
                            string contentTemplatename = "HX_CONTENT_TEMPLATE_SID";
                            // Sends through the messaging service and content template, with the
                            // variables as JSON; the returned message is not used.
                            var message = MessageResource.Create(
                                        from: from,
                                        to: to,
                                        messagingServiceSid: contentsid,
                                        contentSid: contentTemplatename,
                                        contentVariables: JsonConvert.SerializeObject(values));

                        }
                    }
                    catch { }
                });
            }
            // An empty MailRecibido setting counts as "1", so receipt emails are sent unless the
            // setting says otherwise.
            string MailRecibido
             = PL("MailRecibido") == "" ? "1" : PL("MailRecibido");
            try
            {
                if (MailRecibido == "1")
                {
                    // Para2 is ';'-separated, and empty entries, such as one after a trailing ';',
                    // are skipped. Each address gets its own dictionary and its own queued
                    // SendEmails call.
                    foreach (string rr in Para2.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(rr))
                        {
                            Dictionary<string, string> sendmail = new Dictionary<string, string>();
                            sendmail.Add("TokenID", TokenID2);
                            sendmail.Add("De", "");
                            sendmail.Add("Tema", Log.Utilidades.MailTemplateTema(tipo, Log));
                            sendmail.Add("Html", "True");
                            sendmail.Add("Adjuntos", "");
                            sendmail.Add("Comando", "");
                            sendmail.Add("CompaniaID", CompaniaID1);
                            sendmail.Add("Para", rr);
                            sendmail.Add("Cc", "");
                            sendmail.Add("BCc", "");
                            sendmail.Add("Cuerpo", Cuerpo);
                            sendmail.Add("Numero", guias);
                            ThreadPool.QueueUserWorkItem(new WaitCallback(mail.SendEmails), sendmail);
                        }
                    }
                }
                // The generic invoice uses the first cell of ds's first table, so ds must already
                // hold the saved guide. The PDF is rendered by the report service, downloaded,
                // printed when GenericaFactPrint is "1", then mailed as an attachment.
                if (ckfacturagenerica)
                {
                    PrintTool Sofficialprint = new PrintTool();
                    string valores = Log.Utilidades.GetGuia(ds.Tables[0].Rows[0][0].ToString(), Log);
                    string tipoRep = "PDF";
                    string cNombreRep = PL("RepFacturaGenerica");
                    string sParametros2 = Log.CompaniaID + "|" + Log.OficinaID + "|" + valores + "|";
                    string[] se = sParametros2.Split('|');

                    string dirr_remote_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + cNombreRep;
                    // Arguments follow the same order as in ImprimirWHRP: report name, format,
                    // parameters, export URL, report file path, export folder, then the four
                    // credentials.
                    string Farchivo = pr.imprimirPDF(cNombreRep, tipoRep, sParametros2, dir_remote_path, dirr_remote_path, dir_root_path, cWebCR, cUserID, cUserPass, cUserDB);
                    // The local copy keeps the server file name under fb_rootD; the path download
                    // returns is used for both printing and the attachment.
                    string Clocalstring = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(Farchivo);
                    string rutaarchivo = download(Farchivo, Clocalstring);
                    string filen = Farchivo;
                    if (PL("GenericaFactPrint") == "1")
                    {

                        Sofficialprint.printPDF(Log.cbPrintNameFact.ToString(), rutaarchivo, rutaarchivo);
                    }
                    // Each ';'-separated address in GenericaFactEmail gets the invoice PDF
                    // attached.
                    string Emails = PL("GenericaFactEmail");
                    foreach (string rr in Emails.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(rr))
                        {
                            // Here the account key is always the plain GetCompaniaNC value,
                            // without the route suffix chosen above.
                            CompaniaID1 = Log.Utilidades.GetCompaniaNC(Log, Log.CompaniaID, Log.token);
                            TokenID2 = Log.token;
                            Cuerpo = "Mensaje Automatico <BR> FActura Generada para <br> Guia :" + valores + "<BR> Tracking " + Log.ldPaquetes[0].Tracking;
                            Dictionary<string, string> sendmail = new Dictionary<string, string>();
                            sendmail.Add("TokenID", Log.token);
                            sendmail.Add("De", "");
                            sendmail.Add("Tema", "Factura Generada para la Guia :" + valores);
                            sendmail.Add("Html", "True");
                            sendmail.Add("Adjuntos", rutaarchivo);
                            sendmail.Add("Comando", "");
                            sendmail.Add("CompaniaID", CompaniaID1);
                            sendmail.Add("Para", rr);
                            sendmail.Add("Cc", "");
                            sendmail.Add("BCc", "");
                            sendmail.Add("Cuerpo", Cuerpo);
                            sendmail.Add("Numero", valores);
                            ThreadPool.QueueUserWorkItem(new WaitCallback(mail.SendEmails), sendmail);
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Prints Document_WR for the given guide with no value threshold and no exception
        /// handling, so service, download or print failures reach the caller.
        /// </summary>
        public void ImprimirWHRP(string GuiaID)
        {
            wsPrint.printSoapClient pr = new wsPrint.printSoapClient();
            PrintTool Sofficialprint = new PrintTool();
            string tipoRep = "PDF";
            string cNombreRep = "Document_WR.rpt";
            // Report parameters are company, office and guide joined by '|' with a trailing '|',
            // e.g. "01|02|123|".
            string sParametros2 = Log.CompaniaID + "|" + Log.OficinaID + "|" + GuiaID + "|";
            string[] se = sParametros2.Split('|');
            string dir_remote_path = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
            string dir_root_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

            string dir_report_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + cNombreRep;


            string cWebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);
            string cUserID = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);
            string cUserPass = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);
            string cUserDB = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);
            string archivo = pr.imprimirPDF(cNombreRep, tipoRep, sParametros2, dir_remote_path, dir_report_path, dir_root_path, cWebCR, cUserID, cUserPass, cUserDB);
            string localstring = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(archivo);
            string rutaarchivo = download(archivo, localstring);
            string filen = archivo;

            Sofficialprint.printPDF(Log.cbPrintNameFact.ToString(), rutaarchivo, rutaarchivo);
        }
        /// <summary>
        /// Prints the same report as ImprimirWHRP, but only when the threshold check below passes;
        /// every failure, including an unparsable WRFOB setting, is discarded by the catch.
        /// </summary>
        public void ImprimirWHR(string GuiaID, bool ckWHR)
        {
            try
            {
                wsPrint.printSoapClient pr = new wsPrint.printSoapClient();
                PrintTool Sofficialprint = new PrintTool();
                // The single | does not short-circuit, so WRFOB is parsed even when ckWHR is true.
                // With WRFOB 100, a FOB of 150 prints and a FOB of 50 prints only when ckWHR is
                // set.
                if (seFOB.Value >= decimal.Parse(PL("WRFOB")) | ckWHR)
                {
                    string tipoRep = "PDF";
                    string cNombreRep = "Document_WR.rpt";
                    string sParametros2 = Log.CompaniaID + "|" + Log.OficinaID + "|" + GuiaID + "|";
                    string[] se = sParametros2.Split('|');
                    string dir_remote_path = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                    string dir_root_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";

                    string dir_report_path = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + cNombreRep;


                    string cWebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);
                    string cUserID = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);
                    string cUserPass = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);
                    string cUserDB = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);
                    string archivo = pr.imprimirPDF(cNombreRep, tipoRep, sParametros2, dir_remote_path, dir_report_path, dir_root_path, cWebCR, cUserID, cUserPass, cUserDB);
                    string localstring = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(archivo);
                    string rutaarchivo = download(archivo, localstring);
                    string filen = archivo;

                    Sofficialprint.printPDF(Log.cbPrintNameFact.ToString(), rutaarchivo, rutaarchivo);
                }
            }
            catch { }

        }
        /// <summary>
        /// Reads the whole file into memory and returns it as Base64; a missing file throws.
        /// </summary>
        private string GetBits(string bmp)
        {
            string data = "";
            byte[] fileArray;
            fileArray = System.IO.File.ReadAllBytes(bmp);
            data = Convert.ToBase64String(fileArray);
            return data.ToString();
        }
        /// <summary>
        /// Resets the entry form for the next package, as limpiarCntroles does, but leaves
        /// guiaPrealeta, sincontenidoss, sbEditarCliente and PaquetesDel untouched.
        /// </summary>
        private void limpiarCntrolesV(object v)
        {
            seManejo.Value = 0;
            ckDireccionIncorrecto.Checked = false;
            guardo = true;
            simpleButton27.Visible = false;
            tbPaqReferencia.Text = "";
            categoriaselect = false;
            Editando = false;
            lscan.Text = "0";
            trackingleido = false;
            estrackingtProcesado = false;
            dtGuiasOld = new DataSet();
            dtGuiasPaqOld = new DataSet();
            tbSED.Text = "";
            simpleButton1.Visible = false;
            lError.Text = "";
            ckWHR.Checked = false;
            ckCam.Checked = false;
            ckTracking.Checked = false;
            ckSemejantes.Checked = false;
            tbInoviceNumero.Text = "";

            lGuiasProductos = new List<coGuiasProductos>();

            // Binds a fresh empty product list and refreshes the grid so no rows from the previous
            // entry remain.
            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();

            // Each pinning checkbox (ckFijar, ckClienteFijar, ckTransportista, ceDescripcion,
            // ceFijarCategoria, ckEnvases, ckPeso) keeps its field for the next entry; unpinned
            // fields are cleared.
            if (!ckFijar.Checked)
            {
                bSuplidor.Text = "";
                bSuplidorNombre.Text = "";
            }
            cePRePago.Checked = false;
            lGuiasProductos = new List<coGuiasProductos>();

            ceSeguro.Checked = false;
            // The generic-invoice box is ticked by default only when GenerarFactGenerica is "1".
            if (PL("GenerarFactGenerica") == "1")
            {
                ckfacturagenerica.Checked = true;
            }
            else
            {
                ckfacturagenerica.Checked = false;
            }

            if (PL("PaqueteReferencia") == "1")
            {
                tbPaqReferencia.Visible = true;
            }
            else
            {
                tbPaqReferencia.Visible = false;
            }
            if (!ckClienteFijar.Checked)
            {
                bCliente.Text = "";
                bClienteNombre.Text = "";
            }
            seFOB.Text = "0";
            tbTracking2.Text = "";
            ckstackable.Checked = false;
            if (!ckTransportista.Checked)
                cbTransportista.EditValue = -1;


            if (!ceDescripcion.Checked)
            {
                teDescripcion.Text = "";
                cbContenido.EditValue = null;
                cbContenido.RefreshEditValue();
                cbContenido.RefreshEditValue();
                tbContenidoID.Text = "";
            }

            if (!ceFijarCategoria.Checked)
            {

                // First unchecks every category, then checks each item described as NORMAL and
                // makes the last such item the EditValue; if none matches, no category is
                // selected.
                for (int m = 0; m != cbCategoria.Properties.Items.Count; m++)
                    cbCategoria.Properties.Items[m].CheckState = CheckState.Unchecked;

                for (int m = 0; m != cbCategoria.Properties.Items.Count; m++)
                {

                    if (cbCategoria.Properties.Items[m].Description == "NORMAL")
                    {
                        cbCategoria.EditValue = cbCategoria.Properties.Items[m].Value;
                        cbCategoria.Text = "NORMAL";
                        cbCategoria.Properties.Items[m].CheckState = CheckState.Checked;

                    }
                }


            }






            if (!ckEnvases.Checked)
                cbEnvases.EditValue = null;
            seCanM.EditValue = 1;
            pesoleido = false;
            // Replaces Log.ldPaquetes with a new list. GuardarBack and SendMails read that list,
            // so they must run before this reset.
            Log.ldPaquetes = new List<Paquetes>();
            gridControl1.DataSource = Log.ldPaquetes;
            barStaticItem1.Caption = string.Empty;
            guiasc = new guias();
            guiasc.idguia = null;
            // Unpinned tracking shows N/A. Pinned tracking moves focus to supplier when
            // SuplidorPrimero is "1", otherwise to client code or name by ClienteFocus, compared
            // ignoring case. The tbTracking.Focus at the end runs in both cases.
            if (!ckfijarTracking.Checked)
            {
                tbTracking.Text = "N/A";
            }
            else
            {
                if (PL("SuplidorPrimero") == "1")
                {
                    bSuplidorNombre.Focus();
                }
                else
                {
                    if (PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                    {
                        bCliente.Focus();
                    }
                    else
                    {
                        bClienteNombre.Focus();
                    }
                }

            }

            seFobs.Text = "0";
            ckREtener.Checked = false;
            memoEdit1.EditValue = "";
            sePiezas.Text = "1";
            seLargo.Text = "0";
            if (!ckPeso.Checked)
                sePeso.Text = "0";
            seVol.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";
            // Shows the next GV document number in the status bar.
            string valor = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV", false);
            barStaticItem3.Caption = valor;
            // Each new entry gets its own IDADJunto Guid and an empty photo list.
            IDADJunto = Guid.NewGuid().ToString();
            barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            lfotos = new List<Fotos>();
            ckSemejantes.Checked = false;

            // Reloads the MetaD target and this user's package count into Log.
            Log.Meta = PL("MetaD");
            Log.Digitado = Log.Utilidades.GetPaquetesPorUsuario(Log.usuarioID, Log).ToString();
            tbTracking.Focus();
        }
        /// <summary>
        /// Same reset as limpiarCntrolesV, plus guiaPrealeta, sincontenidoss, sbEditarCliente and
        /// PaquetesDel; the category reset simply happens earlier in the sequence.
        /// </summary>
        private void limpiarCntroles()
        {
            seManejo.Value = 0;
            guiaPrealeta = "";
            ckDireccionIncorrecto.Checked = false;
            simpleButton27.Visible = false;
            guardo = true;
            tbPaqReferencia.Text = "";
            categoriaselect = false;
            Editando = false;
            lscan.Text = "0";
            trackingleido = false;
            estrackingtProcesado = false;
            sincontenidoss = false;
            tbContenidoID.Text = "";
            simpleButton1.Visible = false;
            ckWHR.Checked = false;
            ckCam.Checked = false;
            if (!ceFijarCategoria.Checked)
            {
                for (int m = 0; m != cbCategoria.Properties.Items.Count; m++)
                    cbCategoria.Properties.Items[m].CheckState = CheckState.Unchecked;

                for (int m = 0; m != cbCategoria.Properties.Items.Count; m++)
                {

                    if (cbCategoria.Properties.Items[m].Description == "NORMAL")
                    {
                        cbCategoria.EditValue = cbCategoria.Properties.Items[m].Value;
                        cbCategoria.Text = "NORMAL";
                        cbCategoria.Properties.Items[m].CheckState = CheckState.Checked;

                    }
                }


            }
            lError.Text = "";
            sbEditarCliente.Visible = false;
            dtGuiasOld = new DataSet();
            dtGuiasPaqOld = new DataSet();

            ckTracking.Checked = false;
            ckSemejantes.Checked = false;

            tbInoviceNumero.Text = "";
            tbSED.Text = "";

            lGuiasProductos = new List<coGuiasProductos>();

            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();
            pesoleido = false;
            if (!ckFijar.Checked)
            {
                bSuplidor.Text = "";
                bSuplidorNombre.Text = "";
            }
            cePRePago.Checked = false;
            lGuiasProductos = new List<coGuiasProductos>();

            ceSeguro.Checked = false;
            if (PL("GenerarFactGenerica") == "1")
            {
                ckfacturagenerica.Checked = true;
            }
            else
            {
                ckfacturagenerica.Checked = false;
            }

            if (PL("PaqueteReferencia") == "1")
            {
                tbPaqReferencia.Visible = true;
            }
            else
            {
                tbPaqReferencia.Visible = false;
            }
            if (!ckClienteFijar.Checked)
            {
                bCliente.Text = "";
                bClienteNombre.Text = "";
            }
            seFOB.Text = "0";
            tbTracking2.Text = "";
            ckstackable.Checked = false;
            if (!ckTransportista.Checked)
                cbTransportista.EditValue = -1;


            if (!ceDescripcion.Checked)
            {
                teDescripcion.Text = "";
                cbContenido.EditValue = null;
                cbContenido.RefreshEditValue();
                tbContenidoID.Text = "";
            }
            if (!ckEnvases.Checked)
                cbEnvases.EditValue = null;
            seCanM.EditValue = 1;
            Log.ldPaquetes = new List<Paquetes>();
            gridControl1.DataSource = Log.ldPaquetes;
            barStaticItem1.Caption = string.Empty;
            guiasc = new guias();
            guiasc.idguia = null;
            if (!ckfijarTracking.Checked)
            {
                tbTracking.Text = "N/A";
            }
            else
            {
                if (PL("SuplidorPrimero") == "1")
                {
                    bSuplidorNombre.Focus();
                }
                else
                {
                    if (PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                    {
                        bCliente.Focus();
                    }
                    else
                    {
                        bClienteNombre.Focus();
                    }
                }

            }

            seFobs.Text = "0";
            ckREtener.Checked = false;
            memoEdit1.EditValue = "";
            sePiezas.Text = "1";
            seLargo.Text = "0";
            if (!ckPeso.Checked)
                sePeso.Text = "0";
            seVol.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";

            string valor = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV", false);
            barStaticItem3.Caption = valor;
            IDADJunto = Guid.NewGuid().ToString();
            barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            lfotos = new List<Fotos>();
            ckSemejantes.Checked = false;

            Log.Meta = PL("MetaD");
            Log.Digitado = Log.Utilidades.GetPaquetesPorUsuario(Log.usuarioID, Log).ToString();
            // PaquetesDel is cleared only in this variant.
            PaquetesDel = new List<string>();
            tbTracking.Focus();
        }
        /// <summary>
        /// Left-pads to four characters with zeros, as PadLeft(4, '0') would: "7" gives "0007" and
        /// "42" gives "0042". Four or more characters, and the empty string, come back unchanged;
        /// null throws on Length.
        /// </summary>
        private string GetPos(string i)
        {
            string cpos = string.Empty;
            if (i.Length == 1)
            {
                cpos = "000" + i.ToString();
            }
            else if (i.Length == 2)
            {
                cpos = "00" + i.ToString();
            }
            else if (i.Length == 3)
            {
                cpos = "0" + i.ToString();
            }
            else { cpos = i.ToString(); }
            return cpos;
        }
    }
}
