/*
 * Turns an object into XML text through an XmlSerializer for the given type, writing into an
 * in-memory StringWriter.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DBUtility.PhoneInterface
{
    internal static class XmlHelper
    {
        /// <summary>The object as XML text.</summary>
        public static string Serializer(Type type, object value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(type).Serialize(writer, value);
                // Read before the using block disposes the writer.
                return writer.ToString();
            }
        }
    }
}
