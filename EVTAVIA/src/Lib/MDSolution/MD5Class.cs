using System;
using System.Security.Cryptography;
using System.Text;

namespace MDSolution
{
    public class MD5Class
    {
        /// <summary>The MD5 of the text (UTF-8) as hexadecimal.</summary>
        public string MD5Calculate(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
        }
    }
}
