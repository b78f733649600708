using System;
using System.IO;
using System.Xml.Serialization;

namespace DBUtility
{
    /// <summary>The registration server's answers: DES-encrypted XML of a model.</summary>
    internal static class BaseHash
    {
        /// <summary>The text decrypted with the DES key of appSettings "DESKey" and read as XML of the given type.</summary>
        public static object DataDecryptDES(string text, Type type)
        {
            string xml = DESEncrypt.Decrypt(text);
            using (StringReader reader = new StringReader(xml))
                return new XmlSerializer(type).Deserialize(reader);
        }
    }
}
