using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of EncryptionHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class EncryptionHelper
    {
        public static object decodeString(string acct_DB)
        {
            throw NotInRepository.Rule("EncryptionHelper.decodeString");
        }
    }
}
