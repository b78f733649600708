using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of IntHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class IntHelper
    {
        public static int toInt(string v)
        {
            throw NotInRepository.Rule("IntHelper.toInt");
        }
    }
}
