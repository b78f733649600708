using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of sqlText that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class sqlText
    {
        public static string UseParameter(string v1, string v2, ref int i)
        {
            throw NotInRepository.Rule("sqlText.UseParameter");
        }
    }
}
