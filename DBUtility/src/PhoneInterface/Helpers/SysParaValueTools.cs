using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SysParaValueTools that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SysParaValueTools
    {
        public static string GetSysParams(ERPA8Top_98_3 eRPA8Top_98_3, string dbName, string v1, string v2, string userId)
        {
            throw NotInRepository.Rule("SysParaValueTools.GetSysParams");
        }
    }
}
