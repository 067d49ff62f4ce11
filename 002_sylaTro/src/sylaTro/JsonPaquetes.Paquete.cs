/*
 * Maps a package/invoice JSON record onto Paquete through explicit JsonProperty names. Two company
 * fields use ParseStringConverter, so they arrive as quoted digit strings, are stored as long, and
 * are written back as strings. Serialize.ToJson turns a JsonPaquetes value into JSON with the
 * shared Converter.Settings. Those settings ignore metadata properties, leave date-like strings
 * unparsed while reading tokens, and treat ISO timestamps without an offset as UTC.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;


namespace sylaTro
{
    /// <summary>
    /// Most JSON keys match the C# names. The exceptions are "Paquete", "volumen" and "slogan",
    /// which bind to PaquetePaquete, Volumen and Slogan.
    /// </summary>
    public class Paquete
    {
        [JsonProperty("Serial")]
        public string Serial { get; set; }

        [JsonProperty("TipoPaqueteNombre")]
        public string TipoPaqueteNombre { get; set; }

        [JsonProperty("OficinaNombre")]
        public string OficinaNombre { get; set; }

        [JsonProperty("Guia")]
        public string Guia { get; set; }

        [JsonProperty("RecibeCodigo")]
        public string RecibeCodigo { get; set; }

        [JsonProperty("RecibeNombre")]
        public string RecibeNombre { get; set; }

        [JsonProperty("EnviaCodigo")]
        public string EnviaCodigo { get; set; }

        [JsonProperty("EnviaNombre")]
        public string EnviaNombre { get; set; }

        /// <summary>
        /// DateTimeOffset keeps any offset carried by the JSON timestamp, unlike a plain DateTime.
        /// </summary>
        [JsonProperty("Fecha")]
        public DateTimeOffset Fecha { get; set; }

        [JsonProperty("FechaConHora")]
        public DateTimeOffset FechaConHora { get; set; }

        [JsonProperty("FOB")]
        public long Fob { get; set; }

        [JsonProperty("CantPaquete")]
        public long CantPaquete { get; set; }

        [JsonProperty("Comentario")]
        public string Comentario { get; set; }

        [JsonProperty("DigitadoPor")]
        public string DigitadoPor { get; set; }

        [JsonProperty("Retener")]
        public bool Retener { get; set; }

        [JsonProperty("DescripcionDeMercancia")]
        public string DescripcionDeMercancia { get; set; }

        [JsonProperty("PAqueteNo")]
        public string PAqueteNo { get; set; }

        /// <summary>
        /// C# does not allow a member to share its enclosing class's name, so the JSON key
        /// "Paquete" is bound to PaquetePaquete.
        /// </summary>
        [JsonProperty("Paquete")]
        public string PaquetePaquete { get; set; }

        [JsonProperty("Peso")]
        public double Peso { get; set; }

        [JsonProperty("Ancho")]
        public long Ancho { get; set; }

        [JsonProperty("Largo")]
        public long Largo { get; set; }

        [JsonProperty("Alto")]
        public long Alto { get; set; }

        [JsonProperty("volumen")]
        public long Volumen { get; set; }

        [JsonProperty("Descripcion")]
        public string Descripcion { get; set; }

        [JsonProperty("Tracking")]
        public string Tracking { get; set; }

        [JsonProperty("Transportista")]
        public string Transportista { get; set; }

        [JsonProperty("ValorPaquete")]
        public long ValorPaquete { get; set; }

        [JsonProperty("ProductoNombre")]
        public string ProductoNombre { get; set; }

        /// <summary>
        /// The JSON holds this value as a string. For example, "15" becomes 15 through
        /// ParseStringConverter, and anything non-numeric throws during deserialization.
        /// </summary>
        [JsonProperty("CompaniaID")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long CompaniaId { get; set; }

        [JsonProperty("Direccion")]
        public string Direccion { get; set; }

        [JsonProperty("Telefono")]
        public string Telefono { get; set; }

        [JsonProperty("CompaniaIDentificacion")]
        public string CompaniaIDentificacion { get; set; }

        [JsonProperty("SecuenciaNCF")]
        public long SecuenciaNcf { get; set; }

        [JsonProperty("PrefijoNCF")]
        public string PrefijoNcf { get; set; }

        [JsonProperty("CompaniaNombre")]
        public string CompaniaNombre { get; set; }

        [JsonProperty("Telefono2")]
        public string Telefono2 { get; set; }

        [JsonProperty("Fax")]
        public string Fax { get; set; }

        [JsonProperty("CompaniaEmail")]
        public string CompaniaEmail { get; set; }

        /// <summary>
        /// Deserialization builds a Uri from the text, so the value must form a valid URI.
        /// </summary>
        [JsonProperty("Web")]
        public Uri Web { get; set; }

        [JsonProperty("slogan")]
        public string Slogan { get; set; }

        [JsonProperty("UsarNCFNEW")]
        public bool UsarNcfnew { get; set; }

        /// <summary>
        /// Uses the same string-to-long conversion as CompaniaId, and is written back out as a
        /// quoted string.
        /// </summary>
        [JsonProperty("CompaniaNC")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long CompaniaNc { get; set; }

        [JsonProperty("SuplidorPF")]
        public string SuplidorPf { get; set; }

        [JsonProperty("TipoContenedor")]
        public  string  TipoContenedor { get; set; }
    }
    public static class Serialize
    {
        /// <summary>
        /// An extension method, so callers write value.ToJson(). It always uses Converter.Settings
        /// rather than serializer defaults.
        /// </summary>
        public static string ToJson(this JsonPaquetes self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }
    internal static class Converter
    {
        /// <summary>
        /// With DateParseHandling.None, date-looking strings stay strings while tokens are read.
        /// IsoDateTimeConverter with AssumeUniversal treats "2020-01-01T10:00:00" with no offset as
        /// UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
    internal class ParseStringConverter : JsonConverter
    {
        public static readonly ParseStringConverter Singleton = new ParseStringConverter();

        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        /// <summary>
        /// Converts a JSON string token into a long. Both long and long? targets are handled.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null short-circuits to null before any parsing.
            if (reader.TokenType == JsonToken.Null) return null;
            // Reads the token as a string first, so the value is expected to be quoted text.
            var value = serializer.Deserialize<string>(reader);
            long l;
            // The standard integer style applies: surrounding spaces and a leading sign are
            // accepted, so " -7 " gives -7. An empty string, "4.2" or "abc" fails.
            if (Int64.TryParse(value, out l))
            {
                return l;
            }
            // A failed parse raises a plain Exception rather than a JSON-specific exception type.
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null value is written as JSON null, which mirrors the read path.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            // Writing emits the number as a quoted string, so 42 is written as "42". Output
            // therefore round-trips through ReadJson.
            var value = (long)untypedValue;
            serializer.Serialize(writer, value.ToString());
            return;
        }
    }
}
