/*
 * Turns objects into bytes and back with BinaryFormatter: the non-generic base serializes the
 * whole object graph reachable from the instance, and the generic subclass adds static readers
 * that rebuild a T, or a subtype of T, from those bytes. Every type in that graph, the subclass
 * included, must carry [Serializable] itself, because the attribute is not inherited.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace Universal.Common.Serialization
{
    /// <summary>
    /// Base class for all classes that support binary serialization.
    /// </summary>
    [Serializable]
    public abstract class BinarySerializable : IBinarySerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BinarySerializable"/> class.
        /// </summary>
        protected BinarySerializable()
        {
        }


        /// <summary>
        /// Serializes the current object into a byte array.
        /// </summary>
        public byte[] ToByteArray()
        {
            BinaryFormatter formatter = new BinaryFormatter();

            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, this);
                // ToArray copies the buffered bytes out before the using block disposes the
                // stream, so the returned array stays valid after the call.
                return stream.ToArray();
            }
        }
    }



    /// <summary>
    /// Base class for all classes that support binary serialization and deserialization.
    /// </summary>
    [Serializable]
    public abstract class BinarySerializable<T> : BinarySerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BinarySerializable"/> class.
        /// </summary>
        protected BinarySerializable()
            : base()
        {
        }


        /// <summary>
        /// Deserializes an object of type <typeparamref name="T"/> from a byte array.
        /// </summary>
        public static T FromByteArray(byte[] byteArray)
        {
            // Supplies T itself as X, which meets the X : T constraint, so both overloads share
            // one read path.
            return FromByteArray<T>(byteArray);
        }


        /// <summary>
        /// Deserializes an object of type <typeparamref name="T"/> from a byte array.
        /// </summary>
        public static X FromByteArray<X>(byte[] byteArray) where X : T
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();

                // A null byteArray fails here on its Length before any deserialization starts.
                ms.Write(byteArray, 0, byteArray.Length);
                // Write leaves the position at the end of the data; without rewinding, Deserialize
                // would start with nothing left to read.
                ms.Seek(0, SeekOrigin.Begin);

                // The cast throws InvalidCastException when the bytes hold an object that is not
                // an X, for example a base T read back as a subtype.
                return (X)formatter.Deserialize(ms);
            }
        }
    }
}
