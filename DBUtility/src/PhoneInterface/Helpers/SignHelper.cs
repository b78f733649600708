using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SignHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SignHelper
    {
        public static string Sign_GetLodeID(string v1, int v2)
        {
            throw NotInRepository.Rule("SignHelper.Sign_GetLodeID");
        }

        public static string Sign_GetSignID(object value, string bTypeID, string lodeID)
        {
            throw NotInRepository.Rule("SignHelper.Sign_GetSignID");
        }
    }
}
