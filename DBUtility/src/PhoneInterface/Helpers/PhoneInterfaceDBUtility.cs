using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneInterfaceDBUtility that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneInterfaceDBUtility
    {
        public static string GetForERPAAppSomeSigns(ERPA8Top_98_3 eRPA8Top_98_3, string mID)
        {
            throw NotInRepository.Rule("PhoneInterfaceDBUtility.GetForERPAAppSomeSigns");
        }
    }
}
