/*
 * Declares a contract for types that return a string form of themselves through ToJson.
 */
namespace Universal.Common.Serialization {
    public interface IJsonSerializable
    {
        string ToJson();
    }
}
