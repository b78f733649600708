using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommClass that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class CommClass
    {
        public static string SqlHelpers(string v1, string v2)
        {
            throw NotInRepository.Rule("CommClass.SqlHelpers");
        }
    }
}
