using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ERPPhone that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ERPPhone
    {
        public static string AddSqlStrAndColumn(string search_placement, string v1, string bTypeID, string v2)
        {
            throw NotInRepository.Rule("ERPPhone.AddSqlStrAndColumn");
        }
    }
}
