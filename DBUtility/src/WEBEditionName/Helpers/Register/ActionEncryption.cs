using System;
using System.Security.Cryptography;
using System.Text;

namespace DBUtility
{
    /// <summary>Triple-DES decryption of the registration server's password field.</summary>
    internal static class ActionEncryption
    {
        /// <summary>
        /// The Base64 text decrypted with Triple DES (ECB, PKCS7) under the key of appSettings
        /// "Des3Key" (24 characters); an error names the setting when it is not set.
        /// </summary>
        public static string GetDes3Decrypt(string text)
        {
            byte[] key = new byte[24];
            byte[] k = Encoding.UTF8.GetBytes(DbConnectionProvider.Text("Des3Key"));
            Array.Copy(k, key, Math.Min(24, k.Length));
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = key;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] input = Convert.FromBase64String(text);
                using (ICryptoTransform t = des.CreateDecryptor())
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
