using System;
using System.Security.Cryptography;
using System.Text;

namespace EVTAVIA.Controllers
{
    public static class MD5Encry
    {
        /// <summary>The 32-character MD5 (hex) of the text.</summary>
        public static string Md5Encrypt32(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
        }

        /// <summary>Decoding of the registration server's edition code: not decoded here.</summary>
        public static string Md5DecryptTo(string text)
        {
            throw new NotSupportedException("MD5Encry.Md5DecryptTo: the registration code is not decoded");
        }
    }
}
