using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringUtil that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class StringUtil
    {
        public static bool GetBool(string loginName)
        {
            throw NotInRepository.Rule("StringUtil.GetBool");
        }

        public static string ValueArrayToStr(string[] pList)
        {
            throw NotInRepository.Rule("StringUtil.ValueArrayToStr");
        }

        public static int GetInt(bool isSpecial)
        {
            return isSpecial.ToInt();
        }
    }
}
