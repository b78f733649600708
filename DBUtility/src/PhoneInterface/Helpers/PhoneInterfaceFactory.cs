using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneInterfaceFactory that the phone classes call.</summary>
    internal static class PhoneInterfaceFactory
    {
        public static BasePhoneInterface Create(string editionName)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionName);
        }
    }
}
