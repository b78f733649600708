using System.Security.Cryptography;

namespace DBUtility.GTPush
{
    /// <summary>
    /// 加密解密类
    /// </summary>
    public class EncryptAndDecryptHelper
    {
        public EncryptAndDecryptHelper()
        { }

        /// <summary>The text encrypted with DES under the key (DESEncrypt: key's first 8 bytes, Base64 result).</summary>
        public static string Encrypt(string text, string key)
        {
            return DESEncrypt.EncryptString(text, key);
        }


    }
}
