/*
 * Tests round-trip serialization through JSON, XML and binary base classes, interface-limited JSON
 * views, a MailAddress JSON converter and XML-to-object conversion. Each test builds a value,
 * serializes it, and checks either the exact text or the object read back. The binary test also
 * reads the static Other.Built flag, so it expects that no earlier code in the same process has
 * deserialized an Other.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Universal.Common.Serialization;
using Xunit;

namespace Tests.UniversalCommonSerialization
{
    public interface INamed { string Name { get; } }
    /// <summary>
    /// INode adds Child to INamed, so a view through INode shows Name and Child but never Secret.
    /// </summary>
    public interface INode : INamed { Person Child { get; } }

    // README example (005)
    public class Person : JsonSerializable<Person>, INode
    {
        public string Name { get; set; }
        public string Secret { get; set; }
        public Person Child { get; set; }
    }

    public class XPerson : XmlSerializable<XPerson> { public string Name; public int Age; }

    [Serializable]
    public class BPerson : BinarySerializable<BPerson> { public string Name; public int Age; public List<string> Tags; }

    /// <summary>Another serializable type; notes when the formatter builds one.</summary>
    [Serializable]
    public class Other : BinarySerializable
    {
        /// <summary>
        /// Static and set only by the OnDeserialized callback, so it turns true once the formatter
        /// has finished building an Other.
        /// </summary>
        public static bool Built;
        [OnDeserialized] void Deserialized(StreamingContext context) => Built = true;
    }

    public class Root { public XPerson Person; }

    public class SerializationTests
    {
        [Fact]
        public void JsonRoundTripAndInterfaceView()
        {
            // README example (005)
            var ann = new Person { Name = "Ann", Secret = "s" };
            string json = ann.ToString();                  // {"Name":"Ann","Secret":"s","Child":null}
            Person back = Person.FromString(json);
            // The type argument limits output to INamed's members, which is why Secret and Child
            // are absent from the expected text.
            string named = ann.ToString<INamed>();         // {"Name":"Ann"}

            Assert.Equal("{\"Name\":\"Ann\",\"Secret\":\"s\",\"Child\":null}", json);
            Assert.Equal(new[] { "Ann", "s" }, new[] { back.Name, back.Secret });
            Assert.Equal("{\"Name\":\"Ann\"}", named);
        }

        [Fact]
        public void NestingFlagLimitsNestedObjects()
        {
            var p = new Person { Name = "p", Secret = "s", Child = new Person { Name = "c", Secret = "s2" } };
            // Without the flag only the top level is limited to INode, so the nested child still
            // shows Secret "s2"; passing true applies the same limit to nested objects, and "s2"
            // disappears.
            Assert.Equal("{\"Child\":{\"Name\":\"c\",\"Secret\":\"s2\",\"Child\":null},\"Name\":\"p\"}", p.ToString<INode>());
            Assert.Equal("{\"Child\":{\"Child\":null,\"Name\":\"c\"},\"Name\":\"p\"}", p.ToString<INode>(true));
        }

        [Fact]
        public void XmlRoundTrip()
        {
            // Public fields Name and Age must both survive the trip through the XML text.
            XPerson back = XPerson.FromString(new XPerson { Name = "Ann", Age = 30 }.ToString());
            Assert.Equal(("Ann", 30), (back.Name, back.Age));
        }

        [Fact]
        public void BinaryRoundTrip()
        {
            BPerson back = BPerson.FromByteArray(new BPerson { Name = "Ann", Age = 30, Tags = new List<string> { "a" } }.ToByteArray());
            Assert.Equal(("Ann", 30, "a"), (back.Name, back.Age, back.Tags[0]));

            // Bytes that name another type are refused before that type is built.
            Assert.Throws<SerializationException>(() => BPerson.FromByteArray(new Other().ToByteArray()));
            Assert.False(Other.Built);
        }

        [Fact]
        public void MailAddressBothWays()
        {
            var converter = new MailAddressJsonConverter();
            // The same converter is passed for both directions, and the test expects the address
            // and display name to come back unchanged.
            string json = JsonConvert.SerializeObject(new MailAddress("ann@example.test", "Ann"), converter);
            MailAddress back = JsonConvert.DeserializeObject<MailAddress>(json, converter);
            Assert.Equal(("ann@example.test", "Ann"), (back.Address, back.DisplayName));
        }

        [Fact]
        public void XmlToObject()
        {
            // The XML has no Root element; the test expects its Person element to fill the Person
            // field of the Root that is returned.
            Root root = XmlConvert.DeserializeObject<Root>("<Person><Name>Ann</Name><Age>30</Age></Person>");
            Assert.Equal(("Ann", 30), (root.Person.Name, root.Person.Age));
        }
    }
}
