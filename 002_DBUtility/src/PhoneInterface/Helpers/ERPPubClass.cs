using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ERPPubClass that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ERPPubClass
    {
        public static decimal ToInt(string v)
        {
            throw NotInRepository.Rule("ERPPubClass.ToInt");
        }
    }
}
