/*
 * Turns XML text into an object of type T with XmlSerializer, after encoding the text to bytes.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace EVTAVIA.Controllers
{
    public static class XmlHelper
    {
        public static T XmlDeserialize<T>(string xml, Encoding encoding)
        {
            using (MemoryStream stream = new MemoryStream(encoding.GetBytes(xml ?? "")))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }
}
