using System;
using System.Collections.Generic;

namespace HPE
{
    public class HPSerializationContext
    {
    }

    public class HPStream
    {
        public void OpenMemoryStream(byte[] bytes)
        {
            throw new NotImplementedException();
        }
    }

    public class SerializableList<T> : List<T>
    {
        public T this[uint index]
        {
            get { return this[(int)index]; }
            set { this[(int)index] = value; }
        }
    }

    /// <summary>The base of every engine data type, and HPE's binary and XML forms of them.</summary>
    public class HPSerializable
    {
        public static bool ImportFromBinaryBytes(ref HPSerializable serializable, byte[] data)
        {
            throw new NotImplementedException();
        }

        public static byte[] ExportToBinaryBytes(HPSerializable serializable)
        {
            throw new NotImplementedException();
        }

        public static object LoadFromXMLFile(string path, ref string notes)
        {
            throw new NotImplementedException();
        }

        public static void SaveToXMLFile(object obj, string path, ref string notes)
        {
            throw new NotImplementedException();
        }

        public static List<Type> GetSubclassTypes(Type type)
        {
            throw new NotImplementedException();
        }

        public static bool SerializeBegin(HPSerializationContext context, HPStream stream, bool write)
        {
            throw new NotImplementedException();
        }

        public static bool Serialize<T>(HPSerializationContext context, HPStream stream, bool write, ref T value)
        {
            throw new NotImplementedException();
        }

        public static bool Serialize(HPSerializationContext context, HPStream stream, bool write, ref string value)
        {
            throw new NotImplementedException();
        }

        public static bool SerializeEnd(HPSerializationContext context, HPStream stream, bool write)
        {
            throw new NotImplementedException();
        }
    }
}
