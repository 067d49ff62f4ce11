/*
 * Declares a contract for types that return a string form of themselves through ToXml.
 */
namespace Universal.Common.Serialization
{
    public interface IXmlSerializable
    {
        string ToXml();
    }
}
