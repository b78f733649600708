using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ObjectUtil that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ObjectUtil
    {
        public static int ObjectToInt(string colorNo)
        {
            throw NotInRepository.Rule("ObjectUtil.ObjectToInt");
        }

        public static string GetString(object v)
        {
            throw NotInRepository.Rule("ObjectUtil.GetString");
        }
    }
}
