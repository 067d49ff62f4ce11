/*
 * Serializes objects to XML text and reads them back with XmlSerializer. Serialization sends the
 * object's runtime type through an XmlWriter into a StringWriter supplied by the caller, and
 * returns the text that was written. The generic subclass adds static FromString overloads. The
 * short forms build a serializer and a StringReader for the input string. The longer forms
 * deserialize from a reader the caller supplies and cast the result. Every overload that takes a
 * writer or reader disposes it before returning.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Universal.Common.Serialization
{
    [System.Serializable]
    public abstract class XmlSerializable : IXmlSerializable
    {
        /// <summary>
        /// GetType() is used instead of the declared type, so a subclass serializes its own members
        /// and root element. Default settings write an XML declaration.
        /// </summary>
        public override string ToString() => ToString(new XmlSerializer(GetType()), new StringWriter(), new XmlWriterSettings());

        public string ToString(XmlSerializer xmlSerializer, StringWriter stringWriter, XmlWriterSettings xmlWriterSettings)
        {
            // The caller's writer is disposed on return and must not be reused.
            using (stringWriter)
            {
                using (var xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings))
                {
                    xmlSerializer.Serialize(xmlWriter, this);
                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// ToXml yields the same text as the parameterless ToString.
        /// </summary>
        string IXmlSerializable.ToXml() => ToString();
    }

    [System.Serializable]
    public abstract class XmlSerializable<T> : XmlSerializable
    {
        /// <summary>
        /// The serializer targets T, so the root element must match T's mapping. Malformed or
        /// mismatched XML makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static T FromString(string @string) => FromString(@string, new XmlSerializer(typeof(T)), new StringReader(@string));

        /// <summary>
        /// Building the serializer from X lets a subtype of T be read with its own root element and
        /// members.
        /// </summary>
        public static X FromString<X>(string @string) where X : T => FromString<X>(@string, new XmlSerializer(typeof(X)), new StringReader(@string));

        /// <summary>
        /// Forwards to the generic overload with X set to T, which disposes the reader.
        /// </summary>
        public static T FromString(string @string, XmlSerializer xmlSerializer, TextReader textReader) => FromString<T>(@string, xmlSerializer, textReader);

        public static X FromString<X>(string @string, XmlSerializer xmlSerializer, TextReader textReader) where X : T
        {
            using (textReader)
            {
                // The cast throws InvalidCastException if the serializer returns something that is
                // not an X.
                return (X)xmlSerializer.Deserialize(textReader);
            }
        }

        /// <summary>
        /// Works like the TextReader form, but the caller's XmlReader and its settings control
        /// parsing.
        /// </summary>
        public static T FromString(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader)
        {
            using (xmlReader)
            {
                return (T)xmlSerializer.Deserialize(xmlReader);
            }
        }

        public static X FromString<X>(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader) where X : T
        {
            using (xmlReader)
            {
                return (X)xmlSerializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// Forwards to the generic form. Deserialize uses encodingStyle for SOAP-encoded input.
        /// </summary>
        public static T FromString(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, string encodingStyle) => FromString<T>(@string, xmlSerializer, xmlReader, encodingStyle);

        /// <summary>
        /// This overload has no constraint tying X to T, so only the cast checks the requested
        /// type.
        /// </summary>
        public static X FromString<X>(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, string encodingStyle)
        {
            using (xmlReader)
            {
                return (X)xmlSerializer.Deserialize(xmlReader, encodingStyle);
            }
        }

        /// <summary>
        /// The events object lets the caller be told about unknown nodes, attributes and elements
        /// during reading.
        /// </summary>
        public static T FromString(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, XmlDeserializationEvents xmlDeserializationEvents) => FromString<T>(@string, xmlSerializer, xmlReader, xmlDeserializationEvents);

        public static X FromString<X>(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, XmlDeserializationEvents xmlDeserializationEvents)
        {
            using (xmlReader)
            {
                return (X)xmlSerializer.Deserialize(xmlReader, xmlDeserializationEvents);
            }
        }

        /// <summary>
        /// Passes both the encoding style and the events to a single Deserialize call, then
        /// disposes the reader.
        /// </summary>
        public static T FromString(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, string encodingStyle, XmlDeserializationEvents xmlDeserializationEvents)
        {
            using (xmlReader)
            {
                return (T)xmlSerializer.Deserialize(xmlReader, encodingStyle, xmlDeserializationEvents);
            }
        }

        /// <summary>
        /// Same as the preceding overload, but casts to the requested X without checking it against
        /// T.
        /// </summary>
        public static X FromString<X>(string @string, XmlSerializer xmlSerializer, XmlReader xmlReader, string encodingStyle, XmlDeserializationEvents xmlDeserializationEvents)
        {
            using (xmlReader)
            {
                return (X)xmlSerializer.Deserialize(xmlReader, encodingStyle, xmlDeserializationEvents);
            }
        }
    }
}
