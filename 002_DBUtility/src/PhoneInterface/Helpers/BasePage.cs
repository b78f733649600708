using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BasePage that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BasePage
    {
        public static object GetSysInfo(object value)
        {
            throw NotInRepository.Rule("BasePage.GetSysInfo");
        }
    }
}
