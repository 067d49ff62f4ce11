/*
 * Menu and toolbar handlers of the returns form, most of them acting on the focused row of
 * gridView1. Desconsolidating a package refuses package "0001", runs a stored procedure, prints a
 * label for the guide number it returns, queues push/SMS and e-mail notifications on the thread
 * pool, then clears the form. Deleting a package removes it from the shared Log.ldPaquetes list;
 * when a guide is loaded, it also adds a DELETE statement to PaquetesDel instead of running it.
 * Other handlers open the webcam and attachment flyouts or add a chosen file to lfotos, and
 * TextoSql escapes every value placed into SQL text.
 */
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class returns : DevExpress.XtraEditors.XtraForm
    {
        private void desconsolidarWRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The row handle is read first, but nothing happens, not even the wait form, when the
            // grid has no rows.
            int row = this.gridView1.FocusedRowHandle;
            if (this.gridView1.RowCount > 0)
            {
                // This wait form is closed separately on each branch below: the refused package,
                // success and a failed procedure call.
                SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
                string paq = this.gridView1.GetRowCellValue(row, "idguiaPaquetes").ToString();
                string trr = this.gridView1.GetRowCellValue(row, "idguia").ToString();

                string paquetenumero = this.gridView1.GetRowCellValue(row, "PaqueteNO").ToString();
                // PaqueteNO is compared as text, so only the exact value "0001" is refused; an
                // error sound from the fb_media folder is played and the message is shown in
                // lError.
                if (paquetenumero == "0001")
                {
                    string path = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media");
                    path = path + @"\" + "Error.wav";
                    this.lError.Text = "NO SE PUEDE DESCONSOLIDAR EL PAQUETE 001".ToUpper();
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
                    player.Play();
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                else
                {
                    // GetPaquete looks the package up by guide id and package id, and its Paquete
                    // value is what the procedure receives.
                    var pak = Log.Utilidades.GetPaquete(trr, paq, Log);

                    // The arguments go in the order company, office, package, user, each through
                    // TextoSql so quotes are doubled.
                    var sqlconsolidar = "exec SP_DesconsolidarWR '" + TextoSql(Log.CompaniaID) + "','" + TextoSql(Log.OficinaID) + "','" + TextoSql(pak.Paquete) + "','" + TextoSql(Log.usuarioID) + "'";

                    var data = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlconsolidar, Log.CompaniaID);
                    // Only when GetRowData accepts the result does printing and notification
                    // happen; otherwise the wait form is simply closed.
                    if (Log.Utilidades.GetRowData(data))
                    {
                        wsPrint.printSoapClient prtService = new wsPrint.printSoapClient();

                        PrintTool printtool = new PrintTool();

                        // The new guide number is read from the first cell of the second result
                        // table, so the procedure must return at least two tables.
                        var NumeroGuia = data.Tables[1].Rows[0][0].ToString();

                        // The label is printed before the notification block, so an exception
                        // swallowed there does not stop printing.
                        this.printetiqueta(NumeroGuia);

                        // Any exception while preparing notifications is swallowed, so the form is
                        // still cleared and the wait form closed.
                        try
                        {
                            var Compania = Log.Utilidades.GetCompaniaNC(Log, Log.CompaniaID, Log.token);
                            var p = MailConf(Compania);
                            MailSender ms = new MailSender(Log, Compania, p);
                            // A seFOB value of zero picks the "RecibidoMiaFOB" template; any other
                            // value picks "RecibidoMia".
                            string Template = this.seFOB.Value == 0 ? "RecibidoMiaFOB" : "RecibidoMia";
                            string Token = Log.token;
                            string CuerpoHtml = Log.Utilidades.MasivoSmtpCuerpo(Log, Log.CompaniaID, Template, NumeroGuia, "RecibidoMia");
                            string para = Log.Utilidades.MailPara(Log, Log.CompaniaID, NumeroGuia);
                            string cliente = this.bCliente.Text;
                            string ParamMensajePush = $"Usted Ha recibido en Miami Paq:{NumeroGuia}";
                            string status = Log.Utilidades.ParametroValor(Log.CompaniaID, "PushActivo");

                            // Push/SMS is sent only when the PushActivo parameter is "1" and
                            // bCliente does not hold "0".
                            if (status == "1" && cliente != "0")
                            {
                                string usuarioSMS = Log.Utilidades.ParametroValor(Log.CompaniaID, "SMSUSer");
                                string passwordSMS = Log.Utilidades.ParametroValor(Log.CompaniaID, "SMSPass");
                                string numero = Log.Utilidades.ClienteIDTelefono(cliente, Log.CompaniaID);
                                string smsactivo = Log.Utilidades.ParametroValor(Log.CompaniaID, "SMSActivo");
                                string pushkey = Log.Utilidades.ParametroValor(Log.CompaniaID, "PushKey");
                                string pushpass = Log.Utilidades.ParametroValor(Log.CompaniaID, "PushPass");

                                Dictionary<string, string> lParam = new Dictionary<string, string>();
                                lParam.Add("RecibeID", cliente);
                                lParam.Add("Celular", numero);
                                lParam.Add("Mensaje", ParamMensajePush);
                                lParam.Add("User", usuarioSMS);
                                lParam.Add("Pass", passwordSMS);
                                lParam.Add("Lordanor", Log.Utilidades.ParametroValor(Log.CompaniaID, "PushActivoLordanor"));
                                lParam.Add("CompaniaID", Log.CompaniaID);
                                lParam.Add("Guia", NumeroGuia);
                                lParam.Add("SMSActivo", smsactivo);
                                lParam.Add("PushKey", pushkey);
                                lParam.Add("PushPass", pushpass);

                                // The whole dictionary is the single state object passed to
                                // SendPush on a thread-pool thread, so this handler does not wait
                                // for delivery.
                                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.SendPush), lParam);
                            }

                            // An empty MailRecibido parameter counts as "1", so mail is on unless
                            // the parameter is set to another value.
                            string MailActivo = Log.Utilidades.ParametroValor(Log.CompaniaID, "MailRecibido") == string.Empty ? "1" : Log.Utilidades.ParametroValor(Log.CompaniaID, "MailRecibido");

                            if (MailActivo == "1")
                            {
                                // The recipient string is semicolon-separated; empty entries are
                                // skipped, so "a@x;b@y;" queues exactly two e-mails, each a
                                // separate thread-pool work item.
                                foreach (string s in para.Split(';'))
                                {
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        Dictionary<string, string> lParam = new Dictionary<string, string>();
                                        lParam.Add("TokenID", Token);
                                        lParam.Add("De", "");
                                        lParam.Add("Tema", Log.Utilidades.MailTemplateTema(Template, Log));
                                        lParam.Add("Html", "True");
                                        lParam.Add("Adjuntos", "");
                                        lParam.Add("Comando", "");
                                        lParam.Add("CompaniaID", Compania);
                                        lParam.Add("Para", s);
                                        lParam.Add("Cc", "");
                                        lParam.Add("BCc", "");
                                        lParam.Add("Cuerpo", CuerpoHtml);
                                        lParam.Add("Numero", NumeroGuia);
                                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ms.SendEmails), lParam);
                                    }
                                }
                            }
                        }
                        catch { }

                        limpiarCntroles();
                        SplashScreenManager.CloseDefaultWaitForm();
                        
                        
                    }
                    else
                    {
                        SplashScreenManager.CloseDefaultWaitForm();
                    }
                }
            }
        }

        private void meTracking_Enter(object sender, EventArgs e)
        {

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

        private void eliminarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Whether a package is in the database depends on a guide being loaded in guiasc.
            int rowhandle = this.gridView1.FocusedRowHandle;
            if (this.gridView1.RowCount > 0)  //exixte algo
            {
                // Without a loaded guide, rows are matched by Tracking and removed from the
                // in-memory list only; no SQL is produced.
                if (this.guiasc.guia == null)
                {
                    this.lidguiaPaquetes.Text = this.gridView1.GetRowCellValue(rowhandle, "Tracking").ToString();
                    this.Log.ldPaquetes.Remove(this.Log.ldPaquetes.Find(x => x.Tracking.ToString() == this.lidguiaPaquetes.Text.ToString()));
                }
                else
                {
                    var paquetenumero = this.gridView1.GetRowCellValue(rowhandle, "PaqueteNO").ToString();
                    // As with desconsolidation, package "0001" of a saved guide cannot be removed.
                    if (paquetenumero == "0001")
                    {
                        string path = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media");
                        path = path + @"\" + "Error.wav";
                        this.lError.Text = "NO SE PUEDE ELIMINAR EL PAQUETE 001".ToUpper();
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
                        player.Play();
                    }
                    else
                    {
                        // Saved rows are matched on idguiaPaquetes, and that same value is used as
                        // the TransaccionID of the DELETE.
                        this.lidguiaPaquetes.Text = this.gridView1.GetRowCellValue(rowhandle, "idguiaPaquetes").ToString();
                        this.Log.ldPaquetes.Remove(this.Log.ldPaquetes.Find(x => x.idguiaPaquetes.ToString() == this.lidguiaPaquetes.Text.ToString()));

                        var Sql = "Delete From CoGuiasPaquetes where CompaniaID='" + TextoSql(Log.CompaniaID) + "' and  TransaccionID='" +
                            TextoSql(this.lidguiaPaquetes.Text) + "'";

                        // The statement is only collected in PaquetesDel here; this method does
                        // not run it.
                        this.PaquetesDel.Add(Sql);
                    }
                }
                // The grid is bound to the shared list again and refreshed so the removal shows on
                // both paths.
                this.gridControl1.DataSource = this.Log.ldPaquetes;
                this.gridControl1.Refresh();
                this.gridControl1.RefreshDataSource();
            }
        }

        private void labelControl16_Click(object sender, EventArgs e)
        {

        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutAction action = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutAction();
            // The webcam control gets the session Log and this form, and is shown as a flyout over
            // it.
            WebCamControl tUC = new WebCamControl(this.Log, this);
            FlyoutDialog.Show(this, tUC);
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A cancelled dialog ends the handler before any settings or attachments are touched.
            if (this.xtraOpenFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Multiselect is set after the dialog has closed, so it only takes effect the next
            // time the dialog opens.
            this.xtraOpenFileDialog1.Multiselect = true;
            string fichero = xtraOpenFileDialog1.FileName; // This is for Full Path
            if (!fichero.Contains("xtraOpenFileDialog1"))
            {
                var Nombre = DevExpress.XtraEditors.XtraInputBox.Show(
        "Nombre del Adjntos",
        "Digite el Nombre", "");

                // The file is only recorded in lfotos with its full path, the name typed by the
                // user and the current IDADJunto; nothing is copied or saved here.
                Fotos nfoto=new Fotos();
                nfoto.Paths = fichero;
                nfoto.Nombre = Nombre;
                nfoto.ID = IDADJunto;
                this.lfotos.Add(nfoto);                
            }
        }

        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
            // The attachments flyout is built for the guide currently held in guiasc.
            ucAdjuntos tUC = new ucAdjuntos(this.Log, this.guiasc.guia);
            FlyoutDialog.Show(this, tUC);
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, so a null value becomes '' in the SQL;
        /// a value such as O'Neil becomes O''Neil, which stays inside its quoted literal.
        /// </summary>
        private static string TextoSql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            // Exceptions thrown while disposing, including those from the base form, are
            // swallowed.
            try
            {
                // Designer components are disposed only on an explicit Dispose call, not when
                // called from the finalizer.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch { }
        }
    }
}
