using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


namespace Universal.Common.Serialization
{
    /// <summary>
    /// Write-only JsonConverter that writes an object implementing any of the given interfaces as
    /// a JSON object holding only the members of those interfaces (and the interfaces they extend).
    /// </summary>
    public class InterfaceJsonConverter : JsonConverter
    {
        private readonly bool serializeNestedAsInterfaces;
        private readonly Type[] interfaceTypes;
        private bool writing;


        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceJsonConverter"/> class.
        /// </summary>
        /// <param name="serializeNestedAsInterfaces">Whether nested values are limited to the interfaces too; otherwise they are written in full.</param>
        /// <param name="interfaceTypes">The interfaces whose members are written.</param>
        public InterfaceJsonConverter(bool serializeNestedAsInterfaces, params Type[] interfaceTypes)
        {
            this.serializeNestedAsInterfaces = serializeNestedAsInterfaces;
            this.interfaceTypes = interfaceTypes;
        }


        /// <inheritdoc/>
        public override bool CanRead => false;


        /// <inheritdoc/>
        public override bool CanConvert(Type objectType)
        {
            return (serializeNestedAsInterfaces || !writing) && interfaceTypes.Any(t => t.IsAssignableFrom(objectType));
        }


        /// <inheritdoc/>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            bool wasWriting = writing;
            writing = true;
            try
            {
                writer.WriteStartObject();
                foreach (JsonProperty property in interfaceTypes
                    .Where(t => t.IsInstanceOfType(value))
                    .SelectMany(t => ((JsonObjectContract)serializer.ContractResolver.ResolveContract(t)).Properties)
                    .Where(p => !p.Ignored && p.Readable)
                    .GroupBy(p => p.PropertyName).Select(g => g.First()))
                {
                    object propertyValue = property.ValueProvider.GetValue(value);
                    if (propertyValue == null && serializer.NullValueHandling == NullValueHandling.Ignore)
                    {
                        continue;
                    }

                    writer.WritePropertyName(property.PropertyName);
                    serializer.Serialize(writer, propertyValue);
                }
                writer.WriteEndObject();
            }
            finally
            {
                writing = wasWriting;
            }
        }


        /// <inheritdoc/>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException("InterfaceJsonConverter only writes JSON.");
        }
    }
}
