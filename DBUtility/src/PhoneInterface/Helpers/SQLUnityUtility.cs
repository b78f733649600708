using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SQLUnityUtility that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SQLUnityUtility
    {
        public static object GetYHSLDBName(string companyID)
        {
            throw NotInRepository.Rule("SQLUnityUtility.GetYHSLDBName");
        }
    }
}
