using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of jc that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class jc
    {
        public static string jcstr(string v1, object value, string v2)
        {
            throw NotInRepository.Rule("jc.jcstr");
        }

        public static string jcstr(string wheresql, string v1, object value, string v2)
        {
            throw NotInRepository.Rule("jc.jcstr");
        }

        public static string isok(string v1, string v2, string wheresql)
        {
            throw NotInRepository.Rule("jc.isok");
        }
    }
}
