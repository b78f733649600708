using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DateFunction that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DateFunction
    {
        public static string GetDateStart()
        {
            throw NotInRepository.Rule("DateFunction.GetDateStart");
        }
    }
}
