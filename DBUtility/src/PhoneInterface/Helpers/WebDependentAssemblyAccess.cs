using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of WebDependentAssemblyAccess that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class WebDependentAssemblyAccess
    {
        public static string getTableIDCondition_KHT(IxreDex_12_0 ixreDex_12_0, string fUCompanyID)
        {
            throw NotInRepository.Rule("WebDependentAssemblyAccess.getTableIDCondition_KHT");
        }

        public static string getTableIDCondition_KHT(BasePhoneInterface ixreDex_12_0, string fUCompanyID)
        {
            throw NotInRepository.Rule("WebDependentAssemblyAccess.getTableIDCondition_KHT");
        }
    }
}
