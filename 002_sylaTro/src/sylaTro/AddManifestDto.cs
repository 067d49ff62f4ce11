using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sylaTro
{
    /// <summary>
    /// One waybill sent to the cargo partner's add-lote call. Same fields as AddLoteData; null
    /// ones are left out of the JSON by CrearGuia.
    /// </summary>
    public class AddManifestDto
    {
        [JsonProperty("guia")]
        public string Guia { get; set; }
        [JsonProperty("casilleroAlias")]
        public string CasilleroAlias { get; set; }
        [JsonProperty("nombreDestinatario")]
        public string NombreDestinatario { get; set; }
        [JsonProperty("direccionDestinatario")]
        public string DireccionDestinatario { get; set; }
    }

    /// <summary>
    /// Reply of the add-lote call. Data keeps the raw "data" object, so callers can read keys in
    /// any spelling; RespuestaFotos is filled locally with the photo upload's reply.
    /// </summary>
    public class AddLoteResponse
    {
        [JsonProperty("guia")]
        public string Guia { get; set; }
        [JsonProperty("data")]
        public JObject Data { get; set; }
        [JsonIgnore]
        public string RespuestaFotos { get; set; }
    }
}
