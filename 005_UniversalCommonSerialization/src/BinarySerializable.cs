using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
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
            return FromByteArray<T>(byteArray);
        }


        /// <summary>
        /// Deserializes an object of type <typeparamref name="T"/> from a byte array. Only
        /// <typeparamref name="X"/>, its subclasses and the types their serialized fields declare
        /// are built; bytes that name any other type throw a <see cref="SerializationException"/>.
        /// </summary>
        public static X FromByteArray<X>(byte[] byteArray) where X : T
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter { Binder = new FieldTypesBinder(typeof(X)) };

                ms.Write(byteArray, 0, byteArray.Length);
                ms.Seek(0, SeekOrigin.Begin);

                return (X)formatter.Deserialize(ms);
            }
        }


        /// <summary>
        /// Binds the type names that the bytes hold to the root type, its subclasses and the types of
        /// their serialized fields (with array elements and generic arguments), and to nothing else.
        /// </summary>
        private sealed class FieldTypesBinder : SerializationBinder
        {
            private readonly Type root;
            private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

            public FieldTypesBinder(Type root)
            {
                this.root = root;
                Add(root);
            }

            private void Add(Type type)
            {
                // A generic parameter has no FullName; the type it stands for is added on its own.
                if (type == null || type.FullName == null || types.ContainsKey(type.FullName))
                    return;

                types.Add(type.FullName, type);
                Add(type.GetElementType());
                foreach (Type argument in type.IsGenericType ? type.GetGenericArguments() : Type.EmptyTypes)
                    Add(argument);
                for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
                    foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsNotSerialized)
                            Add(field.FieldType);
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                if (types.TryGetValue(typeName, out Type type))
                    return type;

                type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !root.IsAssignableFrom(type))
                    throw new SerializationException("The data names the type " + typeName + ", which " + root.FullName + " does not hold.");

                Add(type);
                return type;
            }
        }
    }
}
