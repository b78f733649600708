using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PubClsQueryBuilder that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PubClsQueryBuilder
    {
        public static string Build(PublicClassInfo pubcls, string v1, string v2, string v3)
        {
            throw NotInRepository.Rule("PubClsQueryBuilder.Build");
        }
    }
}
