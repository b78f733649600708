using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// Text compression of the phone data packages (BLL.GZipHelper hands on to it): the UTF-8
    /// bytes of the text, GZip-compressed, as Base64.
    /// </summary>
    public class GZipHelper
    {
        public string Compress(string text)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
                    zip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public string Decompress(string compressedText)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(compressedText ?? "")), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
