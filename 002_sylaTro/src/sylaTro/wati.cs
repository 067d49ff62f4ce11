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
            var request = new RestRequest("/" + tendaid + "/api/v1/sendTemplateMessage?whatsappNumber=" + numero, Method.POST);

            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + token + "");

            var body = new StringBuilder();

            body.AppendLine("{");
            body.AppendLine("    \"template_name\": '" + template + "',");
            body.AppendLine("    \"broadcast_name\": '" + template + "',");
            body.AppendLine("    \"parameters\": [");
            body.AppendLine("        {\"name\":\"shop_whatsapp\", \"value\" : '" + codigo + "'},");
            body.AppendLine("        {\"name\": \"name\", \"value\":'" + Name + "'},");
            body.AppendLine("        {\"name\": \"order_number\", \"value\": '" + ordernumber + "'},");
            body.AppendLine("        {\"name\": \"customer_address\", \"value\":'" + suplidor + "'},");
            body.AppendLine("        {\"name\": \"tracking_url_partial_variable\", \"value\": '" + servicio + "'},");
            body.AppendLine("        {\"name\": \"product_details\", \"value\":'" + contenido + "'},");
            body.AppendLine("        {\"name\": \"tracking_number\", \"value\":'" + tk + "'},");
            body.AppendLine("        {\"name\": \"total_price\", \"value\":'" + peso + "'},");
            body.AppendLine("        {\"name\": \"discount_code\", \"value\":'" + volumen + "'}");

            body.AppendLine("    ]");
            body.AppendLine("}");

            request.AddJsonBody(body.ToString().Replace("'", "\""));

            IRestResponse response = client.Execute(request);

            Console.WriteLine(response.Content);
        }
    }
}
