using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BraveRex.Serialize
{
    public static class XmlElementExtension
    {
        private static readonly string formatOuterXml = @"<{0}>{1}</{0}>";
        private static readonly string formatOuterXmlProperty = @"<{0}><{2}>{1}</{2}></{0}>";

        public static string CreateOuterXml(this XmlElement element, Type outerType, string innerProperty = null)
        {
            var result = default(string);
            var property = !string.IsNullOrEmpty(innerProperty);
            var rootName = new XmlReflectionImporter().ImportTypeMapping(outerType).ElementName;

            if (property)
            {
                // The stored InnerXml is inserted as it is, without escaping, so it must already
                // be well-formed markup. The root is named as the serializer expects for the type.
                result = string.Format(formatOuterXmlProperty, rootName, element.InnerXml, innerProperty);
            }
            else
            {
                result = string.Format(formatOuterXml, rootName, element.InnerXml);
            }

            return result;
        }

        /// <summary>
        /// Deserializes a specified XML element to an object of arbitrary type.
        /// </summary>
        /// <typeparam name="T">The type of object to deserialize.</typeparam>
        /// <param name="element">The XML element (expected InnerXml) to deserialize.</param>
        /// <returns>The deserialized XML element as an object.</returns>
        public static T Deserialize<T>(this XmlElement element, string innerProperty = null)
        {
            var type = typeof(T);

            // Only primitive types such as int, bool and double take this path. String and decimal
            // are not primitive, so they go through the serializer below. The conversion uses the
            // invariant culture.
            if (type.IsPrimitive) return (T)Convert.ChangeType(element.InnerXml, type, CultureInfo.InvariantCulture);

            var serializer = new XmlSerializer(type);
            var input = element.CreateOuterXml(type, innerProperty);

            // This wrapping must match CreateOuterXml.
            using (StringReader reader = new StringReader(input))
            using (XmlTextReader inner = new XmlTextReader(reader)) return (T)serializer.Deserialize(inner);
        }
    }
}
