/*
 * Sends a notice about a received guide number, either through the Lordanor SOAP client or as a
 * OneSignal push, and turns two combo box selections into plain strings. SendPush reads every
 * value it needs from one dictionary argument, picks the Lordanor path or the OneSignal path, and
 * on the OneSignal path rebuilds the message from looked-up guide data. GetCategoriasSelect and
 * getrazon read the current EditValue of cbCategoria and cbRazon.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        public void SendPush(object vdoc)
        {

            // The cast throws InvalidCastException unless vdoc is a Dictionary<string, string>,
            // and each indexer below throws KeyNotFoundException if its key is absent.
            Dictionary<string, string> p = (Dictionary<string, string>)vdoc;

            string RecibeID = p["RecibeID"].ToString();
            string Mensaje = p["Mensaje"].ToString();
            string CompaniaID = p["CompaniaID"].ToString();
            string CelularP = p["Celular"].ToString();
            string Usuario = p["User"].ToString();
            string Pass = p["Pass"].ToString();
            string lordanor = p["Lordanor"].ToString();
            string guia = p["Guia"].ToString();
            string SMSActivo = p["SMSActivo"].ToString();
            string PushKey = p["PushKey"].ToString();
            string PushPass = p["PushPass"].ToString();

            // Only "1" sends through the Lordanor service. Any other value takes the push path
            // below.
            if (lordanor == "1")
            {
                Lordanor.ServiceSoapClient Enviar = new Lordanor.ServiceSoapClient();
                // An SMS goes out only when SMSActivo is "1" and Celular is non-empty.
                if (SMSActivo == "1")
                {
                    if (!string.IsNullOrEmpty(CelularP))
                    {
                        Enviar.EnviarSMS(Usuario, Pass, CelularP, Mensaje, guia);
                    }
                }
                // This check is independent of the SMS check, so one call can send both an SMS and
                // a Lordanor push.
                if (PushKey != "" && PushPass == "")
                {
                    Enviar.EnviarPush(Usuario, Pass, RecibeID, Mensaje, guia);
                }
            }
            else
            {
                // The lookup key is the guide with "0001" appended, so guia "12345" becomes
                // "123450001".
                guias guias = Log.Utilidades.GetGuiaDatoV2(Log, guia + "0001");
                if (PV("PushSDKOne") != "1")
                {
                    // The incoming Mensaje is replaced here, e.g. "WR# : 12345 Contenido:
                    // <contents> Suplidor: <supplier name>".
                    Mensaje = "WR# : "+guia+" Contenido: "+ guias.Contenido + " Suplidor: "+ guias.suplidorNombre;
                    // This sets TLS 1.2 for the whole process before the HTTPS call is made.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var oneClient = new RestSharp.RestClient("https://onesignal.com/api/v1/notifications");
                    var request = new RestSharp.RestRequest("", Method.POST);
                    request.AddHeader("cache-control", "no-cache");
                    request.AddHeader("Connection", "keep-alive");
                    request.AddHeader("Cookie", "__cfduid=d31774c6a42d7cf21f938b2663c9638c41576813869");
                    request.AddHeader("Content-Length", "143");
                    request.AddHeader("Accept-Encoding", "gzip, deflate");
                    request.AddHeader("Host", "onesignal.com");
                    request.AddHeader("Postman-Token", "f77f9a2f-5687-473a-ac88-42fe78f96fe7,b7dff014-189f-4e65-9561-7fb513cf9fdc");
                    request.AddHeader("Cache-Control", "no-cache");
                    request.AddHeader("Accept", "*/*");
                    request.AddHeader("User-Agent", "PostmanRuntime/7.20.1");
                    // Any "Basic " already in the stored value is removed before the prefix is
                    // added, so the header carries it exactly once.
                    request.AddHeader("Authorization", "Basic " + PL("PushAuth").Replace("Basic ", ""));
                    request.AddHeader("Content-Type", "application/json");
                    // JsonConvert.ToString quotes and escapes RecibeID and Mensaje, so quotes or
                    // line breaks in them cannot break the hand-built JSON body.
                    request.AddParameter("undefined", "{\r\n\"app_id\" : \"" + PL("APPIDPush") + "\",\r\n\"include_external_user_ids\": [" + JsonConvert.ToString(RecibeID) + "],\r\n\"contents\": {\"en\": " + JsonConvert.ToString(Mensaje) + "}\r\n}", ParameterType.RequestBody);
                    IRestResponse response = oneClient.Execute(request);
                }
                else
                {
                    try
                    {
                        Mensaje = "WR# : " + guia + " Contenido: " + guias.Contenido + " Suplidor: " + guias.suplidorNombre;
                        // Guid.Parse throws FormatException on a malformed app id, and the empty
                        // catch below absorbs it along with any other error on this path.
                        OneSignal.RestAPIv3.Client.OneSignalClient client = new OneSignal.RestAPIv3.Client.OneSignalClient(PL("PushAuth"), "https://onesignal.com/api/v1");
                        var options = new OneSignal.RestAPIv3.Client.Resources.Notifications.NotificationCreateOptions
                        {
                            AppId = Guid.Parse(PL("APPIDPush")),
                            IncludeExternalUserIds = new List<string>() { RecibeID }
                        };
                        // The heading is fixed. Only the body text depends on the guide.
                        options.Headings.Add("en", "Recibido en Miami!");
                        options.Contents.Add("en", Mensaje);
                        var result = client.Notifications.Create(options);
                    }
                    catch (Exception)
                    {

                    }
                    
                }
            }
           
        }
        public string GetCategoriasSelect()
        {

            string Categorias = cbCategoria.EditValue.ToString();
            string Categoriasreturn = "";
            // Spaces are removed before splitting, so "EPS-12, A1, B2" yields "EPS-12", "A1" and
            // "B2", and the result is "A1,B2".
            foreach (string val in Categorias.Replace(" ", "").Split(','))
            {
                if (val != "EPS-12")
                {
                    if (Categoriasreturn == "")
                    {
                        Categoriasreturn = val;
                    }
                    else
                    {
                        Categoriasreturn = Categoriasreturn + "," + val;
                    }
                }
            }
            // When nothing but EPS-12 was selected, or nothing at all, EPS-12 is returned on its
            // own.
            if (Categoriasreturn == "")
                Categoriasreturn = "EPS-12";
            return Categoriasreturn.Trim().TrimEnd().TrimStart().Replace(" ", "");
        }
        public string getrazon()
        {

            int razon = 0;
            // TryParse leaves razon at 0 on failure, so "abc" returns "0" while "7" returns "7".
            int.TryParse(cbRazon.EditValue.ToString(), out razon);

            return razon.ToString();
        }

    }
}
