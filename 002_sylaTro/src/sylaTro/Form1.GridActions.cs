/*
 * Handles the package grid and the capture form of a warehouse receiving screen, working mostly on
 * the shared in-memory package list in Log.ldPaquetes, which the grid is rebound to after every
 * change. Edit and delete take the focused row out of that list; delete also queues a SQL DELETE
 * in PaquetesDel for rows that already belong to a saved guia. Desconsolidation runs a stored
 * procedure, prints a label for the guia it returns and then sends push, WhatsApp and email
 * notices on background threads. The description editor cleans its text and, on Enter, looks up
 * content and category. Other handlers collect scanner images into lfotos and import an Excel
 * sheet into the ImportData table before running a processing procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.BarCodeGenerator;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraRichEdit;
using System.Data;
using sylaTro.wsPrint;
using Newtonsoft.Json;
using System.Net.Mail;
using RestSharp;
using DevExpress.XtraSplashScreen;
using HidLibrary;
using DevExpress.XtraLayout.Customization.Controls;
using sylaTro.wsSMS;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.Utils;
using Azure.AI.FormRecognizer.Models;
using sylaTro.Presenters;
using sylaTro.wsTransporte;
using DevExpress.XtraEditors.ViewInfo;
using System.Threading;
using System.Threading.Tasks;
using sylaTro.Interfaces;
using System.Net.Http;
using sylaTro.wsModuleLogin;
using System.Web;
using sylaTro.wsFacturacion;


using System.Data.OleDb;
using System.Data.SqlClient;
using ExcelDataReader;
using sylaTro.wsExcelImport;
using DevExpress.PivotGrid.OLAP.Native;
using DevExpress.XtraPrinting.Native.PageBuilder;
using Twilio;
using Twilio.Clients;
using Twilio.Types;
using Twilio.Rest.Api.V2010.Account;
using DevExpress.XtraReports.RuntimeFilter.Native.Model;
using sylaTro.wsInventory2023;


namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies every measurable field of the focused row into the capture editors and then
        /// removes that row from Log.ldPaquetes, so the grid no longer shows it while it is being
        /// edited. Nothing happens when the grid has no rows.
        /// </summary>
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int RowActual = gridView1.FocusedRowHandle;
            if (gridView1.RowCount > 0)
            {
                seAlto.Text = gridView1.GetRowCellValue(RowActual, "Alto").ToString();
                sePeso.Text = gridView1.GetRowCellValue(RowActual, "Peso").ToString();
                seAncho.Text = gridView1.GetRowCellValue(RowActual, "Ancho").ToString();
                seVol.Text = gridView1.GetRowCellValue(RowActual, "Volumen").ToString();
                seLargo.Text = gridView1.GetRowCellValue(RowActual, "Largo").ToString();
                teDescripcion.Text = gridView1.GetRowCellValue(RowActual, "descripcion").ToString();
                // The row's envase value is used as a lookup key to get its display text, and that
                // text is mapped back to a key, so EditValue receives the key that the lookup
                // editor itself holds for that text.
                string D = cbEnvases.Properties.GetDisplayValueByKeyValue(gridView1.GetRowCellValue(RowActual, "envase").ToString()).ToString();
                cbEnvases.EditValue = cbEnvases.Properties.GetKeyValueByDisplayText(D);
                seFobs.Text = gridView1.GetRowCellValue(RowActual, "FOB").ToString();
                sePiezas.Text = gridView1.GetRowCellValue(RowActual, "Piezas").ToString();
                tbTracking.Text = gridView1.GetRowCellValue(RowActual, "Tracking").ToString();
                tbTracking2.Text = gridView1.GetRowCellValue(RowActual, "Tracking2").ToString();
                // Kept in the form-level paqueteNo field so code outside this handler can tell
                // which package number is being edited.
                paqueteNo = gridView1.GetRowCellValue(RowActual, "PaqueteNO").ToString();


                // Without a loaded guia the rows have no database id yet, so Tracking identifies
                // the row; once a guia exists, idguiaPaquetes is matched instead. The matched
                // value is also shown in lidguiaPaquetes.
                if (guiasc.guia == null)
                {
                    this.lidguiaPaquetes.Text = gridView1.GetRowCellValue(RowActual, "Tracking").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.Tracking.ToString() == this.lidguiaPaquetes.Text));
                }
                else
                {
                    this.lidguiaPaquetes.Text = gridView1.GetRowCellValue(RowActual, "idguiaPaquetes").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.idguiaPaquetes.ToString() == this.lidguiaPaquetes.Text));
                }
                // Rebinding the list and calling RefreshDataSource makes the grid drop the removed
                // row; the list is changed in place, so without the refresh the view would keep
                // showing it.
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Does not send anything itself: it inserts one row into ColaWhatsapp with Estatus
        /// 'Pendiente', tagged with the current CompaniaID, for a separate process to pick up.
        /// Every value passes through SqlText before it is placed between quotes.
        /// </summary>
        private void SendWS(string instance68563, string token, string to, string body)
        {
            Log.Utilidades.InsertData("CompaniaID ,[To] ,instance ,body ,Estatus ,TokenID", "'" + SqlText(Log.CompaniaID) + "','" + SqlText(to) + "','" + SqlText(instance68563) + "','" + SqlText(body) + "','Pendiente','" + SqlText(token) + "'", "ColaWhatsapp");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a SQL string literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, and concatenating null adds nothing, so the
        /// column then gets an empty string rather than NULL.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits the focused package out of its consolidated guia by running SP_DesconsolidarWR.
        /// On success it prints a label for the guia the procedure returns, notifies the client by
        /// push, WhatsApp and email according to the settings, and then clears the controls. The
        /// wait form is closed on every path that follows its opening.
        /// </summary>
        private void desconsolidarWRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int RowActual = gridView1.FocusedRowHandle;
            if (gridView1.RowCount > 0)
            {
                SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
                string TransaccionID = gridView1.GetRowCellValue(RowActual, "idguiaPaquetes").ToString();
                string CargaID = gridView1.GetRowCellValue(RowActual, "idguia").ToString();
                string noPaquete = gridView1.GetRowCellValue(RowActual, "PaqueteNO").ToString();
                // The row whose PaqueteNO is "0001" is refused: an error text is shown, Error.wav
                // from the fb_media folder is played and the wait form is closed before returning.
                if (noPaquete == "0001")
                {
                    string rutaSonido = PL("fb_media") + "\\Error.wav";

                    lError.Text = "NO SE PUEDE DESCONSOLIDAR EL PAQUETE 001".ToUpper();
                    System.Media.SoundPlayer sonido = new System.Media.SoundPlayer(rutaSonido);
                    sonido.Play();
                    SplashScreenManager.CloseDefaultWaitForm();
                    return;
                }

                // The grid row only carries ids, so the package is loaded to get the Paquete value
                // the stored procedure needs.
                Paquetes paquete = Log.Utilidades.GetPaquete(CargaID, TransaccionID, Log);


                string sql = "exec SP_DesconsolidarWR '" + SqlText(Log.CompaniaID) + "','" + SqlText(Log.OficinaID) + "','" + SqlText(paquete.Paquete) + "','" + SqlText(Log.usuarioID) + "'";
                DataSet dp = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);

                // The DataSet must have rows for the rest to run; otherwise only the wait form is
                // closed and the controls keep their values.
                if (Log.Utilidades.GetRowData(dp))
                {

                    printSoapClient wsimp = new printSoapClient();
                    PrintTool impp = new PrintTool();

                    // The guia produced by the split is read from the first cell of the second
                    // result table, so the procedure has to return at least two tables in that
                    // order. This number drives the label, the email body, the recipient lookup
                    // and all the messages.
                    string guiaprint = dp.Tables[1].Rows[0][0].ToString();
                    printetiqueta(guiaprint);

                    // Every notification step sits in this try with an empty catch, so a failure
                    // in any of them still lets limpiarCntroles run and the wait form close.
                    try
                    {

                        string CompaniaNC = Log.Utilidades.GetCompaniaNC(Log, Log.CompaniaID, Log.token);
                        var mail = new MailSender(Log, CompaniaNC, MailConf(CompaniaNC));
                        // A zero value in seFOB selects the RecibidoMiaFOB template; any other
                        // value selects RecibidoMia.
                        string templateName = seFOB.Value == 0 ? "RecibidoMiaFOB" : "RecibidoMia";

                        string tokenID = Log.token;

                        string html = Log.Utilidades.MasivoSmtpCuerpo(Log, Log.CompaniaID, templateName, guiaprint, "RecibidoMia");

                        string Para = Log.Utilidades.MailPara(Log, Log.CompaniaID, guiaprint);
                        string ClienteID = bCliente.Text;

                        string Mensaje = "Usted Ha recibido en Miami Paq:" + guiaprint;
                        string pushactive = PL("PushActivo");
                        // A push is sent only when PL("PushActivo") is "1" and a client is set; a
                        // ClienteID of "0" skips both the push and the WhatsApp steps.
                        if (pushactive == "1" && ClienteID != "0")
                        {
                            string user = PL("SMSUSer");
                            string pass = PL("SMSPass");

                            string phone = Log.Utilidades.ClienteIDTelefono(ClienteID, Log.CompaniaID);

                            string activosms = PL("SMSActivo");
                            string pushkey = PL("PushKey");
                            string pushpass = PL("PushPass");


                            // All credentials and message fields go into one dictionary because a
                            // thread-pool callback takes a single state object.
                            Dictionary<string, string> pars = new Dictionary<string, string>();
                            pars.Add("RecibeID", ClienteID);
                            pars.Add("Celular", phone);
                            pars.Add("Mensaje", Mensaje);
                            pars.Add("User", user);
                            pars.Add("Pass", pass);
                            pars.Add("Lordanor", PL("PushActivoLordanor"));
                            pars.Add("CompaniaID", Log.CompaniaID);
                            pars.Add("Guia", guiaprint);
                            pars.Add("SMSActivo", activosms);
                            pars.Add("PushKey", pushkey);
                            pars.Add("PushPass", pushpass);

                            // Queued on the thread pool, so the handler continues without waiting
                            // and any failure inside SendPush does not reach this try.
                            ThreadPool.QueueUserWorkItem(SendPush, pars);
                        }

                        // The WhatsApp step is driven by settings read through PV, whereas the
                        // push and email steps use PL.
                        if (PV("WSActivo") == "1" && ClienteID != "0")
                        {
                            string Celular = Log.Utilidades.ClienteIDTelefono(ClienteID, Log.CompaniaID);
                            // Each value is escaped twice, so a quote inside it becomes four
                            // quotes, e.g. O'Neil becomes O''''Neil. The char(39) pieces supply
                            // the quotes around each value inside the built filter text. Only the
                            // first guia returned is used.
                            guias infoguia = Log.Utilidades.GetGuiasDatos(Log, "'G.CompaniaID=' + char(39) + '" + SqlText(SqlText(Log.CompaniaID)) + "' + char(39) + ' and G.Guia='+ char(39) + '" + SqlText(SqlText(guiaprint)) + "' + char(39)")[0];

                            Mensaje = "Estimado cliente" + "\u00A0" + "**" + infoguia.RecibeNombre + "**" + Environment.NewLine.ToString() +
                            "Le informamos hemos recibido " + "\u00A0" + "en nuestro almacén de Miami el siguiente paquete:" + Environment.NewLine.ToString() +
                            "Membresía#: **" + infoguia.idcliente + "**" + Environment.NewLine.ToString() +
                            "Recepción No: **" + guias + "**" + Environment.NewLine.ToString() +
                            "Suplidor: " + infoguia.suplidorNombre + Environment.NewLine.ToString() +
                            "Servicio\t:" + infoguia.ProductoNombre + Environment.NewLine.ToString() +
                            "Contenido: " + infoguia.Contenido + Environment.NewLine.ToString() +
                            "Tracking: " + infoguia.Tracking + Environment.NewLine.ToString() +
                            "Peso: " + infoguia.peso + " lbs" + Environment.NewLine.ToString() +
                            "Volumen: " + infoguia.Volumen;

                            string InstanciaID = PV("WSInstanciaID");
                            string token = PV("WStoken");

                            string accountSid = PV("TWILIO_ACCOUNT_SID");
                            string authToken = PV("TWILIO_AUTH_TOKEN");
                            string TWILIO_WS_Sender = PV("TWILIO_WS_Sender");

                            string Watitoken = PV("WATI_AUTH_TOKEN");
                            string watitemplate = PV("WATI_TEMPLATEFORM");
                            string watitendaid = PV("WATI_Tendaid");

                            // Runs in the background with its own catch that swallows errors, so a
                            // failed WhatsApp send is neither reported nor able to stop the email
                            // step that follows.
                            var task = Task.Run(() =>
                            {
                                try
                                {
                                    // Exactly one channel is used: Ultramsg, which only queues a
                                    // row through SendWS, takes priority, then WATI, and Twilio is
                                    // the fallback when neither flag is "1".
                                    if (PV("Ultramsg") == "1")
                                    {
                                        SendWS(InstanciaID, token, Celular, Mensaje);
                                    }
                                    else if (PV("WATI") == "1")
                                    {
                                        wati.sendTemplateMessage(watitendaid, Celular, watitemplate, Watitoken, infoguia.idcliente, infoguia.RecibeNombre, infoguia.guia, infoguia.suplidorNombre,
                                        infoguia.ProductoNombre, infoguia.Contenido, infoguia.Tracking, infoguia.peso, infoguia.Volumen);
                                    }
                                    else
                                    {

                                        TwilioClient.Init(accountSid, authToken);

                                        var data = new Dictionary<string, object>();

                                        // Content variables are keyed "1" to "10" in the order of
                                        // the template placeholders; the second one is always the
                                        // fixed text "Miami".
                                        data.Add("1", infoguia.RecibeNombre);
                                        data.Add("2", "Miami");
                                        data.Add("3", infoguia.idcliente);
                                        data.Add("4", guias);
                                        data.Add("5", infoguia.suplidorNombre);
                                        data.Add("6", infoguia.ProductoNombre);
                                        data.Add("7", infoguia.Contenido);
                                        data.Add("8", infoguia.Tracking);
                                        data.Add("9", infoguia.peso);
                                        data.Add("10", infoguia.Volumen);


                                        // Strips brackets, spaces and dashes and adds a leading
                                        // plus if one is missing, e.g. "(305) 555-0100" becomes
                                        // "+3055550100".
                                        Celular = Celular.Contains("+") ? Celular.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "") : "+" + Celular.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                                        // A number without "+1" gets a 1 after its plus, so
                                        // "+3055550100" becomes "+13055550100"; a number that
                                        // already contains "+1" is left as it is.
                                        Celular = (Celular.Contains("+1") ? Celular : Celular.Replace("+", "+1"));;


                                        var to = new PhoneNumber("whatsapp:" + Celular);
                                        var from = new PhoneNumber("whatsapp:" + TWILIO_WS_Sender); // your twilio business account
                                        var template = "YOUR_MESSAGING_SERVICE_SID";// messaging_service_sid is optional if you want to use a different service 
                                        var variables = "YOUR_CONTENT_SID";

                                        // Twilio takes the template variables as one JSON object
                                        // string, e.g. {"1":"name","2":"Miami",...}.
                                        var variablesJSON = JsonConvert.SerializeObject(data);
                                        MessageResource.Create(to: to, from: from, messagingServiceSid: template, contentSid: variables,
                                            contentVariables: variablesJSON);

                                    }
                                }
                                catch { }
                            });
                        }

                        // An empty MailRecibido setting counts as "1", so receipt emails are sent
                        // unless the setting is set to something else.
                        string SendMailRecibido = (PL("MailRecibido") == "" ? "1" : PL("MailRecibido"));

                        if (SendMailRecibido == "1")
                        {
                            string[] emails = Para.Split(';');
                            foreach (string email in emails)
                            {
                                if (!String.IsNullOrEmpty(email))
                                {

                                    // A new dictionary is built for every address because each
                                    // queued SendEmails call reads its state later on a pool
                                    // thread; sharing one dictionary would let later loop passes
                                    // overwrite Para before earlier sends read it.
                                    Dictionary<string, string> pars = new Dictionary<string, string>();

                                    pars.Add("TokenID", tokenID);
                                    pars.Add("De", "");
                                    pars.Add("Tema", Log.Utilidades.MailTemplateTema(templateName, Log));
                                    pars.Add("Html", "True");
                                    pars.Add("Adjuntos", "");
                                    pars.Add("Comando", "");
                                    pars.Add("CompaniaID", CompaniaNC);
                                    pars.Add("Para", email);
                                    pars.Add("Cc", "");
                                    pars.Add("BCc", "");
                                    pars.Add("Cuerpo", html);
                                    pars.Add("Numero", guiaprint);

                                    ThreadPool.QueueUserWorkItem(mail.SendEmails, pars);

                                }
                            }
                        }

                    }
                    catch
                    {

                    }
                    // Runs after the notifications have only been queued, so the form is cleared
                    // while sends may still be in progress; each queued send already holds its own
                    // values.
                    limpiarCntroles();
                    SplashScreenManager.CloseDefaultWaitForm();

                }
                else
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
            }
        }
        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {

        }


        private void leContenido_AutoSuggest(object sender, LookUpEditAutoSuggestEventArgs e)
        {

        }

        private void groupControl2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Removes the focused package from the grid. Without a loaded guia only the in-memory list
        /// changes; with a guia the row is also scheduled for deletion from the database.
        /// </summary>
        private void eliminarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int RowActual = gridView1.FocusedRowHandle;
            if (gridView1.RowCount > 0)
            {
                // Unsaved rows are matched by Tracking because they have no idguiaPaquetes yet.
                if (guiasc.guia == null)
                {
                    this.lidguiaPaquetes.Text = gridView1.GetRowCellValue(RowActual, "Tracking").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.Tracking.ToString() == this.lidguiaPaquetes.Text));

                }
                else
                {

                    // The row with PaqueteNO "0001" of a saved guia cannot be removed; the check
                    // plays the error sound and returns before the list or the grid is touched.
                    string noPaquete = gridView1.GetRowCellValue(RowActual, "PaqueteNO").ToString();
                    if (noPaquete == "0001")
                    {
                        string rutaSonido = PL("fb_media") + "\\Error.wav";

                        lError.Text = "NO SE PUEDE ELIMINAR EL PAQUETE 001".ToUpper();
                        System.Media.SoundPlayer sonido = new System.Media.SoundPlayer(rutaSonido);
                        sonido.Play();
                        return;
                    }
                    this.lidguiaPaquetes.Text = gridView1.GetRowCellValue(RowActual, "idguiaPaquetes").ToString();
                    Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.idguiaPaquetes.ToString() == this.lidguiaPaquetes.Text));
                    // The DELETE is not run here; it is added to PaquetesDel, so the database row
                    // is removed only when code that executes that list runs.
                    string query = "Delete From CoGuiasPaquetes where CompaniaID='" + SqlText(Log.CompaniaID) + "' and  TransaccionID='" + SqlText(this.lidguiaPaquetes.Text) + "'";
                    PaquetesDel.Add(query);
                }

                // Rebinding and refreshing is needed because the list was changed in place.
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();


            }
        }


        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the client flyout with an empty mode and no client id, passing only the
            // current client name.
            ucAddCliente ucAdd = new ucAddCliente(Log, this, bClienteNombre.Text, "", "");
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, ucAdd);
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens the same flyout in mode "M", passing both the current client name and id.
            ucAddCliente ucAdd = new ucAddCliente(Log, this, bClienteNombre.Text, "M", bCliente.Text);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, ucAdd);
        }

        /// <summary>
        /// Starts image capture on a background task so the form stays responsive while
        /// tScanner.GetImages waits for the scanner. lscan is reset to "0" first and becomes "1"
        /// only if at least one image path comes back.
        /// </summary>
        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            lscan.Text = "0";
            string nombre = "";
            Task task = Task.Run(() =>
            {
                Thread.CurrentThread.IsBackground = true;

                Fotos f = new Fotos();
                List<string> rutaimgs = tScanner.GetImages(Log, this.Handle.ToInt32(), axFiScn1);
                if (rutaimgs.Count > 0)
                {
                    // Label updates must run on the UI thread, so from the task the change is
                    // marshalled through Invoke.
                    if (lscan.InvokeRequired)
                    {
                        this.lscan.Invoke(new MethodInvoker(delegate
                        {
                            lscan.Text = "1";
                        }));
                    }
                    else
                    {
                        this.lscan.Text = "1";
                    }
                    // Each returned path becomes one Fotos entry in lfotos with an empty Nombre
                    // and the current IDADJunto, so all images from one scan share that id.
                    for (int i = 0; i < rutaimgs.Count; i++)
                    {
                        f = new Fotos();
                        f.Paths = rutaimgs[i];
                        f.Nombre = nombre;
                        f.ID = IDADJunto;
                        lfotos.Add(f);
                    }

                }
                else
                {
                    // An empty list from the scanner is reported as a scanner that is not
                    // connected.
                    XtraMessageBox.Show("Escaner No conectado");
                }


            });

        }

        /// <summary>
        /// Keeps only digits, '.', '_' and the characters from 'A' to 'z', e.g. "a-b.c!" becomes
        /// "ab.c". The 'A' to 'z' range also admits the six characters between 'Z' and 'a': [ \ ] ^
        /// _ and the backtick. An empty string returns an empty string, and a null argument throws
        /// when Length is read.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if ((str[i] >= '0' && str[i] <= '9')
                    || (str[i] >= 'A' && str[i] <= 'z')
                    || (str[i] == '.' || str[i] == '_'))
                {
                    sb.Append(str[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Rewrites teDescripcion in place: accented capitals and ñ/Ñ become plain letters, '&amp;'
        /// becomes 'Y', and brackets, slashes, '+', '|', quotes and parentheses are removed, e.g.
        /// "Niño &amp; (Co)" becomes "Nino Y Co". The order of the replacements matters only for
        /// the final step.
        /// </summary>
        public void Reeplazarstr()
        {
            teDescripcion.Text = teDescripcion.Text.Replace("ñ", "n");
            teDescripcion.Text = teDescripcion.Text.Replace("Í", "I");
            teDescripcion.Text = teDescripcion.Text.Replace("Ó", "O");
            teDescripcion.Text = teDescripcion.Text.Replace("Ú", "U");
            teDescripcion.Text = teDescripcion.Text.Replace("Ñ", "N");
            teDescripcion.Text = teDescripcion.Text.Replace("&", "Y");
            teDescripcion.Text = teDescripcion.Text.Replace("<", "");
            teDescripcion.Text = teDescripcion.Text.Replace(">", "");
            teDescripcion.Text = teDescripcion.Text.Replace("/", "");
            teDescripcion.Text = teDescripcion.Text.Replace("+", "");
            teDescripcion.Text = teDescripcion.Text.Replace("[", "");
            teDescripcion.Text = teDescripcion.Text.Replace("]", "");
            teDescripcion.Text = teDescripcion.Text.Replace("{", "");
            teDescripcion.Text = teDescripcion.Text.Replace("}", "");
            teDescripcion.Text = teDescripcion.Text.Replace("|", "");
            teDescripcion.Text = teDescripcion.Text.Replace(@"\", "");
            teDescripcion.Text = teDescripcion.Text.Replace("Á", "A");
            teDescripcion.Text = teDescripcion.Text.Replace("'", "");
            teDescripcion.Text = teDescripcion.Text.Replace("(", "");
            teDescripcion.Text = teDescripcion.Text.Replace(")", "");
            // These two-character sequences are replaced as whole pairs, so each pair becomes a
            // single letter.
            teDescripcion.Text = teDescripcion.Text.Replace("Ã©", "E");
            teDescripcion.Text = teDescripcion.Text.Replace("Ã³", "O");
            // A single pass replaces non-overlapping double spaces, so three spaces become two and
            // four become two.
            teDescripcion.Text = teDescripcion.Text.Replace("  ", " ");


        }
        /// <summary>
        /// F3 fills the description from dictation limited to the company's content list. Enter
        /// cleans the text and fills the content and category fields, either by prefix search or
        /// from the cbContenido lookup, depending on PL("coContenidos"). It then moves focus to the
        /// next field to capture. Every key press ends with the text being cleaned again.
        /// </summary>
        private void teDescripcion_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                List<string> dict = Log.Utilidades.Getcontenidos(Log.CompaniaID, Log);
                dyrdictado dictado = new dyrdictado();
                // Result waits for the asynchronous dictation to finish on the UI thread before
                // the recognised text replaces the description.
                teDescripcion.Text = dictado.ObtenerTextoAsync(dict).Result;
            }
            else if (e.KeyCode == Keys.Return)
            {
                Reeplazarstr();
                // A value of "0" selects free-text mode, where the typed description is matched
                // against the content table; any other value uses the cbContenido lookup.
                if (PL("coContenidos") == "0")
                {
                    if (!String.IsNullOrEmpty(PL("coContenidosEPS")))
                    {
                        DataSet dataPalabras = Log.Utilidades.GetContenido(Log);
                        // Case-insensitive prefix search sorted by name, so typing "cam" when both
                        // CAMISA and CAMARA exist picks CAMARA. The first match's column 0 becomes
                        // tbContenidoID and column 1 the description, so the table must keep the
                        // id and the text in those positions.
                        var Consultalq = from myRow in dataPalabras.Tables[0].AsEnumerable()
                                         where myRow.Field<String>("Contenido").ToUpper().StartsWith(teDescripcion.Text.ToUpper())
                                         orderby myRow.Field<String>("Contenido")
                                         select myRow;
                        if (Consultalq.Count() > 0)
                        {
                            teDescripcion.Text = Consultalq.First().ItemArray[1].ToString();
                            tbContenidoID.Text = Consultalq.First().ItemArray[0].ToString();
                        }
                    }


                    string CategoriaName = "";
                    DataSet datacategoria = Log.Utilidades.GetCategoria(Log);

                    // The category is resolved from the description text; an empty result leaves
                    // the category editor and list box unchanged.
                    string CanCa = Log.Utilidades.ContenedioNombreCategoria(teDescripcion.Text.ToString(), Log);
                    if (!String.IsNullOrEmpty(CanCa))
                    {
                        if (Log.Utilidades.GetRowData(datacategoria))
                        {
                            // Looks up the category name for the id found; FirstOrDefault yields
                            // null when no row has that CategoriaID.
                            CategoriaName = datacategoria.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<String>("CategoriaID") == CanCa)["CategoriaNombre"].ToString();
                        }


                        cbCategoria.Text = CategoriaName;
                        cbCategoria.SetEditValue(CanCa);
                        listBoxControl1.Items.Clear();
                        if (cbCategoria.EditValue != null)
                        {
                            // The category text is split on commas and each part becomes one
                            // list-box entry, so a multi-selection like "A,B" shows two items.
                            foreach (String wanted in cbCategoria.Text.ToString().Split(','))
                            {
                                listBoxControl1.Items.Add(wanted);
                            }
                        }
                    }
                    // When ckCantMuli is checked focus jumps to the weight, otherwise to seCanM.
                    if (ckCantMuli.Checked)
                    {
                        sePeso.Focus();
                    }
                    else
                    {
                        seCanM.Focus();
                    }



                }
                else
                {
                    // With nothing chosen in cbContenido, focus goes to tbContenidoID so the
                    // content can be entered.
                    if (cbContenido.EditValue != null)
                    {
                        string categorianame = "";
                        teDescripcion.Text = cbContenido.Text;
                        DataSet datacategoria = Log.Utilidades.GetCategoria(Log);

                        // Here the category is resolved from the selected content id rather than
                        // from its text; when none is found the fixed category "EPS-12" is set.
                        string CanCa = Log.Utilidades.ContenedioCategoria(cbContenido.EditValue.ToString(), Log);
                        if (!String.IsNullOrEmpty(CanCa))
                        {
                            if (Log.Utilidades.GetRowData(datacategoria))
                            {
                                categorianame = datacategoria.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<String>("CategoriaID") == CanCa)["CategoriaNombre"].ToString();
                            }
                            cbCategoria.SetEditValue(CanCa);
                        }
                        else
                        {
                            cbCategoria.SetEditValue("EPS-12");
                        }

                        // When ckCantMuli is checked focus goes to the pieces field if it is
                        // visible, else to the weight.
                        if (ckCantMuli.Checked)
                        {


                            if (ckCantMuli.Checked)
                            {
                                if (sePiezas.Visible)
                                {
                                    sePiezas.Focus();
                                }
                                else
                                {
                                    sePeso.Focus();
                                }
                            }
                            else
                            {
                                string sendtab = Convert.ToChar(Keys.Tab).ToString();
                                SendKeys.SendWait(sendtab);
                            }

                        }
                        else
                        {
                            // Sending a Tab moves focus to the next control in tab order.
                            string sendtab = Convert.ToChar(Keys.Tab).ToString();
                            SendKeys.SendWait(sendtab);
                        }
                    }
                    else
                    {

                        tbContenidoID.Focus();

                    }
                }
            }
            // Runs for every key handled here, so the text set by dictation or by a lookup is
            // cleaned as well.
            Reeplazarstr();
        }




        /// <summary>
        /// Imports an Excel sheet row by row into the ImportData table, then runs
        /// sp_AdicionarGuiaMagaya once if any row was imported. The procedure is never run for an
        /// empty or cancelled import.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            List<ImportData> ListData = new List<ImportData>();
            OpenFileDialog archivo = new OpenFileDialog();

            // The dialog's result is not checked; cancelling leaves FileName empty, which takes
            // the branch that asks the user to choose a file.
            archivo.ShowDialog();
            string result = archivo.FileName;

            if (!string.IsNullOrEmpty(result))
            {
                SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
                DataSet dataSet = ExcellData(result);
                if (dataSet.Tables.Count > 0)
                {
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                        {

                            // A row is imported only when No_FACTURA is not blank and NOTAS is not
                            // empty; others are skipped silently.
                            if (!String.IsNullOrWhiteSpace(dataSet.Tables[0].Rows[i]["No_FACTURA"].ToString()))
                            {
                                if (!String.IsNullOrEmpty(dataSet.Tables[0].Rows[i]["NOTAS"].ToString()))
                                {
                                    List<ImportData> ListDataD = new List<ImportData>();

                                    ImportData Data = new ImportData();
                                    Data.code = dataSet.Tables[0].Rows[i]["code"].ToString();
                                    Data.No_FACTURA = dataSet.Tables[0].Rows[i]["No_FACTURA"].ToString();
                                    Data.NOTAS = dataSet.Tables[0].Rows[i]["NOTAS"].ToString();
                                    Data.SHIPPER = dataSet.Tables[0].Rows[i]["SHIPPER"].ToString();
                                    // A pallet count of "0" is stored as "1"; any other text,
                                    // including an empty cell, is kept as it is.
                                    Data.TOTAL_PALLETS = dataSet.Tables[0].Rows[i]["TOTAL_PALLETS"].ToString() == "0" ? "1"
                                                        : dataSet.Tables[0].Rows[i]["TOTAL_PALLETS"].ToString();
                                    Data.TOTAL_PCS = dataSet.Tables[0].Rows[i]["TOTAL_PCS"].ToString();
                                    Data.TOTAL_WEIGHT = dataSet.Tables[0].Rows[i]["TOTAL_WEIGHT"].ToString();
                                    Data.CONSIGNEE = dataSet.Tables[0].Rows[i]["CONSIGNEE"].ToString();
                                    ListData.Add(Data);
                                    ListDataD.Add(Data);
                                    // Each imported row is inserted on its own: a one-item list
                                    // plus the table returned by this query are given to
                                    // ClassToInsert, and its statement is executed only when it is
                                    // not empty.
                                    DataSet D = Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select * from ImportData where code='-1'", "01");
                                    String MSQLD = Log.Utilidades.ClassToInsert(ListDataD, "ImportData", "", "", D.Tables[0]);
                                    if (!String.IsNullOrEmpty(MSQLD))
                                    {
                                        Log.Utilidades.ExecSqlDirect(Log.token, "A", MSQLD, "01");
                                    }
                                }

                            }

                        }
                    }
                }

                SplashScreenManager.CloseForm();
            }

            else
            {
                System.Windows.Forms.MessageBox.Show("Debe Seleccionar un archivo");
            }

            // ListData counts the rows that passed the filters, so the procedure and the
            // confirmation message run only after at least one insert was attempted.
            if (ListData.Count > 0)
            {
                string s = "exec [dbo].[sp_AdicionarGuiaMagaya]  ";
                Log.Utilidades.ExecSqlDirect(Log.token, "M", s, "01");
                System.Windows.Forms.MessageBox.Show("Datos Procesados");
            }




        }

        /// <summary>
        /// Reads every sheet of a workbook or delimited text file into a DataSet, one DataTable per
        /// sheet, with the first row used as the column names; that is why callers can read cells
        /// by header names such as "No_FACTURA".
        /// </summary>
        DataSet ExcellData(string filePath)
        {
            System.IO.FileStream stream = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            System.IO.FileStream stream2 = stream;
            ExcelDataReader.IExcelDataReader excelReader;
            DataSet result;
            ExcelDataReader.ExcelReaderConfiguration excelReaderConfiguration = new ExcelDataReader.ExcelReaderConfiguration();
            // Code page 1252 is used when the file does not state its own encoding.
            excelReaderConfiguration.FallbackEncoding = System.Text.Encoding.GetEncoding(1252);
            // The configured password is used only when the workbook is encrypted.
            excelReaderConfiguration.Password = "password";
            // For text files the separator is detected from this set of candidates.
            excelReaderConfiguration.AutodetectSeparators = new char[]
            {
                ',',
                ';',
                '\t',
                '|',
                '#'
            }; 
            excelReaderConfiguration.LeaveOpen = false;
            // Zero makes the CSV reader scan the whole file to work out encoding, separator and
            // field count instead of only the first rows.
            excelReaderConfiguration.AnalyzeInitialCsvRows = 0;
            excelReader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream2, excelReaderConfiguration);

            // Column types come from the cell data rather than being forced to strings, which is
            // why callers convert each cell with ToString. Columns with a blank header are named
            // with the "Column" prefix, and no sheet, row or column is filtered out.
            result = ExcelDataReader.ExcelDataReaderExtensions.AsDataSet(excelReader, new ExcelDataSetConfiguration
            {
                UseColumnDataType = true,
                FilterSheet = (tableReader, sheetIndex) => true,
                ConfigureDataTable = (tableReader) => new ExcelDataTableConfiguration
                {
                    EmptyColumnNamePrefix = "Column",
                    UseHeaderRow = true,
                    FilterRow = (rowReader) => true,
                    FilterColumn = (rowReader, columnIndex) => true
                }
            });

            // LeaveOpen is false, so disposing the reader also closes the file; the stream is then
            // disposed as well before the DataSet is returned.
            excelReader.Dispose();
            stream.Dispose();
            return result;
        }

    }
}
