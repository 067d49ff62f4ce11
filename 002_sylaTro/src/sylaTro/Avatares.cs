/*
 * Data model for one record exchanged as JSON. Each property is bound to an explicit key through
 * JsonProperty, so the JSON names do not depend on the C# names. Almost every field is a string;
 * FECHA is a DateTimeOffset.
 */
namespace sylaTro
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class Avatares
    {
        [JsonProperty("BLT_ID")]
        public string BLT_ID { get; set; }

        [JsonProperty("BLT_RASTREO")]
        public string BLT_RASTREO { get; set; }

        [JsonProperty("CTE_NUMERO_EPS")]
        public string CTE_NUMERO_EPS { get; set; }
        [JsonProperty("BLT_PESO")]
        public string BLT_PESO { get; set; }

        [JsonProperty("RDE_REMITENTE")]
        public string RDE_REMITENTE { get; set; }

        [JsonProperty("RDE_REMDIRECCION")]
        public string RDE_REMDIRECCION { get; set; }

        [JsonProperty("RDE_REMTELEFONO")]
        public string RDE_REMTELEFONO { get; set; }

        [JsonProperty("RDE_REMAPTO")]
        public string RDE_REMAPTO { get; set; }

        /// <summary>
        /// The C# name breaks the pattern of the other properties, but the attribute still binds it
        /// to the RDE_REMESTADO key.
        /// </summary>
        [JsonProperty("RDE_REMESTADO")]
        public string RdeRemestado { get; set; }

        /// <summary>
        /// Uses ParseStringConverter, as do RDE_DESTELEFONO, RDE_DESCIUDAD and Id_Foto; the other
        /// string properties use Json.NET's default string handling.
        /// </summary>
        [JsonProperty("RDE_REMZIP")]
        [JsonConverter(typeof(ParseStringConverter))]
        public string RDE_REMZIP { get; set; }

        [JsonProperty("RDE_REMCIUDAD")]
        public string RDE_REMCIUDAD { get; set; }

        [JsonProperty("RDE_REMPAIS")]
        public string RDE_REMPAIS { get; set; }

        [JsonProperty("RDE_REMEMAIL")]
        public string RDE_REMEMAIL { get; set; }

        [JsonProperty("RDE_DESTINATARIO")]
        public string RDE_DESTINATARIO { get; set; }

        [JsonProperty("RDE_DESDIRECCION")]
        public string RDE_DESDIRECCION { get; set; }

        [JsonProperty("RDE_DESTELEFONO")]
        [JsonConverter(typeof(ParseStringConverter))]
        public string RDE_DESTELEFONO { get; set; }

        [JsonProperty("RDE_DESAPTO")]
        public string RDE_DESAPTO { get; set; }

        [JsonProperty("RDE_DESESTADO")]
        public string RDE_DESESTADO { get; set; }

        [JsonProperty("RDE_DESZIP")]
        public string RDE_DESZIP { get; set; }

        [JsonProperty("RDE_DESCIUDAD")]
        [JsonConverter(typeof(ParseStringConverter))]
        public string RDE_DESCIUDAD { get; set; }

        [JsonProperty("RDE_DESPAIS")]
        public string RDE_DESPAIS { get; set; }

        [JsonProperty("RDE_DESEMAIL")]
        public string RDE_DESEMAIL { get; set; }

        [JsonProperty("DESCRIPCION")]
        public string DESCRIPCION { get; set; }

        [JsonProperty("RES_USUARIO")]
        public string RES_USUARIO { get; set; }

        [JsonProperty("Id_Foto")]
        [JsonConverter(typeof(ParseStringConverter))]
        public string Id_Foto { get; set; }

        /// <summary>
        /// A non-nullable value type: a missing key leaves default(DateTimeOffset), and a JSON null
        /// fails deserialization.
        /// </summary>
        [JsonProperty("FECHA")]
        public DateTimeOffset FECHA { get; set; }
        [JsonProperty("Replicado")]
        public string Replicado { get; set; }
        [JsonProperty("Carrier")]
        public string Carrier { get; set; }

        /// <summary>
        /// The keys in this class mix their casing, for example Blt_codigo_barra and Id_Foto.
        /// Json.NET also matches keys case-insensitively when reading, but it writes them exactly
        /// as given.
        /// </summary>
        [JsonProperty("Blt_codigo_barra")]
        public string Blt_codigo_barra { get; set; }


    }
}
