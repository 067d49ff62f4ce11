/*
 * Deserializes JSON with a top-level "Paquetes" array into Paquete objects, using the shared
 * Converter.Settings.
 */
using System;
using Newtonsoft.Json;

namespace sylaTro
{
    public class JsonPaquetes
    {
        [JsonProperty("Paquetes")]
        public Paquete[] Paquetes { get; set; }

        public static JsonPaquetes FromJson(string json) => JsonConvert.DeserializeObject<JsonPaquetes>(json, Converter.Settings);

    }
}
