using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using System.Net.Mail;
using System.Web;

namespace sylaTro
{
    class MailSender
    {

        private const string TokenID = "YOUR_TOKEN_ID";
        private string CompaniaID = "";
        public MailSetting mailSetting = new MailSetting();

        private DataSet ds = new DataSet();
        private Acceso util = new Acceso();
        private List<tbAdjuntos> lfootos = new List<tbAdjuntos>();


        /// <summary>
        /// Replaces the default Acceso and MailSetting created by the field initializers with the
        /// caller's instances, so every send uses the supplied SMTP settings and data access.
        /// </summary>
        public MailSender(Acceso a, string Compania, MailSetting msetting)
        {
            util = a;
            CompaniaID = Compania;
            mailSetting = msetting;
        }

        //Validar data set tiene data o no
        public bool GetRowData(DataSet ds)
        {
            bool result = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    result = true;
                }
            }

            return result;
        }

        //Envio de correos. Proceso individual
        public void SendEmails(object vdoc)
        {
            try
            {
                Dictionary<string, string> dc = (Dictionary<string, string>)vdoc;
                string TokenID = dc["TokenID"].ToString();
                string De = dc["De"].ToString();
                string Para = dc["Para"].ToString();
                string Cc = dc["Cc"].ToString();
                string BCc = dc["BCc"].ToString();
                string Cuerpo = dc["Cuerpo"].ToString();
                bool Html = bool.Parse(dc["Html"].ToString());
                string Adjuntos = dc["Adjuntos"].ToString();
                string Comando = dc["Comando"].ToString();
                string CompaniaID = dc["CompaniaID"].ToString();
                // No mass-mailing id is taken from the dictionary; an empty one is always passed
                // on.
                string MasivoID = "";
                string tema = dc["Tema"].ToString();
                string num = dc["Numero"].ToString();
                string x = SendEmail(TokenID, De, Para, Cc, BCc, Cuerpo, Html, Adjuntos, Comando, CompaniaID, MasivoID, tema, num);
            }
            catch (Exception)
            {
            }
        }


        public static void WriteErrorLog(Exception ex)
        {
            System.IO.StreamWriter sw = null;

            try
            {
                sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\LogFile.txt", true);
                sw.WriteLine(DateTime.Now.ToString() + ": " + ex.Source.ToString().Trim() + "; " + ex.Message.ToString().Trim());
                sw.Flush();
                sw.Close();
            }
            catch
            {
            }
        }

        public static void WriteErrorLog(string Message)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\LogFile.txt", true);
                sw.WriteLine(DateTime.Now.ToString() + ": " + Message);
                sw.Flush();
                sw.Close();
            }
            catch
            {
            }
        }

        private string SendEmail(string TokenID, string De, string Para, string Cc, string BCc, string Cuerpo, bool Html, string Adjuntos, string Comando, string CompaniaIDs, string MasivoID, string temaSub, string numero)
        {
            string varResult = null;
            try
            {
                if (util.Utilidades.EmailValido(Para))
                {
                    varResult = "";
                    string Server = mailSetting.smtp;
                    string Puerto = mailSetting.Port;
                    string DeVar = "";
                    string DeNombre = "";
                    if (mailSetting.From.Split('|').Length > 1)
                    {
                        DeVar = mailSetting.From.Split('|')[0].ToString();
                        DeNombre = mailSetting.From.Split('|')[1].ToString();
                    }
                    else
                    {
                        DeVar = mailSetting.From;
                    }

                    string Usuario = mailSetting.USer;
                    string Asunto = mailSetting.Tema;
                    bool Ssl = mailSetting.ssl;
                    string Clave = mailSetting.Pass;

                    // The configured subject comes first: Tema "Pedido " and a caller subject of
                    // "123" give "Pedido 123".
                    temaSub = Asunto + temaSub;

                    System.Net.Mail.MailMessage objeto_mail = new System.Net.Mail.MailMessage();
                    System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();


                    client.Credentials = new System.Net.NetworkCredential(Usuario, Clave);
                    client.Host = Server;
                    // A non-numeric Port throws here, and the outer catch logs it.
                    client.Port = Convert.ToInt32(Puerto);

                    if (Ssl)
                    {
                        client.EnableSsl = true;
                    }
                    else
                    {
                        client.EnableSsl = false;
                    }


                    objeto_mail.To.Add(Convert.ToString(Para));
                    // Cc and BCc are added only when they hold text, because adding an empty
                    // address string throws.
                    if (!string.IsNullOrWhiteSpace(Cc))
                    {
                        objeto_mail.CC.Add(Cc);
                    }
                    if (!string.IsNullOrWhiteSpace(BCc))
                    {
                        objeto_mail.Bcc.Add(BCc);
                    }
                    objeto_mail.From = new System.Net.Mail.MailAddress(DeVar, DeNombre);
                    objeto_mail.Subject = temaSub;
                    objeto_mail.SubjectEncoding = System.Text.Encoding.UTF8;
                    objeto_mail.Body = Cuerpo;
                    objeto_mail.BodyEncoding = System.Text.Encoding.UTF8;
                    objeto_mail.Priority = System.Net.Mail.MailPriority.Normal;
                    objeto_mail.IsBodyHtml = true;

                    try
                    {
                    // The field is overwritten on every call, so it only ever holds the
                    // attachments of the current email.
                    lfootos = util.Utilidades.GetFotos(numero, util);
                    foreach (var lat in lfootos)
                    {
                        // AdjuntoID 7 with FileExt ".jpg" maps to Doc\7.jpg under the base
                        // directory; if the Doc folder does not exist, writing the file throws and
                        // nothing is sent.
                        string archivo = AppDomain.CurrentDomain.BaseDirectory + @"\" + "Doc" + @"\" + lat.AdjuntoID + lat.FileExt;
                        // An existing file is attached as it is; otherwise the bytes in url are
                        // written to disk first, so later sends of the same attachment reuse the
                        // file.
                        if (System.IO.File.Exists(archivo))
                        {
                            Attachment archadjunto = new Attachment(archivo);
                            objeto_mail.Attachments.Add(archadjunto);
                        }
                        else
                        {
                            System.IO.File.WriteAllBytes(archivo, lat.url);
                            Attachment archadjunto = new Attachment(archivo);
                            objeto_mail.Attachments.Add(archadjunto);
                        }
                    }


                    client.Send(objeto_mail);
                    }
                    finally
                    {
                        objeto_mail.Dispose();
                        client.Dispose();
                    }

                    // Only reached when Send returned without throwing; any failure skips this
                    // line and is logged below with the full exception text.
                    WriteErrorLog("Correo Enviado para :" + Para);

                }
            }
            catch (Exception ex)
            {
                string err = ex.ToString();
                WriteErrorLog("Correo Con Error :" + err);

            }

            return varResult;
        }
    }
}
