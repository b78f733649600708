using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ParameterHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ParameterHelper
    {
        public static string DataReadFilter(IxreDex_12_0 ixreDex_12_0, string dbName, string v1, string v2, string mid)
        {
            throw NotInRepository.Rule("ParameterHelper.DataReadFilter");
        }
    }
}
