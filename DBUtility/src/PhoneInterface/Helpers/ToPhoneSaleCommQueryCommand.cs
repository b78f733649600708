using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ToPhoneSaleCommQueryCommand that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ToPhoneSaleCommQueryCommand
    {
        public static object GetDeptIds(string loginid)
        {
            throw NotInRepository.Rule("ToPhoneSaleCommQueryCommand.GetDeptIds");
        }
    }
}
