/*
 * Prints a TR label by asking a SOAP report service to render a PDF, downloading it and sending it
 * to the chosen label printer. It also reads per-company mail settings from the MasivoConfig table
 * or from application settings, and validates the package entry form before handing the save to
 * GuardarFinalF. Database access goes through ExecSql, whose Acceso code picks between filling a
 * DataSet and running a non-query that returns a one-row status table. The Masivo* readers each
 * store their result in the shared ds field before reading it, so each call replaces what an
 * earlier call left there. GuardarF checks client, category, service and route first, then
 * packages and printer, then daily limits, and closes the default wait form at the end of its main
 * branch or on any exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using RestSharp;
using DevExpress.XtraEditors.Controls;
using sylaTro.wsPrint;
using System.Media;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Printing;
using System.Configuration;
using BarcodeLib;
using Newtonsoft.Json;
using System.ServiceModel.Channels;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraRichEdit.API.Native;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraRichEdit.Layout;
using AutoUpdaterDotNET;

namespace sylaTro
{
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// The label is rendered remotely. The report name comes from PL("EtiquetaTR"), the
        /// parameters are the company, office and current guide, and the service returns the path
        /// of the generated PDF.
        /// </summary>
        public void ImprimirEtiquetaTR()
        {
            wsPrint.printSoapClient repPrinter = new wsPrint.printSoapClient();
            PrintTool print = new PrintTool();
            string ext = "PDF";
            string rep = PL("EtiquetaTR");
            // Values are joined by '|' with a trailing '|', so company C1, office O2 and guide
            // G123 give "C1|O2|G123|".
            string parms = Log.CompaniaID + "|" + Log.OficinaID + "|" + guiasc.guia + "|";
            string[] pms = parms.Split('|');
            string WebRoot = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";

            string WinRoot = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
            string WBV = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + rep;

            // The report server's access values are held encrypted in the app settings and are
            // decrypted with Util.Descriptar, using Log, before being passed to the service.
            string webAccessCR = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
            string webaccessID = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
            string webaccessPass = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
            string webaccessDB = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);

            string fileName = repPrinter.imprimirPDF(rep, ext, parms, WebRoot, WBV, WinRoot, webAccessCR, webaccessID, webaccessPass, webaccessDB);

            // Only the file name of the service's path is kept and appended to the local fb_rootD
            // folder, so the download lands there under the same name. The value returned by
            // download is the file that is then printed to Log.cbPrintName.
            string rutadescarga = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(fileName);
            string respdf = download(fileName, rutadescarga);
            print.printPDF(Log.cbPrintName.ToString(), respdf, respdf);
        }

        /// <summary>
        /// True only when the DataSet has at least one table and its first table has at least one
        /// row; later tables are not checked. Callers use it before reading Tables[0].Rows[0].
        /// </summary>
        public bool GetRowData(DataSet ds)
        {
            bool Retorno = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Retorno = true;
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Runs SQL against the connection string from PL("MasivoConMail"). Acceso "V" fills and
        /// returns a DataSet. Any other code runs ExecuteNonQuery, and for "E", "M" and "A" the
        /// affected row count picks a one-table, one-row result whose Resultado column holds a
        /// success or error text. Any other code returns the empty DataSet after the statement has
        /// run.
        /// </summary>
        public DataSet ExecSql(string TokenID, string Acceso, string SQL, string CompaniaID)
        {
            DataSet DS = new DataSet();
            using (SqlConnection sqlConnection1 = new SqlConnection(PL("MasivoConMail")))
            {
                sqlConnection1.Open();
                using (SqlCommand cmd = new SqlCommand(SQL, sqlConnection1))
                {
                    // 600 seconds lets long-running statements finish before a timeout exception
                    // is thrown.
                    cmd.CommandTimeout = 600;
                    // The parameter is added only when the text names @CompaniaID, so statements
                    // without it still run. A null CompaniaID is sent as DBNull.
                    if (SQL != null && SQL.Contains("@CompaniaID"))
                    {
                        cmd.Parameters.AddWithValue("@CompaniaID", (object)CompaniaID ?? DBNull.Value);
                    }
                    if (Acceso == "V")
                    {
                        using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                        {
                            sda.Fill(DS);
                        }
                    }
                    else
                    {
                        // This is the affected row count. Zero or a negative count, such as -1 for
                        // statements that report no count, selects the error text below.
                        int Retorno2 = cmd.ExecuteNonQuery();
                        if (Acceso == "E" && Retorno2 > 0)
                        {
                            DataSet DS1 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Eliminado"; dt.Rows.Add(nRow); DS1.Tables.Add(dt); return DS1;
                        }
                        if (Acceso == "E" && Retorno2 <= 0)
                        {
                            DataSet DS2 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Error en Procesar la Solicitud"; dt.Rows.Add(nRow); DS2.Tables.Add(dt); return DS2;
                        }
                        if (Acceso == "M" && Retorno2 > 0)
                        {
                            DataSet DS3 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Modificando"; dt.Rows.Add(nRow); DS3.Tables.Add(dt); return DS3;
                        }
                        if (Acceso == "M" && Retorno2 <= 0)
                        {
                            DataSet DS4 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Error no se Actualizaron los Datos"; dt.Rows.Add(nRow); DS4.Tables.Add(dt); return DS4;
                        }
                        if (Acceso == "A" && Retorno2 > 0)
                        {
                            DataSet DS5 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Agregado"; dt.Rows.Add(nRow); DS5.Tables.Add(dt); return DS5;
                        }
                        if (Acceso == "A" && Retorno2 <= 0)
                        {
                            DataSet DS6 = new DataSet(); DataTable dt = new DataTable(); dt.Columns.Add("Resultado"); DataRow nRow = dt.NewRow(); nRow["Resultado"] = "Error Agregando Datos"; dt.Rows.Add(nRow); DS6.Tables.Add(dt); return DS6;
                        }
                    }
                }
            }
            return DS;
        }

        /// <summary>
        /// Reads the smtp column of the first MasivoConfig row for the company and returns "" when
        /// no row matches. The sibling methods below follow the same pattern, with one query per
        /// column.
        /// </summary>
        public string MasivoSmtp(string CompaniaID)
        {
            string RetornoSmtp = "";
            string SqlSmtp = "Select smtp from MasivoConfig where CompaniaID = @CompaniaID";
            // The result goes into the shared ds field, replacing whatever an earlier call left
            // there.
            ds = ExecSql(TokenID, "V", SqlSmtp, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoSmtp = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoSmtp;
        }
        public string MasivoSmtpUser(string CompaniaID)
        {
            string RetornoUser = "";
            string SqlUser = "Select smtp_User from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlUser, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoUser = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoUser;
        }
        public string MasivoSmtpPass(string CompaniaID)
        {
            string RetornoPass = "";
            string SqlPass = "Select smtp_Pass from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlPass, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoPass = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoPass;
        }
        public string MasivoSmtpPort(string CompaniaID)
        {
            string RetornoPort = "";
            string SqlPort = "Select smtp_Port from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlPort, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoPort = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoPort;
        }
        public string MasivoSmtpSSL(string CompaniaID)
        {
            string RetornoSSL = "";
            string SqlSSL = "Select SSL from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlSSL, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoSSL = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoSSL;
        }
        public string MasivoSmtpFrom(string CompaniaID)
        {
            string RetornoFrom = "";
            string SqlFrom = "Select Smtp_From from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlFrom, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoFrom = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoFrom;
        }
        public string MasivoSmtpSmtp_Tema(string CompaniaID)
        {
            string RetornoFrom = "";
            string SqlFrom = "Select Smtp_Tema from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSql(TokenID, "V", SqlFrom, CompaniaID);
            if (GetRowData(ds))
            {
                RetornoFrom = ds.Tables[0].Rows[0][0].ToString();
            }
            return RetornoFrom;
        }

        /// <summary>
        /// Companies other than the one returned by GetCompaniaNC for the logged-in company take
        /// their mail settings from MasivoConfig, using seven separate queries. That one company
        /// uses the smtp, Port, From, USer, Tema, ssl and Pass app settings instead.
        /// </summary>
        public MailSetting MailConf(string CompaniaIDs)
        {
            MailSetting email = new MailSetting();
            if (CompaniaIDs != Log.Utilidades.GetCompaniaNC(this.Log, Log.CompaniaID, Log.token))
            {
                email.smtp = MasivoSmtp(CompaniaIDs);
                email.Port = MasivoSmtpPort(CompaniaIDs);
                email.From = MasivoSmtpFrom(CompaniaIDs);
                email.USer = MasivoSmtpUser(CompaniaIDs);
                email.Tema = MasivoSmtpSmtp_Tema(CompaniaIDs);
                // bool.Parse accepts only "True" or "False" (in any case, surrounding spaces
                // allowed). When no MasivoConfig row exists, MasivoSmtpSSL returns "" and this
                // call throws FormatException.
                email.ssl = bool.Parse(MasivoSmtpSSL(CompaniaIDs));
                email.Pass = MasivoSmtpPass(CompaniaIDs);
            }
            else
            {
                // A missing key makes AppSettings return null, and ToString then throws
                // NullReferenceException.
                email.smtp = System.Configuration.ConfigurationManager.AppSettings["smtp"].ToString();
                email.Port = System.Configuration.ConfigurationManager.AppSettings["Port"].ToString();
                email.From = System.Configuration.ConfigurationManager.AppSettings["From"].ToString();
                email.USer = System.Configuration.ConfigurationManager.AppSettings["USer"].ToString();
                email.Tema = System.Configuration.ConfigurationManager.AppSettings["Tema"].ToString();
                email.ssl = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["ssl"].ToString());
                email.Pass = System.Configuration.ConfigurationManager.AppSettings["Pass"].ToString();
            }
            return email;
        }

        /// <summary>
        /// Validates the entry form in order and stops at the first failing check. A failing check
        /// plays Error.wav from the fb_media folder and shows an upper-cased message in lError.
        /// When all checks pass, saving also requires at least one package in Log.ldPaquetes and a
        /// label printer name.
        /// </summary>
        void GuardarF()
        {

            // Any exception inside this block closes the wait form and shows its message, as
            // dxDigitacion's save does.
            try
            {
                if (bCliente.Text == "")
                {
                    string SoundLocation = PL("fb_media") + @"\Error.wav";
                    lError.Text = ("Debe Completar el Codigo del Cliente").ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(SoundLocation); simpleSound.Play();
                }
                else if (cbCategoria.Text == " " && PL("CategoriaOB") == "1")
                {
                    string SoundLocation = PL("fb_media") + @"\Error.wav";
                    lError.Text = ("Debe Completar La Categoria del Paquete").ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(SoundLocation); cbCategoria.ShowPopup(); simpleSound.Play();
                }
                else if ((cbServicios.EditValue as string) == "" || string.IsNullOrEmpty(cbServicios.EditValue as string))
                {
                    string SoundLocation = PL("fb_media") + @"\Error.wav";
                    lError.Text = ("Debe Completar el Servicio del Paquete").ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(SoundLocation); simpleSound.Play();
                    cbServicios.ShowPopup();
                }
                else if ((cbRutas.EditValue as string) == "" || string.IsNullOrEmpty(cbRutas.EditValue as string))
                {
                    string SoundLocation = PL("fb_media") + @"\Error.wav";
                    lError.Text = ("Debe Completar el Ruta del Paquete").ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(SoundLocation); simpleSound.Play();
                    cbRutas.ShowPopup();
                }
                else
                {
                    wsPrint.printSoapClient repPrinter = new wsPrint.printSoapClient();
                    PrintTool print = new PrintTool();
                    if (Log.ldPaquetes.Count > 0)
                    {
                        if (Log.cbPrintName == string.Empty || Log.cbPrintName == null)
                        {
                            MessageBox.Show("Debe Seleccionar el Printer de Etiqueta");
                        }
                        else
                        {
                            bool EK = true;
                            // Daily limits are checked only when AlertasActivas is "1". Numeric
                            // settings are read with Double.Parse and int.Parse, so a non-numeric
                            // value throws and is caught below.
                            if (PL("AlertasActivas").ToString() == "1")
                            {
                                double MAX = Double.Parse(PL("FobAlerta").ToString());
                                double MPeso = Double.Parse(PL("PesoAlerta").ToString());
                                // The count limit is AlertaCanPaq plus one, compared with strict
                                // greater-than. With AlertaCanPaq 5, Cant is 6, so a Cantidad of 7
                                // trips the alert while 6 does not.
                                int Cant = int.Parse(PL("AlertaCanPaq").ToString()) + 1;
                                if (int.Parse(alertaDigitados.Cantidad) > Cant)
                                {
                                    EK = false;
                                }
                                // FOB and weight compare the already-recorded totals plus the
                                // packages being saved. For example, a recorded FOB of 100 plus
                                // package FOB of 50 gives 150, which exceeds a FobAlerta of 120.
                                // Package weights are strings parsed per item.
                                if (Double.Parse(alertaDigitados.FOB) + Log.ldPaquetes.Sum(x => x.FOB) > MAX)
                                {
                                    EK = false;
                                }
                                if (Double.Parse(alertaDigitados.Peso) + Log.ldPaquetes.Sum(x => Double.Parse(x.Peso)) > MPeso)
                                {
                                    EK = false;
                                }
                            }

                            // Exceeding a limit only shows a warning, because GuardarFinalF runs
                            // in both branches.
                            if (EK)
                            {
                                GuardarFinalF();
                            }
                            else
                            {
                                MessageBox.Show("Clientes Excede los Limites Permitido Por Dia. Cantidad: " + alertaDigitados.Cantidad + " FOb : " + alertaDigitados.FOB + " Peso : " + alertaDigitados.Peso);
                                GuardarFinalF();
                            }



                        }
                    }
                    else
                    {
                        MessageBox.Show("Debes Agregar un Paquete");
                    }

                    // Reached after the package and printer checks, whether the save ran or only a
                    // message was shown.
                    SplashScreenManager.CloseDefaultWaitForm();
                }
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseDefaultWaitForm();
                MessageBox.Show(ex.Message);
            }

        }
    }
}
