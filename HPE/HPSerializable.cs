/*
 * Converts HPE data objects to and from a binary stream for the engine and XML files, both by
 * reflection over one shared property list. The binary path runs SerializeBegin for the header,
 * then SerializeMember, which recurses through objects and lists down to SerializeValue for
 * strings, enums and primitives, then SerializeEnd. A single write flag picks the direction, so
 * reading and writing follow the same steps and so the same layout. The XML path pairs
 * WriteXmlObject and WriteXmlValue with ReadXmlObject and ReadXmlValue, and matches properties by
 * element name rather than by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace HPE
{
    /// <summary>
    /// Carries no state; callers here pass null or a fresh instance.
    /// </summary>
    public class HPSerializationContext
    {
    }

    /// <summary>
    /// The bytes Serialize reads or writes. A stream with no bytes opened writes into memory;
    /// ToArray gives what was written.
    /// </summary>
    public class HPStream
    {
        /// <summary>
        /// Starts as an empty writable stream, so writing needs no OpenMemoryStream call first.
        /// </summary>
        private MemoryStream mMemory = new MemoryStream();

        public void OpenMemoryStream(byte[] bytes)
        {
            // The stream is opened with writable set to false, so writing after this call throws
            // NotSupportedException. A null array gives an empty stream, so the first Read returns
            // null.
            mMemory = new MemoryStream(bytes ?? new byte[0], false);
        }

        public byte[] ToArray()
        {
            return mMemory.ToArray();
        }

        internal void Write(byte[] bytes)
        {
            mMemory.Write(bytes, 0, bytes.Length);
        }

        // Null when fewer than count bytes are left.
        internal byte[] Read(int count)
        {
            // Returns null instead of a short array; a negative count from a corrupt length also
            // gives null. Callers turn that null into a false result.
            if (count < 0 || mMemory.Length - mMemory.Position < count)
                return null;
            byte[] bytes = new byte[count];
            mMemory.Read(bytes, 0, count);
            return bytes;
        }

        internal bool AtEnd
        {
            get { return mMemory.Position == mMemory.Length; }
        }
    }

    public class SerializableList<T> : List<T>
    {
        /// <summary>
        /// The unchecked cast makes an index above int.MaxValue negative, and List then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public T this[uint index]
        {
            get { return this[(int)index]; }
            set { this[(int)index] = value; }
        }
    }

    /// <summary>The base of every engine data type, and HPE's binary and XML forms of them.</summary>
    public class HPSerializable
    {
        /// <summary>
        /// Written as a uint through BitConverter, so the header takes four bytes.
        /// </summary>
        private const uint cHeader = 0x31535048; // "HPS1"
        private const string cNotesAttribute = "notes";
        /// <summary>
        /// Wraps each list item that is not an HPE object; object items are named after their type
        /// instead.
        /// </summary>
        private const string cListItemElement = "Item";

        #region Binary
        /// <summary>
        /// Replaces serializable with a newly built object, and only on success; on false it is
        /// left untouched. The read fails on a wrong header, an unknown or unassignable type name,
        /// a null root (empty name), truncated data or trailing bytes.
        /// </summary>
        public static bool ImportFromBinaryBytes(ref HPSerializable serializable, byte[] data)
        {
            HPSerializationContext context = new HPSerializationContext();
            HPStream stream = new HPStream();
            stream.OpenMemoryStream(data);
            object value = null;
            if (!SerializeBegin(context, stream, false)
                || !SerializeMember(stream, false, typeof(HPSerializable), ref value)
                || value == null
                || !SerializeEnd(context, stream, false))
                return false;
            serializable = (HPSerializable)value;
            return true;
        }

        /// <summary>
        /// Worked size: HPStringPair { mKey = "a", mValue = "bc" } gives 4 (header) + 4 + 12
        /// ("HPStringPair") + 4 + 1 + 4 + 2 = 31 bytes.
        /// </summary>
        public static byte[] ExportToBinaryBytes(HPSerializable serializable)
        {
            HPSerializationContext context = new HPSerializationContext();
            HPStream stream = new HPStream();
            object value = serializable;
            // Return values are not checked; if a property type cannot be written, the bytes
            // produced up to that point are returned.
            SerializeBegin(context, stream, true);
            SerializeMember(stream, true, typeof(HPSerializable), ref value);
            SerializeEnd(context, stream, true);
            return stream.ToArray();
        }

        // An HPE object is its type's short name (empty for null) and then its properties; a list
        // is its count and then its items; anything else is one primitive.
        private static bool SerializeMember(HPStream stream, bool write, Type type, ref object value)
        {
            if (typeof(HPSerializable).IsAssignableFrom(type))
            {
                // Null is written as an empty name and read back as null, which works because no
                // real type has an empty name.
                string typeName = value == null ? "" : value.GetType().Name;
                if (!Serialize(null, stream, write, ref typeName))
                    return false;
                if (typeName == "")
                {
                    value = null;
                    return true;
                }
                if (!write)
                {
                    Type found = FindType(typeName);
                    // The found type must fit the declared type: a MissionScriptEvent list item
                    // that names HPStringPair fails the whole read.
                    if (found == null || !type.IsAssignableFrom(found))
                        return false;
                    // Needs a public parameterless constructor. Property initializers run first,
                    // and the read values then overwrite them.
                    value = Activator.CreateInstance(found);
                }
                // Uses the runtime type, so a subclass stored in a base-typed property keeps its
                // own fields. On read, value already has the found type.
                foreach (PropertyInfo property in GetDataProperties(value.GetType()))
                {
                    object propertyValue = write ? property.GetValue(value) : null;
                    if (!SerializeMember(stream, write, property.PropertyType, ref propertyValue))
                        return false;
                    if (!write)
                        property.SetValue(value, propertyValue);
                }
                return true;
            }

            Type itemType = GetListItemType(type);
            if (itemType != null)
            {
                // On read, the declared type is created, e.g. SerializableList<int>. A null list
                // is written as count 0 and comes back as an empty list, never as null.
                IList list = write ? value as IList : (IList)Activator.CreateInstance(type);
                int count = list == null ? 0 : list.Count;
                // A negative count from corrupt input is rejected before the loop.
                if (!Serialize<int>(null, stream, write, ref count) || count < 0)
                    return false;
                for (int i = 0; i < count; ++i)
                {
                    object item = write ? list[i] : null;
                    if (!SerializeMember(stream, write, itemType, ref item))
                        return false;
                    if (!write)
                        list.Add(item);
                }
                value = list;
                return true;
            }

            // Any type that is not a string, enum or primitive makes SerializeValue return false.
            return SerializeValue(stream, write, type, ref value);
        }
        #endregion

        #region XML
        public static object LoadFromXMLFile(string path, ref string notes)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                using (FileStream file = File.OpenRead(path))
                {
                    document.Load(file);
                }
                XmlElement root = document.DocumentElement;
                object obj = ReadXmlObject(root, typeof(HPSerializable));
                // Notes are assigned only after a successful read. On failure the caller's value
                // stays and null is returned.
                notes = root.HasAttribute(cNotesAttribute) ? root.GetAttribute(cNotesAttribute) : null;
                return obj;
            }
            catch (Exception)
            {
                // Any exception becomes null: a missing file, malformed XML, an unknown type or an
                // unparsable value.
                return null;
            }
        }

        /// <summary>
        /// Exceptions reach the caller here, unlike LoadFromXMLFile. Notes are only read, and null
        /// notes add no attribute.
        /// </summary>
        public static void SaveToXMLFile(object obj, string path, ref string notes)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = WriteXmlObject(document, obj);
            if (notes != null)
                root.SetAttribute(cNotesAttribute, notes);
            document.AppendChild(root);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                document.Save(writer);
            }
        }

        private static XmlElement WriteXmlObject(XmlDocument document, object obj)
        {
            // The element is named after the runtime type's short name, which is what FindType
            // looks up when reading.
            XmlElement element = document.CreateElement(obj.GetType().Name);
            foreach (PropertyInfo property in GetDataProperties(obj.GetType()))
            {
                XmlElement propertyElement = document.CreateElement(property.Name);
                WriteXmlValue(document, propertyElement, property.PropertyType, property.GetValue(obj));
                element.AppendChild(propertyElement);
            }
            return element;
        }

        private static void WriteXmlValue(XmlDocument document, XmlElement element, Type type, object value)
        {
            Type itemType = GetListItemType(type);
            // The object check comes before the list check. A null object leaves an empty element,
            // which reads back as null.
            if (typeof(HPSerializable).IsAssignableFrom(type))
            {
                if (value != null)
                    element.AppendChild(WriteXmlObject(document, value));
            }
            else if (itemType != null)
            {
                // A null list leaves an empty element, which reads back as an empty list.
                if (value == null)
                    return;
                foreach (object item in (IList)value)
                {
                    // Object items are written under their own type name so that mixed subclasses
                    // survive; other items each go in an Item element.
                    if (typeof(HPSerializable).IsAssignableFrom(itemType))
                    {
                        element.AppendChild(WriteXmlObject(document, item));
                    }
                    else
                    {
                        XmlElement itemElement = document.CreateElement(cListItemElement);
                        WriteXmlValue(document, itemElement, itemType, item);
                        element.AppendChild(itemElement);
                    }
                }
            }
            else if (value is bool)
            {
                // XmlConvert writes "true" or "false", which XmlConvert.ToBoolean reads back.
                element.InnerText = XmlConvert.ToString((bool)value);
            }
            else if (value is float || value is double)
            {
                // "R" round-trips: 0.1f is written as "0.1" and parses back to the identical
                // float, always with a dot as separator.
                element.InnerText = ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
            }
            else
            {
                // Enums are written by name; a null string becomes empty text and reads back as ""
                // rather than null.
                element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        // Throws on anything that does not fit; LoadFromXMLFile turns that into null.
        private static object ReadXmlObject(XmlElement element, Type type)
        {
            // The exception ends the whole load; LoadFromXMLFile returns null.
            Type found = FindType(element.Name);
            if (found == null || !type.IsAssignableFrom(found))
                throw new FormatException("Unknown type " + element.Name);
            object obj = Activator.CreateInstance(found);
            foreach (PropertyInfo property in GetDataProperties(found))
            {
                // element[name] returns the first child with that name. A missing element keeps
                // the constructor's value, e.g. an initialized empty list, and unknown child
                // elements are ignored.
                XmlElement propertyElement = element[property.Name];
                if (propertyElement != null)
                    property.SetValue(obj, ReadXmlValue(propertyElement, property.PropertyType));
            }
            return obj;
        }

        private static object ReadXmlValue(XmlElement element, Type type)
        {
            Type itemType = GetListItemType(type);
            if (typeof(HPSerializable).IsAssignableFrom(type))
            {
                // Only the first child element counts; any others are ignored.
                XmlElement child = element.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                return child == null ? null : ReadXmlObject(child, type);
            }
            if (itemType != null)
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                {
                    // Object items are found by their element name, which is their type. For other
                    // items the element name is never checked.
                    if (typeof(HPSerializable).IsAssignableFrom(itemType))
                        list.Add(ReadXmlObject(child, itemType));
                    else
                        list.Add(ReadXmlValue(child, itemType));
                }
                return list;
            }
            string text = element.InnerText;
            // An empty element yields "", not null.
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text);
            // Parsed with invariant culture; empty text for a number throws FormatException, which
            // fails the load.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Types
        public static List<Type> GetSubclassTypes(Type type)
        {
            // Searches only the given type's own assembly, and excludes the type itself and
            // abstract types. Indirect subclasses count, so MissionScriptEvent yields
            // SpawnGroundMobsEvent as well as SpawnMobsEvent.
            return type.Assembly.GetTypes().Where(t => t.IsSubclassOf(type) && !t.IsAbstract).ToList();
        }

        // A concrete HPE type by its short name, or null.
        private static Type FindType(string name)
        {
            // Scans every type on each call and takes the first short-name match, ignoring the
            // namespace.
            return typeof(HPSerializable).Assembly.GetTypes().FirstOrDefault(t =>
                t.Name == name && !t.IsAbstract && typeof(HPSerializable).IsAssignableFrom(t));
        }

        // The public read/write properties, base class first, each class in declaration order.
        internal static List<PropertyInfo> GetDataProperties(Type type)
        {
            // Recursion reaches object, which adds nothing. Because base-class properties come
            // first, a subclass's bytes begin with its base class's layout.
            List<PropertyInfo> properties = type.BaseType == null ? new List<PropertyInfo>() : GetDataProperties(type.BaseType);
            // Get-only properties and indexers are left out, so they take part in neither format.
            properties.AddRange(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.MetadataToken));
            return properties;
        }

        // The item type of a generic list type, or null for anything else.
        private static Type GetListItemType(Type type)
        {
            // List<T> and SerializableList<T> both qualify; arrays are not generic types, so they
            // are not treated as lists.
            if (type.IsGenericType && typeof(IList).IsAssignableFrom(type))
                return type.GetGenericArguments()[0];
            return null;
        }
        #endregion

        #region Primitives
        public static bool SerializeBegin(HPSerializationContext context, HPStream stream, bool write)
        {
            uint header = cHeader;
            // When writing, the constant is written, so the comparison always holds. When reading,
            // the header read from the stream must equal it.
            return Serialize<uint>(context, stream, write, ref header) && header == cHeader;
        }

        public static bool Serialize<T>(HPSerializationContext context, HPStream stream, bool write, ref T value)
        {
            // Boxing lets one SerializeValue serve every T. A T that is not a string, enum or
            // primitive returns false.
            object boxed = value;
            if (!SerializeValue(stream, write, typeof(T), ref boxed))
                return false;
            value = (T)boxed;
            return true;
        }

        // A string is its UTF-8 byte count (int) and then the bytes; null is written as empty.
        public static bool Serialize(HPSerializationContext context, HPStream stream, bool write, ref string value)
        {
            // Null is written with length 0, so it reads back as "". "é" is two UTF-8 bytes, so
            // its length is 2.
            byte[] text = write ? Encoding.UTF8.GetBytes(value ?? "") : null;
            int length = write ? text.Length : 0;
            if (!Serialize<int>(context, stream, write, ref length))
                return false;
            if (write)
            {
                stream.Write(text);
                return true;
            }
            // The length comes from the stream; a negative value or one past the end makes Read
            // return null, and the read fails.
            text = stream.Read(length);
            if (text == null)
                return false;
            value = Encoding.UTF8.GetString(text);
            return true;
        }

        // Reading ends well only when every byte has been read.
        public static bool SerializeEnd(HPSerializationContext context, HPStream stream, bool write)
        {
            return write || stream.AtEnd;
        }

        private static bool SerializeValue(HPStream stream, bool write, Type type, ref object value)
        {
            if (type == typeof(string))
            {
                string text = value as string;
                bool ok = Serialize(null, stream, write, ref text);
                value = text;
                return ok;
            }
            if (type.IsEnum)
            {
                Type underlying = Enum.GetUnderlyingType(type);
                // Converted to the underlying type first: a MobAbility becomes one byte, a
                // BlockAttributeFlags value four.
                object number = write ? Convert.ChangeType(value, underlying) : null;
                if (!SerializeValue(stream, write, underlying, ref number))
                    return false;
                value = Enum.ToObject(type, number);
                return true;
            }
            if (write)
            {
                byte[] bytes = ToBytes(type, value);
                if (bytes == null)
                    return false;
                stream.Write(bytes);
                return true;
            }
            // The read size comes from a default instance: for float, 0f gives 4 bytes. Char,
            // Decimal and other types with no ToBytes case give null, so the read fails.
            byte[] size = ToBytes(type, Activator.CreateInstance(type));
            byte[] read = size == null ? null : stream.Read(size.Length);
            if (read == null)
                return false;
            value = FromBytes(type, read);
            return true;
        }

        // The bytes of a primitive (little-endian, as BitConverter gives them here), or null for a
        // type that is not one.
        private static byte[] ToBytes(Type type, object value)
        {
            switch (Type.GetTypeCode(type))
            {
                // A bool is one byte, and on read any nonzero byte counts as true.
                case TypeCode.Boolean: return new byte[] { (byte)((bool)value ? 1 : 0) };
                case TypeCode.Byte: return new byte[] { (byte)value };
                case TypeCode.SByte: return new byte[] { (byte)(sbyte)value };
                case TypeCode.Int16: return BitConverter.GetBytes((short)value);
                case TypeCode.UInt16: return BitConverter.GetBytes((ushort)value);
                case TypeCode.Int32: return BitConverter.GetBytes((int)value);
                case TypeCode.UInt32: return BitConverter.GetBytes((uint)value);
                case TypeCode.Int64: return BitConverter.GetBytes((long)value);
                case TypeCode.UInt64: return BitConverter.GetBytes((ulong)value);
                case TypeCode.Single: return BitConverter.GetBytes((float)value);
                case TypeCode.Double: return BitConverter.GetBytes((double)value);
                default: return null;
            }
        }

        private static object FromBytes(Type type, byte[] bytes)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return bytes[0] != 0;
                case TypeCode.Byte: return bytes[0];
                case TypeCode.SByte: return (sbyte)bytes[0];
                case TypeCode.Int16: return BitConverter.ToInt16(bytes, 0);
                case TypeCode.UInt16: return BitConverter.ToUInt16(bytes, 0);
                case TypeCode.Int32: return BitConverter.ToInt32(bytes, 0);
                case TypeCode.UInt32: return BitConverter.ToUInt32(bytes, 0);
                case TypeCode.Int64: return BitConverter.ToInt64(bytes, 0);
                case TypeCode.UInt64: return BitConverter.ToUInt64(bytes, 0);
                case TypeCode.Single: return BitConverter.ToSingle(bytes, 0);
                // Only Double reaches this default case, because ToBytes already returned null for
                // every other unsupported type.
                default: return BitConverter.ToDouble(bytes, 0);
            }
        }
        #endregion
    }
}
