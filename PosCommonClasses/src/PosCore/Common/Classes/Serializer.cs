using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// XML serialization of objects to and from strings with XmlSerializer.
    /// </summary>
    public static class Serializer
    {
        public static string ObjectToXml(object obj)
        {
            return ObjectToXml(obj, obj.GetType());
        }

        public static string ObjectToXml(object obj, Type type)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(type).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Null for empty text.
        /// </summary>
        public static object XmlToObject(string xml, Type type)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            using (StringReader reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        /// <summary>
        /// Reads an object whose type is named by the root element (the type name or its XmlRoot
        /// name) among the loaded assemblies. Null for empty text.
        /// </summary>
        public static object XmlToObject(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            string root = RootName(xml);
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(LoadableTypes)
                .FirstOrDefault(t => t.IsPublic && !t.IsAbstract && !t.IsGenericTypeDefinition && XmlRootName(t) == root);
            if (type == null)
                throw new InvalidOperationException("No type found for XML element " + root);
            return XmlToObject(xml, type);
        }

        /// <summary>
        /// True when the XML's root element is the one the type serializes to.
        /// </summary>
        public static bool ValidateType(string xml, Type type)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return new XmlSerializer(type).CanDeserialize(reader);
            }
        }

        private static string RootName(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                reader.MoveToContent();
                return reader.LocalName;
            }
        }

        private static string XmlRootName(Type type)
        {
            XmlRootAttribute root = (XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(XmlRootAttribute));
            return root != null && !string.IsNullOrEmpty(root.ElementName) ? root.ElementName : type.Name;
        }

        private static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
