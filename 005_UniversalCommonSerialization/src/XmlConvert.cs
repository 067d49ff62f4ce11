/*
 * Parses an XML string, converts it to JSON with Json.NET, then deserializes that JSON into T.
 */
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Universal.Common.Serialization
{
    public class XmlConvert
    {
        public static T DeserializeObject<T>(string value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeXNode(XDocument.Parse(value)));
    }
}
