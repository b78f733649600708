/*
 * Edits a site's Web.config appSettings in place: SetConnectionString loads the file, finds or
 * adds appSettings, sets three add entries through SetValue, then saves. TemSet first writes a
 * minimal file for a site that has none and then takes the same path.
 */
using System.IO;
using System.Xml;

namespace ZenraRo.Core.Helper
{
    /// <summary>Writes the (encrypted) connection string and version into a web site's Web.config.</summary>
    public class InstallData
    {
        /// <summary>Updates &lt;appSettings&gt; ConnectionString and Version of path\Web.config.</summary>
        public bool SetConnectionString(string path, string connection, string version)
        {
            string file = System.IO.Path.Combine(path, "Web.config");
            // A missing Web.config returns false without writing anything, while a malformed one
            // still throws from Load.
            if (!File.Exists(file))
            {
                return false;
            }
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(file);
            // If the root is not configuration, or it has no appSettings child, a new appSettings
            // is appended to whatever the root element is.
            XmlElement settings = (XmlElement)doc.SelectSingleNode("/configuration/appSettings");
            if (settings == null)
            {
                settings = doc.CreateElement("appSettings");
                doc.DocumentElement.AppendChild(settings);
            }
            SetValue(settings, "ConnectionString", connection);
            // The encryption flag is set to true on every call, whatever the connection text
            // holds.
            SetValue(settings, "ConStringEncrypt", "true");
            SetValue(settings, "Version", version);
            doc.Save(file);
            return true;
        }

        /// <summary>As SetConnectionString, first creating path\Web.config when the site has none.</summary>
        public bool TemSet(string path, string connection, string version)
        {
            string file = System.IO.Path.Combine(path, "Web.config");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(path);
                File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<configuration>\r\n  <appSettings />\r\n</configuration>\r\n");
            }
            return SetConnectionString(path, connection, version);
        }

        private static void SetValue(XmlElement settings, string key, string value)
        {
            XmlElement add = null;
            // GetElementsByTagName searches all descendants, so with duplicate keys the last match
            // is the one updated.
            foreach (XmlElement item in settings.GetElementsByTagName("add"))
            {
                if (item.GetAttribute("key") == key)
                {
                    add = item;
                }
            }
            if (add == null)
            {
                add = settings.OwnerDocument.CreateElement("add");
                add.SetAttribute("key", key);
                settings.AppendChild(add);
            }
            // A null value is written as an empty value attribute rather than dropping the
            // attribute.
            add.SetAttribute("value", value ?? string.Empty);
        }
    }
}
