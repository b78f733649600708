using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of EditionHelper that the phone classes call.</summary>
    internal static class EditionHelper
    {
        public static BasePhoneInterface GetPhoneEditionInterface(string editionName)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionName);
        }
    }
}
