/*
 * Sends one template message through a REST API. sendTemplateMessage builds the JSON body by hand,
 * escapes every caller value with JsonEsc, posts it with a bearer token and writes the raw
 * response text to the console. Nothing is returned, and no state is kept between calls.
 */
using RestSharp;
using System;
using System.Net;
using System.Text;

namespace sylaTro
{
    internal class wati
    {
        public static void sendTemplateMessage(
            string tendaid,
            string numero,
            string template,
            string token,
            string codigo,
            string Name,
            string ordernumber,
            string suplidor,
            string servicio,
            string contenido,
            string tk,
            string peso,
            string volumen
            )
        {

            var client = new RestClient("https://live-mt-server.wati.io");
            // tendaid becomes the first path segment and numero becomes the whatsappNumber query
            // value, both inserted as given.
            var request = new RestRequest("/" + tendaid + "/api/v1/sendTemplateMessage?whatsappNumber=" + numero, Method.POST);

            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + token + "");

            var body = new StringBuilder();

            body.AppendLine("{");
            // String values are wrapped in single quotes here and turned into double quotes just
            // before sending.
            body.AppendLine("    \"template_name\": '" + JsonEsc(template) + "',");
            body.AppendLine("    \"broadcast_name\": '" + JsonEsc(template) + "',");
            body.AppendLine("    \"parameters\": [");
            // Parameter names are fixed, and each argument fills one slot in order, so peso is
            // sent as total_price and volumen as discount_code.
            body.AppendLine("        {\"name\":\"shop_whatsapp\", \"value\" : '" + JsonEsc(codigo) + "'},");
            body.AppendLine("        {\"name\": \"name\", \"value\":'" + JsonEsc(Name) + "'},");
            body.AppendLine("        {\"name\": \"order_number\", \"value\": '" + JsonEsc(ordernumber) + "'},");
            body.AppendLine("        {\"name\": \"customer_address\", \"value\":'" + JsonEsc(suplidor) + "'},");
            body.AppendLine("        {\"name\": \"tracking_url_partial_variable\", \"value\": '" + JsonEsc(servicio) + "'},");
            body.AppendLine("        {\"name\": \"product_details\", \"value\":'" + JsonEsc(contenido) + "'},");
            body.AppendLine("        {\"name\": \"tracking_number\", \"value\":'" + JsonEsc(tk) + "'},");
            body.AppendLine("        {\"name\": \"total_price\", \"value\":'" + JsonEsc(peso) + "'},");
            body.AppendLine("        {\"name\": \"discount_code\", \"value\":'" + JsonEsc(volumen) + "'}");

            body.AppendLine("    ]");
            body.AppendLine("}");

            request.AddJsonBody(body.ToString().Replace("'", "\""));

            IRestResponse response = client.Execute(request);

            // Only the response body is printed. The status code is not checked.
            Console.WriteLine(response.Content);
        }

        private static string JsonEsc(string s)
        {
            // A null value becomes an empty JSON string rather than null.
            if (s == null) return "";
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\'': sb.Append("\\u0027"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u" + ((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
