/*
 * Sends an invoice status change to the store's API and reads back a success flag and message.
 * shoplinepty takes its base address and bearer key from the company parameter list when it is
 * built. UpdateInvoice posts a JSON body, made by the ToJson extension on ShoplineInvoiceupdate,
 * to /invoices/update-status and parses the reply into ShoplineInvoiceResponse. Detalle maps an
 * invoice line to lower-case JSON names.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RestSharp;

namespace sylaTro.ShoplineAPi
{
    /// <summary>
    /// Client of the store's invoice API. Address and key come from the company parameters
    /// "ShoplineApiUrl" and "ShoplineApiToken".
    /// </summary>
    public class shoplinepty
    {
        private readonly string _url;
        private readonly string _token;

        public shoplinepty(Acceso Log, List<Parametros> lparametros)
        {
            _url = Valor(lparametros, "ShoplineApiUrl");
            _token = Valor(lparametros, "ShoplineApiToken");
        }

        /// <summary>
        /// Gives the value of the first parameter with a matching ParametroID, or "" when the list
        /// is null or has no such entry.
        /// </summary>
        private static string Valor(List<Parametros> l, string id)
        {
            return l?.FirstOrDefault(x => x.ParametroID == id)?.ParametroValor ?? "";
        }

        /// <summary>
        /// Sends the status change (JSON from ShoplineInvoiceupdate_Json.Serialize.ToJson); an
        /// empty response when no address is configured or the reply is not JSON.
        /// </summary>
        public ShoplineInvoiceResponse_Json.ShoplineInvoiceResponse UpdateInvoice(string json)
        {
            var vacio = new ShoplineInvoiceResponse_Json.ShoplineInvoiceResponse();
            // Without an address no request is sent and the returned Success is false.
            if (string.IsNullOrEmpty(_url)) return vacio;
            var client = new RestClient(_url.TrimEnd('/'));
            var request = new RestRequest("/invoices/update-status", Method.POST);
            request.AddHeader("Authorization", "Bearer " + _token);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            // The reply is parsed whatever the HTTP status. A body that parses to null falls back
            // to the empty response.
            try { return JsonConvert.DeserializeObject<ShoplineInvoiceResponse_Json.ShoplineInvoiceResponse>(response.Content) ?? vacio; }
            catch (JsonException) { return vacio; }
        }
    }
}

namespace sylaTro.ShoplineFactura_Json
{
    /// <summary>
    /// Invoice line of the store's invoice.
    /// </summary>
    public class Detalle
    {
        [JsonProperty("descripcion")] public string Descripcion { get; set; }
        [JsonProperty("cantidad")] public string Cantidad { get; set; }
        [JsonProperty("precio")] public string Precio { get; set; }
    }
}

namespace sylaTro.ShoplineInvoiceupdate_Json
{
    public class ShoplineInvoiceupdate
    {
        public string id_factura { get; set; }
        public string nuevo_estado { get; set; }
    }

    public static class Serialize
    {
        /// <summary>
        /// Properties keep their declared names, so the body reads
        /// {"id_factura":...,"nuevo_estado":...}.
        /// </summary>
        public static string ToJson(this ShoplineInvoiceupdate self) => JsonConvert.SerializeObject(self);
    }
}

namespace sylaTro.ShoplineInvoiceResponse_Json
{
    public class ShoplineInvoiceResponse
    {
        /// <summary>
        /// Success is also false in every fallback response, so a refused update looks the same as
        /// a skipped or unreadable one.
        /// </summary>
        [JsonProperty("success")] public bool Success { get; set; }
        [JsonProperty("message")] public string Message { get; set; }
    }
}
