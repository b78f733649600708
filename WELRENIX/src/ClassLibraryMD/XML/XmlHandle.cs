using System.Collections;
using System.Xml;

namespace ClassLibraryMD.XML
{
    public static class XmlHandle
    {
        /// <summary>
        /// Loads an XML file whose root element is rootName, and puts the root's attributes into
        /// attributes (name -> value). A missing file or another root throws.
        /// </summary>
        public static XmlDocument ReadXml1(string path, string rootName, Hashtable attributes)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != rootName)
            {
                throw new XmlException(path + " is not a " + rootName + " document.");
            }
            foreach (XmlAttribute attribute in doc.DocumentElement.Attributes)
            {
                attributes[attribute.Name] = attribute.Value;
            }
            return doc;
        }
    }
}
