/*
 * Maps JSON records with an ID, name, carrier, date, client ID, four barcode fields and OCR text
 * onto objects, and FromJson turns a JSON array of them into an array using the shared
 * Converter.Settings.
 */
namespace sylaTro
{
    using Newtonsoft.Json;
    using System;

    public partial class DatamanProcesados
    {
        /// <summary>
        /// The ID value goes through ParseStringConverter before it is stored as a long.
        /// </summary>
        [JsonProperty("ID")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Id { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Carrier")]
        public string Carrier { get; set; }

        [JsonProperty("Fecha")]
        public DateTimeOffset Fecha { get; set; }

        [JsonProperty("ClienteID")]
        public string ClienteId { get; set; }

        [JsonProperty("Barcode")]
        public string Barcode { get; set; }

        [JsonProperty("Barcode1")]
        public string Barcode1 { get; set; }

        [JsonProperty("Barcode2")]
        public string Barcode2 { get; set; }

        [JsonProperty("Barcode3")]
        public string Barcode3 { get; set; }

        [JsonProperty("OCR")]
        public string Ocr { get; set; }
    }

    public partial class DatamanProcesados
    {
        /// <summary>
        /// The top-level JSON must be an array.
        /// </summary>
        public static DatamanProcesados[] FromJson(string json) => JsonConvert.DeserializeObject<DatamanProcesados[]>(json, Converter.Settings);
    }

}
