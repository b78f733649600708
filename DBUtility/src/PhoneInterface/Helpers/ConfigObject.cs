using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConfigObject that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConfigObject
    {
        public static object ReWriteSafeDbCode(object aPPDATABASENAME)
        {
            throw NotInRepository.Rule("ConfigObject.ReWriteSafeDbCode");
        }
    }
}
