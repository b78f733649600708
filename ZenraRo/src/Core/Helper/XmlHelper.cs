/*
 * Writes a value to an XML file with XmlSerializer and reads it back; a file written by
 * XmlSerialize<T> must be read with XmlDeserialize<T> of the same T.
 */
using System.IO;
using System.Xml.Serialization;

namespace ZenraRo.Core.Helper
{
    /// <summary>Saves and reads a value as an XML file.</summary>
    public static class XmlHelper
    {
        public static void XmlSerialize<T>(T value, string file)
        {
            // Creates any missing folders first so that File.Create works on a new path.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }

        public static T XmlDeserialize<T>(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
