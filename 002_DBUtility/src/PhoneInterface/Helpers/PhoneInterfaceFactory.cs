using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneInterfaceFactory that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneInterfaceFactory
    {
        public static BasePhoneInterface Create(string editionName)
        {
            throw NotInRepository.Rule("PhoneInterfaceFactory.Create");
        }
    }
}
