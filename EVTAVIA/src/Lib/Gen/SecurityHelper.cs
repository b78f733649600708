/*
 * AES decryption and HMAC-SHA512 entry points, each throwing the exception Lacking.Of gives for
 * its name when called.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class SecurityHelper
    {
        public static string AESDecrypt(object value)
        {
            throw Lacking.Of("SecurityHelper.AESDecrypt");
        }

        public static string HMACSHA512(string webApiToken, string sInfo)
        {
            throw Lacking.Of("SecurityHelper.HMACSHA512");
        }
    }
}
