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


    }
}
