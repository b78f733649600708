using System.Collections.Generic;
using System.Xml;

namespace EVTAVIA.Controllers
{
    public static class XmlGenerate
    {
        /// <summary>The XML file with the values set in the children of its element named node (an element per key).</summary>
        public static XmlDocument ModifyXml(string path, string node, Dictionary<string, object> values)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode parent = doc.SelectSingleNode("//" + node) ?? doc.DocumentElement;
            foreach (KeyValuePair<string, object> v in values)
            {
                XmlNode child = parent.SelectSingleNode(v.Key) ?? parent.AppendChild(doc.CreateElement(v.Key));
                child.InnerText = v.Value == null ? "" : v.Value.ToString();
            }
            return doc;
        }
    }
}
