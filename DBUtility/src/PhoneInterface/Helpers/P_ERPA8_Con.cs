using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of P_ERPA8_Con that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class P_ERPA8_Con
    {
        public static string Assemble_UpdateSQL_Key(string v, string[] keys)
        {
            throw NotInRepository.Rule("P_ERPA8_Con.Assemble_UpdateSQL_Key");
        }
    }
}
