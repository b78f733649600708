using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// DES (CBC, PKCS7) with the key's first 8 bytes as key and IV; text is Base64. The one-argument
    /// forms use the key in appSettings "DESKey" and fail when it is not set. Text the program hides
    /// in its own code is not decoded here (DESDecrypt), and signature checks are not passed.
    /// </summary>
    public class DESEncrypt
    {
        public string Encrypt(string text, string key)
        {
            return Run(text, key, true);
        }

        public string Decrypt(string text, string key)
        {
            return Run(text, key, false);
        }

        public static string Encrypt(string text) { return Run(text, DefaultKey, true); }

        public static string Decrypt(string text) { return Run(text, DefaultKey, false); }

        public static string DecryptDES(string text) { return Run(text, DefaultKey, false); }

        public static string DecryptDES(string text, string key) { return Run(text, key, false); }

        public static string EncryptString(string text, string key) { return Run(text, key, true); }

        /// <summary>Text hidden in the program's own code: not decoded.</summary>
        public static string DESDecrypt(string hiddenText)
        {
            throw new NotSupportedException("DESEncrypt.DESDecrypt: text hidden in the program is not decoded.");
        }

        /// <summary>The request-signature check: its algorithm is not in this repository, so no signature passes.</summary>
        public static bool VerificationSignature(string timeStamp, string key)
        {
            return false;
        }

        private static string DefaultKey
        {
            get { return DbConnectionProvider.Text("DESKey"); }
        }

        private static string Run(string text, string key, bool encrypt)
        {
            if (text == null) return null;
            byte[] k = new byte[8];
            byte[] kb = Encoding.UTF8.GetBytes(key ?? "");
            Array.Copy(kb, k, Math.Min(8, kb.Length));
            using (DES des = DES.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                ICryptoTransform t = encrypt ? des.CreateEncryptor(k, k) : des.CreateDecryptor(k, k);
                byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                using (CryptoStream cs = new CryptoStream(ms, t, CryptoStreamMode.Write))
                    cs.Write(input, 0, input.Length);
                byte[] output = ms.ToArray();
                return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }
    }
}
