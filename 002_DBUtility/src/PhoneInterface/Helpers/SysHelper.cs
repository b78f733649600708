using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SysHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SysHelper
    {
        public static void WriteCatch(object value, string v)
        {
            throw NotInRepository.Rule("SysHelper.WriteCatch");
        }

        public static void WriteCatch(object value1, object value2, string v)
        {
            throw NotInRepository.Rule("SysHelper.WriteCatch");
        }
    }
}
