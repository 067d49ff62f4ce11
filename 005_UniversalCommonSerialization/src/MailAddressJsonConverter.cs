/*
 * Lets Json.NET write a MailAddress as a plain JSON object and read it back from its DisplayName
 * and Address properties, with JSON null mapping to a null reference in both directions.
 */
#nullable enable

using System;
using System.Net.Mail;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Universal.Common.Serialization
{
    /// <summary>
    /// <see cref="MailAddress"/> JsonConverter for string serialization (as Newtonsoft's default implementation doesn't play well with System.Text.Json)
    /// </summary>
    public class MailAddressJsonConverter : JsonConverter
    {
        /// <inheritdoc cref="JsonConverter.WriteJson(JsonWriter, object?, JsonSerializer)"/>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            if (value != null)
            {
                // JObject.FromObject emits every public readable property of the value, so the
                // output carries more fields than ReadJson consumes; only DisplayName and Address
                // matter on the way back.
                JObject.FromObject(value).WriteTo(writer);
            }
            else
            {
                writer.WriteNull();
            }
        }


        /// <inheritdoc cref="JsonConverter.ReadJson(JsonReader, Type, object?, JsonSerializer)"/>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Loading the whole object consumes it from the reader, leaving the reader positioned
            // after it for the caller.
            JObject item = JObject.Load(reader);

            string? displayName = item["DisplayName"]!.Value<string>();
            string? address = item["Address"]!.Value<string>();

            if (address == null)
            {
                // Without an address no MailAddress can be built, so an object lacking one reads
                // back as null.
                return null;
            }

            // A null display name picks the one-argument constructor; the two-argument form is
            // used whenever a name is present, even an empty one.
            if (displayName != null)
            {
                return new MailAddress(address, displayName);
            }
            else
            {
                return new MailAddress(address);
            }
        }


        /// <inheritdoc cref="JsonConverter.CanConvert(Type)"/>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override bool CanConvert(Type objectType)
        {
            // IsAssignableFrom also accepts types derived from MailAddress, while ReadJson always
            // builds a base MailAddress.
            return typeof(MailAddress).IsAssignableFrom(objectType);
        }
    }
}
