/*
 * Gives derived types JSON output through Json.NET, mostly as ToString overloads that pass this
 * object, plus optional formatting, converters, settings or a root type, straight to
 * JsonConvert.SerializeObject. The generic ToString overloads with one to eight type arguments
 * each build settings holding a single InterfaceJsonConverter and then reuse the settings
 * overload. JsonSerializable<T> adds the matching static readers, each FromString overload for T
 * delegating to a generic one whose X is constrained to T. Because the parameterless ToString is
 * overridden and the interface's ToJson routes to it, string interpolation, concatenation and
 * ToJson all yield the same JSON.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;


namespace Universal.Common.Serialization
{
    /// <summary>
    /// Base class for all classes that support Json serialization.
    /// </summary>
    [Serializable]
    public abstract class JsonSerializable : IJsonSerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSerializable"/> class.
        /// </summary>
        protected JsonSerializable()
        {
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1>(bool serializeNestedAsInterfaces = false)
        {
            // The flag and the single type go to the converter's constructor, and that converter
            // is the only one in the settings; every other setting keeps its Json.NET default.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1)) },
            };
            // Reuses ToString(JsonSerializerSettings), so the output is unindented because these
            // settings leave Formatting unset.
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2>(bool serializeNestedAsInterfaces = false)
        {
            // Same as the one-type overload, with the types handed to the converter in the order
            // T1, T2; the arities up to eight differ only in how many types reach the converter.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3>(bool serializeNestedAsInterfaces = false)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3, T4>(bool serializeNestedAsInterfaces = false)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3), typeof(T4)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3, T4, T5>(bool serializeNestedAsInterfaces = false)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3, T4, T5, T6>(bool serializeNestedAsInterfaces = false)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3, T4, T5, T6, T7>(bool serializeNestedAsInterfaces = false)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString<T1, T2, T3, T4, T5, T6, T7, T8>(bool serializeNestedAsInterfaces = false)
        {
            // Eight is the largest arity here; a caller needing more types can build its own
            // settings and call ToString(JsonSerializerSettings) directly.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new InterfaceJsonConverter(serializeNestedAsInterfaces, typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7), typeof(T8)) },
            };
            return ToString(settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public override string ToString()
        {
            // Overriding object.ToString means any implicit string conversion of the object, such
            // as interpolation or concatenation, runs a full serialization with default settings
            // and no indentation.
            return JsonConvert.SerializeObject(this);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/>.
        /// </summary>
        public string ToString(Formatting formatting)
        {
            // Formatting.Indented adds line breaks and indentation; Formatting.None gives the same
            // text as ToString().
            return JsonConvert.SerializeObject(this, formatting);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public string ToString(JsonSerializerSettings settings)
        {
            // The settings apply to this call only; nothing is kept on the instance between calls.
            return JsonConvert.SerializeObject(this, settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonConverter"/>.
        /// </summary>
        public string ToString(params JsonConverter[] converters)
        {
            // A call with no arguments binds to the parameterless override instead, so this
            // overload is reached only when at least one converter, or an explicit array, is
            // passed.
            return JsonConvert.SerializeObject(this, converters);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public string ToString(Formatting formatting, JsonSerializerSettings settings)
        {
            return JsonConvert.SerializeObject(this, formatting, settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonConverter"/>.
        /// </summary>
        public string ToString(Formatting formatting, params JsonConverter[] converters)
        {
            // Formatting and converters are combined on the same call, so converters do not need
            // settings to be paired with indentation.
            return JsonConvert.SerializeObject(this, formatting, converters);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public string ToString(Type type, JsonSerializerSettings settings)
        {
            // The type is passed to Json.NET as the expected type of the root value, which it
            // compares against this object's runtime type when deciding whether to write a type
            // name under TypeNameHandling.Auto.
            return JsonConvert.SerializeObject(this, type, settings);
        }


        /// <summary>
        /// Serializes the current object to a <see cref="string"/> using provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public string ToString(Type type, Formatting formatting, JsonSerializerSettings settings)
        {
            // The formatting argument here takes precedence over whatever formatting the settings
            // carry.
            return JsonConvert.SerializeObject(this, type, formatting, settings);
        }


        /// <exclude/>
        string IJsonSerializable.ToJson()
        {
            // Explicit implementation reachable only through an IJsonSerializable reference; since
            // it calls the virtual ToString, a subclass that overrides ToString also changes what
            // ToJson returns.
            return ToString();
        }
    }



    /// <summary>
    /// Base class for all classes that support Json serialization and deserialization.
    /// </summary>
    [Serializable]
    [SuppressMessage("Style", "IDE0034:Simplify 'default' expression", Justification = "<Pending>")]
    public abstract class JsonSerializable<T> : JsonSerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSerializable"/> class.
        /// </summary>
        protected JsonSerializable()
        {
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string.
        /// </summary>
        public static T FromString(string @string)
        {
            // Supplies T as X, which meets the X : T constraint, so this overload reads the JSON
            // as a T through the generic path.
            return FromString<T>(@string);
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string.
        /// </summary>
        public static X FromString<X>(string @string) where X : T
        {
            // X lets a caller ask for a type derived from T; Json.NET constructs an X and fills it
            // from the JSON, skipping properties it cannot match by default.
            return JsonConvert.DeserializeObject<X>(@string);
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string with provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public static T FromString(string @string, JsonSerializerSettings settings)
        {
            // Same delegation as FromString(string), carrying the caller's settings along
            // unchanged.
            return FromString<T>(@string, settings);
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string with provided <see cref="JsonSerializerSettings"/>.
        /// </summary>
        public static X FromString<X>(string @string, JsonSerializerSettings settings) where X : T
        {
            // Settings such as converters or missing-member handling affect this read only and are
            // not stored on the class.
            return JsonConvert.DeserializeObject<X>(@string, settings);
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string with provided <see cref="JsonConverter"/>.
        /// </summary>
        public static T FromString(string @string, params JsonConverter[] converters)
        {
            // A call with no converters binds to FromString(string) instead, so this overload is
            // reached only with at least one converter or an explicit array.
            return FromString<T>(@string, converters);
        }


        /// <summary>
        /// Initialize an object of type <typeparamref name="T"/> using provided JSON string with provided <see cref="JsonConverter"/>.
        /// </summary>
        public static X FromString<X>(string @string, params JsonConverter[] converters) where X : T
        {
            // Converters are consulted for each value whose type they accept, letting a caller
            // plug in handling, such as MailAddressJsonConverter, for one read.
            return JsonConvert.DeserializeObject<X>(@string, converters);
        }
    }
}
