using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of oAKUserInfo that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class oAKUserInfo
    {
        public static bool GetMark(string typeid, string v)
        {
            throw NotInRepository.Rule("oAKUserInfo.GetMark");
        }

        public static string GetGroupSalePTypeCYList()
        {
            throw NotInRepository.Rule("oAKUserInfo.GetGroupSalePTypeCYList");
        }

        public static string GetGroupSalePTypeDetailCYList()
        {
            throw NotInRepository.Rule("oAKUserInfo.GetGroupSalePTypeDetailCYList");
        }
    }
}
