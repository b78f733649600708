using System.IO;
using System.Xml;

namespace ZenraRo.Core.Helper
{
    /// <summary>The IIS Express configuration of the local server, tbartstacks\apphost.config.</summary>
    public static class ApphostConfiguration
    {
        public static string Path
        {
            get { return System.IO.Path.Combine(PublicClass.RunAddress, "tbartstacks", "apphost.config"); }
        }

        /// <summary>
        /// Reads apphost.config from sourceFolder, points every site at PublicClass.port (https when
        /// asked) and at the program folder, and writes it to targetFolder.
        /// </summary>
        public static void UpdateAppApphostconfigValue(string sourceFolder, string targetFolder, bool https)
        {
            XmlDocument config = new XmlDocument { XmlResolver = null };
            config.Load(System.IO.Path.Combine(sourceFolder, "apphost.config"));
            foreach (XmlElement binding in config.SelectNodes("//sites/site/bindings/binding"))
            {
                binding.SetAttribute("protocol", https ? "https" : "http");
                binding.SetAttribute("bindingInformation", "*:" + PublicClass.port + ":");
            }
            foreach (XmlElement directory in config.SelectNodes("//sites/site/application[@path='/']/virtualDirectory[@path='/']"))
            {
                directory.SetAttribute("physicalPath", PublicClass.RunAddress.TrimEnd('\\', '/'));
            }
            Directory.CreateDirectory(targetFolder);
            config.Save(System.IO.Path.Combine(targetFolder, "apphost.config"));
        }
    }
}
